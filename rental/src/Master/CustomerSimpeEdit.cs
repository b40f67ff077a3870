/*
 * Edits one customer in a touch-oriented user control. The constructor fills the feature-group
 * strip from enabled Listings rows and sets up the keypad and the customer-type picker, and
 * LoadNameSelection fills the surname grid using settings. LoadData copies a DataRow into the
 * controls while _Loading is set, and SaveData writes the controls back with an INSERT or an
 * UPDATE, chosen by CurrentDataRow's _auto_id. Picking a surname or switching gender rebuilds the
 * name as surname plus title. The stroke-range radios, the filter box and the keypad narrow the
 * surname grid, and each of them refreshes the page counter.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxraFen.Database;
using STD = IxraFen.Database;
using rental.General;
using memdb;
using DbType = System.Data.DbType;

namespace rental.Master
{
    public partial class CustomerEdit : UserControl
    {
        /// <summary>
        /// True only while LoadData copies a row into the controls. OnGenderChanged checks it, so
        /// setting the gender radio from the row keeps the stored name instead of rebuilding it
        /// from Tag.
        /// </summary>
        private bool _Loading = false;
        /// <summary>
        /// SaveData reads this row's _auto_id to choose between UPDATE and INSERT.
        /// </summary>
        public System.Data.DataRow CurrentDataRow = null;
        private bool _CopyOtherName = true;

        public CustomerEdit()
        {
            InitializeComponent();

            // The -1 here matches the id of the leading group cell added below, so the list starts
            // as if that cell had been clicked.
            aFeatureSelection.LoadAvailableFeatures(-1);
            aFeatureSelection.HideAvailable();
            // The listing type is formatted into the SQL text as its integer value. Rows come
            // ordered by lst_index, then _auto_id.
            var featureGroup = Common.DBController.Fill(string.Format("select * from Listings where lst_type = {0} and lst_enabled=1 order by lst_index, _auto_id", (int)ListingType.FeatureGroup));
            // The designer sets NoSorting on this strip, so cells stay in insertion order and this
            // id -1 cell comes first.
            aFeatureGroupSelection.AddCellItem(-1, "全部", 0, 0, "");
            foreach (System.Data.DataRow row in featureGroup.Rows)
            {
                // Each group's _auto_id becomes the cell id, which
                // aFeatureGroupSelection_ItemClicked passes to LoadAvailableFeatures.
                aFeatureGroupSelection.AddCellItem(Convert.ToInt64(row["_auto_id"]), row["lst_name"].ToString(), 0, 0, "");
            }
            aKeypad.Init();
            LoadCustomerType();
        }
        public void LoadCustomerType()
        {
            // These replace the designer's Area type and empty caption, and they are set before
            // LoadData is called.
            aCustomerType.Caption = "客戶類別";
            aCustomerType.Type = ListingType.CustomerType;
            aCustomerType.CheckSql = "select * from [Customer] where cus_type = {0}";
            aCustomerType.LoadData();
            // Applied after loading so the picker uses this control's font.
            aCustomerType.SetFont(this.Font);
        }
        public void HideEdit()
        {
        }
        public void LoadNameSelection()
        {
            aNameSelection.CellList = Common.GetChineseNameSelection();
            var top = Common.GetSetting("name_toplist", "").Trim();
            if (!string.IsNullOrEmpty(top))
            {
                // Splitting on the characters of "\r\n" breaks on either CR or LF, and
                // RemoveEmptyEntries drops the blank piece between them, so "A\r\nB" gives just
                // "A" and "B".
                var toplist = top.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                aNameSelection.SetTopList(-99, toplist);
            }
            var hide = Common.GetSetting("name_hidelist", "");
            if (!string.IsNullOrEmpty(hide))
            {
                var hidelist = hide.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                aNameSelection.RemoveList(hidelist);
            }
            decimal column;
            // The setting is parsed as a decimal, so both "8" and "8.0" are accepted. If parsing
            // fails, ColumnCount keeps its current value. Convert.ToInt32 rounds ties to even, so
            // "8.5" gives 8.
            if (decimal.TryParse(Common.GetSetting("name_columncount", "8"), out column))
            {
                aNameSelection.ColumnCount = Convert.ToInt32(column);
            }
            // One cell short of three full rows: 8 columns give 23 items, which is the designer's
            // value.
            aNameSelection.PageItemCount = aNameSelection.ColumnCount * 3 - 1;
            aNameSelection.Invalidate();
            // The column count changes the page total, so the counter is redrawn.
            RefreshPageInfo();
        }
        public void LoadData(System.Data.DataRow pDataRow)
        {
            CurrentDataRow = pDataRow;
            _Loading = true;
            // A null row goes to ClearData, which also drops CurrentDataRow.
            if (pDataRow != null)
            {
                aCode.Text = pDataRow["cus_code"].ToString();
                aCustomerName.Text = pDataRow["cus_name"].ToString();
                // cus_othername holds the feature string that SaveData writes from
                // GetSelectedString at @2. LoadSelectedFeatures appends, so the previous
                // customer's features go first.
                aFeatureSelection.ClearSelected();
                aFeatureSelection.LoadSelectedFeatures(pDataRow["cus_othername"].ToString());
                // Only a stored 1 checks the box; any other number leaves it unchecked.
                aMarketing.Checked = Convert.ToInt32(pDataRow["cus_marketing"]) == 1;
                var gender = Convert.ToInt32(pDataRow.GetValue("cus_gender", "0"));
                // 0 means male and anything else female, the same coding that SaveData writes to
                // @20.
                if (gender == 0) aGenderMale.Checked = true;
                else aGenderFemale.Checked = true;
                if (!string.IsNullOrEmpty(aCustomerName.Text))
                {
                    // Only the first character is kept. A stored "陳先生" leaves Tag as "陳", so a
                    // later gender switch gives "陳小姐".
                    aCustomerName.Tag = aCustomerName.Text.Substring(0, 1);
                }
                int customerType = -1;
                // The value goes through ToString and int.TryParse, so a stored number of any
                // integer type is read.
                int.TryParse(pDataRow.GetValue("cus_type", -1).ToString(), out customerType);
                aCustomerType.SetValue(customerType);
                aRemark.Text = pDataRow.GetValue("cus_remark", "").ToString();
            }
            else
            {
                ClearData();
            }
            _Loading = false;
        }
        /// <summary>
        /// The only check is a non-empty name. On failure it shows an error message and returns
        /// false.
        /// </summary>
        public bool IsValid()
        {
            var result = true;
            if (string.IsNullOrEmpty(aCustomerName.Text))
            {
                Common.ShowMessage("請輸入名稱！", IxraFen.General.Message.MessageType.Error);
                return false;
            }
            return result;
        }
        public void ClearData()
        {
            // Without a row the next SaveData inserts, instead of overwriting the customer loaded
            // before.
            CurrentDataRow = null;
            aCode.Text = "";
            aCustomerName.Text = "";
            aFeatureSelection.ClearSelected();
            aMarketing.Checked = false;
            aGenderMale.Checked = true;
            aCustomerType.SelectIndex(0);
            aRemark.Text = "";
        }
        public bool SaveData(ref long pNewAutoID)
        {
            var autoid = (long)-1;
            var result = false;
            var sql = "";
            // A row whose _auto_id is -1 is also saved as a new customer.
            if (CurrentDataRow != null) autoid = Convert.ToInt64(CurrentDataRow["_auto_id"]);
            if (autoid == -1)
            {
                sql =
                @"INSERT INTO [Customer]
                           ([cus_name]
                           ,[cus_othername]
                           ,[cus_main_contact]
                           ,[cus_tel]
                           ,[cus_email]
                           ,[cus_address]
                           ,[cus_remark]
                           ,[cus_hkid]
                           ,[cus_register]
                           ,[cus_fax]
                           ,[cus_tel2]
                           ,[cus_others]
                           ,[cus_contact_name]
                           ,[cus_contact_tel]
                           ,[cus_notice]
                           ,[cus_marketing]
                           ,[cus_datetime]
                           ,[cus_type]
                            ,[cus_code]
                            ,[cus_gender]
                            ,[cus_code_stroke]
                            ,[cus_name_stroke])
                     VALUES
                           (@1
                           ,@2
                           ,@3
                           ,@4
                           ,@5
                           ,@6
                           ,@7
                           ,@8
                           ,@9
                           ,@10
                           ,@11
                           ,@12
                           ,@13
                           ,@14
                           ,@15
                           ,@16
                           ,@17
                           ,@18
                            ,@19
                            ,@20
                            ,@21
                            ,@22)";
            }
            else
            {
                sql =
                @"UPDATE [Customer]
                        SET [cus_name] = @1
                           ,[cus_othername] = @2
                           ,[cus_main_contact] = @3
                           ,[cus_tel] = @4
                           ,[cus_email] = @5
                           ,[cus_address] = @6
                           ,[cus_remark] = @7
                           ,[cus_hkid] = @8
                           ,[cus_register] = @9
                           ,[cus_fax] = @10
                           ,[cus_tel2] = @11
                           ,[cus_others] = @12
                           ,[cus_contact_name] = @13
                           ,[cus_contact_tel] = @14
                           ,[cus_notice] = @15
                           ,[cus_marketing] = @16
                           ,[cus_datetime] = @17
                           ,[cus_type] = @18
                            ,[cus_code] = @19
                            ,[cus_gender] = @20
                            ,[cus_code_stroke] = @21
                            ,[cus_name_stroke] = @22
                        WHERE _auto_id = @0";
            }
            // An empty field gives a stroke count of 1. Otherwise the count comes from the field's
            // first character.
            int code_stroke = 1, name_stroke = 1;
            if (!string.IsNullOrEmpty(aCode.Text)) code_stroke = aCode.Text.First().TraditionalChineseStroke();
            if (!string.IsNullOrEmpty(aCustomerName.Text)) name_stroke = aCustomerName.Text.First().TraditionalChineseStroke();
            // The third argument is true only in the INSERT branch, which is also the only case
            // where ResultAutoID is read after Execute.
            var info = new STD.CommandInfo(sql, STD.CommandType.Text, autoid == -1);
            info.AddParameter("@0", DbType.Int64, autoid);
            info.AddParameter("@1", DbType.String, aCustomerName.Text);
            info.AddParameter("@2", DbType.String, aFeatureSelection.GetSelectedString());
            // @3–@6 and @8–@15 are written as empty strings on every save, so an UPDATE also
            // blanks those columns for an existing customer.
            info.AddParameter("@3", DbType.String, "");
            info.AddParameter("@4", DbType.String, "");
            info.AddParameter("@5", DbType.String, "");
            info.AddParameter("@6", DbType.String, "");
            info.AddParameter("@7", DbType.String, aRemark.Text);
            info.AddParameter("@8", DbType.String, "");
            info.AddParameter("@9", DbType.String, "");
            info.AddParameter("@10", DbType.String, "");
            info.AddParameter("@11", DbType.String, "");
            info.AddParameter("@12", DbType.String, "");
            info.AddParameter("@13", DbType.String, "");
            info.AddParameter("@14", DbType.String, "");
            info.AddParameter("@15", DbType.String, "");
            info.AddParameter("@16", DbType.Int32, aMarketing.Checked ? 1 : 0);
            // Only the date part of the database controller's clock is kept, and an update sets
            // cus_datetime again as well.
            info.AddParameter("@17", DbType.DateTime, Common.DBController.GetSystemDateTime().Date);
            info.AddParameter("@18", DbType.Int32, aCustomerType.GetValue(-1));
            info.AddParameter("@19", DbType.String, aCode.Text);
            info.AddParameter("@20", DbType.Int32, aGenderMale.Checked ? 0 : 1);
            info.AddParameter("@21", DbType.Int32, code_stroke);
            info.AddParameter("@22", DbType.Int32, name_stroke);
            result = Common.DBController.Execute(info);
            if (result)
            {
                // On insert the id comes from the executed command; on update it is the id that
                // was already loaded.
                if (autoid == -1) pNewAutoID = info.ResultAutoID;
                else pNewAutoID = autoid;
            }
            return result;
        }
        private void aNameSelection_ItemClicked_1(object sender, ChineseCharSelection.ItemClickedArgs e)
        {
            // A click with no item is ignored.
            if (e.Item != null)
            {
                RefreshCustomerName(e.Item.Caption);
                // Stores the bare surname, not the titled name, so OnGenderChanged can swap the
                // title later.
                aCustomerName.Tag = e.Item.Caption;
                RefreshOtherName(aFeatureSelection.LastAvailableCaption);
            }
        }
        private void OnShowCheckedChanged(object sender, EventArgs e)
        {
            if (sender == aShow1_5)
            {
                // Each radio sets an inclusive stroke range on the grid.
                aNameSelection.MinStroke = 1; aNameSelection.MaxStroke = 5;
            }
            else if (sender == aShow6_7)
            {
                aNameSelection.MinStroke = 6; aNameSelection.MaxStroke = 7;
            }
            else if (sender == aShow8_9)
            {
                aNameSelection.MinStroke = 8; aNameSelection.MaxStroke = 9;
            }
            else if (sender == aShow10_12)
            {
                aNameSelection.MinStroke = 10; aNameSelection.MaxStroke = 12;
            }
            else if (sender == aShow13_15)
            {
                aNameSelection.MinStroke = 13; aNameSelection.MaxStroke = 15;
            }
            else if (sender == aShow16)
            {
                // The 16-and-over radio uses 99 as its upper end.
                aNameSelection.MinStroke = 16; aNameSelection.MaxStroke = 99;
            }
            else if (sender == aShowAll)
            {
                // -1/-1 gives back the designer's starting values.
                aNameSelection.MinStroke = -1; aNameSelection.MaxStroke = -1;
            }
            // A narrower range can have fewer pages than the current index, so the grid goes back
            // to the first page.
            aNameSelection.CurrentPageIndex = 0;
            aNameSelection.Invalidate();
            RefreshPageInfo();
        }
        public void RefreshPageInfo()
        {
            // Shown one-based: page index 0 of 4 pages reads "1/4".
            aPageInfo.Text = string.Format("{0}/{1}", aNameSelection.CurrentPageIndex + 1, aNameSelection.GetTotalPage());
        }
        private void aNameSelection_PageIndexChanged(object sender, EventArgs e)
        {
            RefreshPageInfo();
        }
        private void aCustomerName_TextChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
        }
        private void aFeatureSelection_SelectedChanged(object sender, EventArgs e)
        {
            _CopyOtherName = false;
            // Each feature change overwrites the code box with LastAvailableCaption. string.Format
            // turns a null caption into an empty string.
            aCode.Text = string.Format("{0}", aFeatureSelection.LastAvailableCaption);
            _CopyOtherName = true;
        }
        public void RefreshOtherName(string pFeatures)
        {
        }
        private void aClearCode_Click(object sender, EventArgs e)
        {
            aCode.Text = "";
            // Focus goes back to the code box so typing can resume at once.
            aCode.Focus();
        }
        private void aNameFilter_TextChanged(object sender, EventArgs e)
        {
            // Works like the stroke radios: set the filter, go back to page 0, repaint and refresh
            // the counter.
            aNameSelection.GroupFilter = aNameFilter.Text;
            aNameSelection.CurrentPageIndex = 0;
            aNameSelection.Invalidate();
            RefreshPageInfo();
        }
        private void aClearFilter_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which removes the grid filter through
            // aNameFilter_TextChanged.
            aNameFilter.Text = "";
        }
        private void RefreshCustomerName(string pName)
        {
            // The title follows the male radio: "陳" becomes "陳先生" when male and "陳小姐" otherwise.
            aCustomerName.Text = string.Format("{0}{1}", pName, aGenderMale.Checked ? "先生" : "小姐");
        }
        private void OnGenderChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
            // Tag holds the loaded or picked surname; with neither, the name becomes the title alone.
            if (aCustomerName.Tag is string) RefreshCustomerName((string)aCustomerName.Tag);
            else RefreshCustomerName("");
            RefreshOtherName(aFeatureSelection.LastAvailableCaption);
        }
        private void aCode_TextChanged(object sender, EventArgs e)
        {
        }
        private void aKeypad_CharPress(object sender, KeypadControl.CharPressArgs e)
        {
            // Keypad characters are lowercased and appended. The TextChanged they raise reapplies
            // the grid filter.
            aNameFilter.Text += e.Char.ToLower();
            aNameFilter.Focus();
            // Puts the caret at the end, so text typed on a keyboard after a keypad press is
            // appended as well.
            aNameFilter.SelectionStart = aNameFilter.Text.Length;
        }
        private void aFeatureGroupSelection_ItemClicked(object sender, ChineseCharSelection.ItemClickedArgs e)
        {
            // The clicked group's AutoID selects the features to list, and the leading cell passes
            // -1.
            aFeatureSelection.LoadAvailableFeatures(e.Item.AutoID);
            aFeatureSelection.Invalidate();
        }
    }
}
