using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IxraFen.Database;
using memdb.controls;

namespace rental.Master
{
    /// <summary>
    /// A drop-down over the enabled Listings rows of one ListingType, with buttons that add,
    /// rename and delete a row. The value is the row's _auto_id.
    /// </summary>
    public partial class ListingCommand : UserControl
    {
        #region Private attributes
        /// <summary>
        /// Rows sit in the same order as the items in aList, so list index i always means _Table
        /// row i. This stays null until LoadData has run.
        /// </summary>
        private DataTable _Table = null;
        #endregion

        #region Public attributes
        /// <summary>
        /// Title of the add/edit window, e.g. "客戶類別".
        /// </summary>
        public string Caption { get; set; } = "";

        /// <summary>
        /// The lst_type whose rows are listed and added.
        /// </summary>
        public ListingType Type { get; set; } = ListingType.Area;

        /// <summary>
        /// Statements with {0} for the row id; a row that any of them finds can't be deleted.
        /// </summary>
        public string CheckSql { get; set; } = "";
        /// <summary>
        /// These run after CheckSql and follow the same {0} rule. A null list is skipped.
        /// </summary>
        public List<string> CheckSqlList { get; set; } = new List<string>();

        /// <summary>
        /// Shows the bank's initial amount (ListingsBank.lst_bank_balance) beside the name.
        /// </summary>
        public bool ShowAmount { get; set; } = false;
        #endregion

        public ListingCommand()
        {
            InitializeComponent();
        }

        #region Value
        /// <summary>
        /// The selected row's _auto_id (long), or null when nothing is selected. A value that no
        /// row has (such as -1) clears the selection.
        /// </summary>
        public object SelectedValue
        {
            get
            {
                if (_Table == null || aList.SelectedIndex < 0) return null;
                // This relies on the list and the table having the same order, which LoadData sets
                // up.
                return Convert.ToInt64(_Table.Rows[aList.SelectedIndex]["_auto_id"]);
            }
            set
            {
                // The index stays -1 when no data is loaded, the value is null or DBNull, or no
                // row has the id. Any of these clears the selection.
                int _Index = -1;
                if (_Table != null && value != null && value != DBNull.Value)
                {
                    // Ids are compared as long, so an int from SetValue still matches. A value
                    // that is not numeric throws.
                    long _AutoID = Convert.ToInt64(value);
                    for (int i = 0; i < _Table.Rows.Count; i++)
                    {
                        if (Convert.ToInt64(_Table.Rows[i]["_auto_id"]) == _AutoID)
                        {
                            _Index = i;
                            break;
                        }
                    }
                }
                aList.SelectedIndex = _Index;
            }
        }

        public void SetValue(int pValue)
        {
            SelectedValue = pValue;
        }

        public void SelectIndex(int pIndex)
        {
            // An index out of range clears the selection instead of throwing.
            aList.SelectedIndex = (pIndex >= 0 && pIndex < aList.Items.Count) ? pIndex : -1;
        }

        /// <summary>
        /// With a selection this returns a boxed long. Without one it returns pDefault as a boxed
        /// int, so callers must convert rather than cast.
        /// </summary>
        public object GetValue(int pDefault)
        {
            object _Value = SelectedValue;
            if (_Value == null) return pDefault;
            return _Value;
        }

        /// <summary>
        /// The selected row's lst_name, or "" when nothing is selected.
        /// </summary>
        public object GetText()
        {
            if (_Table == null || aList.SelectedIndex < 0) return "";
            return _Table.Rows[aList.SelectedIndex]["lst_name"].ToString();
        }
        #endregion

        #region Public methods
        public void LoadData()
        {
            // The id is taken before the items are cleared and restored by id at the end. If the
            // row has since been removed or disabled, nothing is selected.
            object _Selected = SelectedValue;

            string _Sql = "select * from Listings where lst_type = @0 and lst_enabled = 1 order by lst_index, lst_name";
            if (ShowAmount)
            {
                // The left join keeps a bank that has no ListingsBank row. Its balance reads as 0
                // below.
                _Sql = @"select Listings.*, ListingsBank.lst_bank_balance from Listings
                            left join ListingsBank on ListingsBank.lst_auto_id = Listings._auto_id
                            where lst_type = @0 and lst_enabled = 1 order by lst_index, lst_name";
            }
            CommandInfo _Info = new CommandInfo(_Sql, IxraFen.Database.CommandType.DataTable, false);
            _Info.AddParameter("@0", DbType.Int32, (int)Type);
            Common.DBController.Execute(_Info);
            // A null result becomes an empty table, so the index lookups above never see null and
            // the list ends up empty.
            _Table = _Info.ResultDataTable ?? new DataTable();

            aList.BeginUpdate();
            aList.Items.Clear();
            foreach (DataRow _Row in _Table.Rows)
            {
                string _Text = _Row["lst_name"].ToString();
                if (ShowAmount)
                {
                    decimal _Amount = Convert.ToDecimal(memdb.main.GetValue(_Row, "lst_bank_balance", 0));
                    _Text = string.Format("{0} ({1})", _Text, Common.FormatDollar(_Amount, "n2"));
                }
                aList.Items.Add(_Text);
            }
            aList.EndUpdate();

            SelectedValue = _Selected;
        }

        public void SetFont(Font pFont)
        {
            this.Font = pFont;
        }

        public void SetCommandVisible(bool pVisible)
        {
            aAdd.Visible = pVisible;
            aEdit.Visible = pVisible;
            aDelete.Visible = pVisible;
        }
        #endregion

        #region Commands
        private void aAdd_Click(object sender, EventArgs e)
        {
            string _Name = ShowNameForm("");
            if (_Name == null) return;

            // The name is used for both lst_name and lst_othername. The list only changes when an
            // id above 0 comes back.
            long _AutoID = DB.Helper.AddListing(_Name, _Name, 0, (int)Type);
            if (_AutoID > 0)
            {
                LoadData();
                // This must come after LoadData, because LoadData restores the old selection and
                // the new row is not in _Table until the reload.
                SelectedValue = _AutoID;
            }
        }

        private void aEdit_Click(object sender, EventArgs e)
        {
            object _AutoID = SelectedValue;
            if (_AutoID == null) return;

            string _Name = ShowNameForm(GetText().ToString());
            if (_Name == null) return;

            // This keeps lst_othername equal to lst_name, as adding does.
            CommandInfo _Info = new CommandInfo("update [Listings] set [lst_name] = @1, [lst_othername] = @1 where _auto_id = @0", IxraFen.Database.CommandType.Text, false);
            _Info.AddParameter("@0", DbType.Int64, _AutoID);
            _Info.AddParameter("@1", DbType.String, _Name);
            if (Common.DBController.Execute(_Info)) LoadData();
        }

        private void aDelete_Click(object sender, EventArgs e)
        {
            object _Value = SelectedValue;
            if (_Value == null) return;
            long _AutoID = Convert.ToInt64(_Value);

            List<string> _Checks = new List<string>();
            // CheckSql runs first, and only when it is not empty.
            if (!string.IsNullOrEmpty(CheckSql)) _Checks.Add(CheckSql);
            if (CheckSqlList != null) _Checks.AddRange(CheckSqlList);
            foreach (string _Check in _Checks)
            {
                // {0} becomes the parameter name, so the id is passed as a parameter and never as
                // text. For example, "select 1 from X where x_id = {0}" runs as "... = @0".
                // Literal braces must be written as {{ and }}.
                CommandInfo _CheckInfo = new CommandInfo(string.Format(_Check, "@0"), IxraFen.Database.CommandType.DataTable, false);
                _CheckInfo.AddParameter("@0", DbType.Int64, _AutoID);
                Common.DBController.Execute(_CheckInfo);
                DataTable _Used = _CheckInfo.ResultDataTable;
                // Any returned row counts as in use. A statement has to return rows only when the
                // id is used; one that always returns a row, such as a bare count, blocks every
                // delete.
                if (_Used != null && _Used.Rows.Count > 0)
                {
                    Common.ShowMessage("資料正在使用中，不能刪除！", IxraFen.General.Message.MessageType.Information);
                    return;
                }
            }

            if (Common.DeleteRecord("Listings", _AutoID))
            {
                LoadData();
                // The deleted id no longer matches any row, so the selection ends cleared.
                SelectedValue = null;
            }
        }

        /// <summary>
        /// Asks for a name; null when the window is closed without saving.
        /// </summary>
        private string ShowNameForm(string pName)
        {
            // This stays null unless the dialog ends with OK.
            string _Result = null;

            Panel _Page = new Panel();
            _Page.Font = this.Font;
            _Page.Size = new Size(380, 60);
            Label _Label = new Label();
            _Label.AutoSize = true;
            _Label.Location = new Point(12, 18);
            _Label.Text = "名稱:";
            TextBox _Name = new TextBox();
            _Name.Location = new Point(70, 14);
            _Name.MaxLength = 255;
            _Name.Size = new Size(290, 28);
            _Name.Text = pName;
            _Page.Controls.Add(_Label);
            _Page.Controls.Add(_Name);

            using (editform _Form = new editform())
            {
                _Form.ButtonPanelDockStyle = DockStyle.Bottom;
                _Form.Text = Caption;
                _Form.AddButton("儲存", "save", Keys.F4, false, delegate (object sender2, ButtonClickArgs e2) {
                    // A blank or whitespace-only name keeps the window open.
                    if (string.IsNullOrEmpty(_Name.Text.Trim()))
                    {
                        Common.ShowMessage("請輸入名稱！", IxraFen.General.Message.MessageType.Error);
                        return;
                    }
                    // Setting DialogResult to OK makes ShowDialog return OK below. That is the
                    // only path that yields a name.
                    e2.MainForm.DialogResult = DialogResult.OK;
                }, null, true, "");
                _Form.AddButton("關閉", "cancel", Keys.F12, false, delegate (object sender2, ButtonClickArgs e2) {
                    _Form.Close();
                }, null, true, "");
                _Form.RefreshButton();
                _Form.AddContent(_Page, true);
                // The name is trimmed, so surrounding spaces never reach the database.
                if (_Form.ShowDialog() == DialogResult.OK) _Result = _Name.Text.Trim();
            }
            return _Result;
        }
        #endregion
    }
}
