/*
 * Provides a WinForms control for entering one chart-of-account record (code, name, other name,
 * kind and opening balance), plus static handlers that plug it into the app's list and edit
 * dialogs. OnShowListing fills a grid from the ChartOfAccount table and hosts it in a modal
 * editform, with add, edit and delete buttons enabled by user keys. Those buttons and a row click
 * go through ShowEditForm, which hosts a fresh control in a second modal editform. Its save button
 * runs OnSaveData, which calls IsValid and then SaveData and sets DialogResult.OK only when the
 * save succeeds, so callers reload the grid only then. CurrentDataRow is the shared state that
 * makes SaveData choose between INSERT and UPDATE.
 */
using memdb.controls;
using IxraFen.Database;
using IxraFen.General.Message;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace rental.Master
{
    public partial class ChartOfAccountEdit : UserControl
    {

        /// <summary>
        /// Holds the row being edited, or null for a new record. SaveData reads its _auto_id to
        /// choose UPDATE over INSERT, and ClearData sets it back to null.
        /// </summary>
        public DataRow CurrentDataRow = null;

        public ChartOfAccountEdit()
        {
            // The kind list is bound before ClearData sets a selected value on the combo.
            InitializeComponent();
            LoadGroup();
            ClearData();
            // Formats the system start date as yyyy/MM/dd so the red remark tells the user which
            // date the opening balance applies to.
            aStartDateRemark.Text = string.Format("**「初始金額」是會計科目在 {0} 系統初始日期的金額。", Common.GetSystemStartDate().ToString("yyyy/MM/dd"));
        }

        /// <summary>
        /// Binds the kinds with kind_name as the display text and _auto_id as the value, so
        /// aKind.SelectedValue is the id that SaveData writes to coa_kind.
        /// </summary>
        private void LoadGroup()
        {
            DataTable vDataTable = Common.GetChartOfAccountKindTable();
            aKind.DataSource = vDataTable;
            aKind.DisplayMember = "kind_name";
            aKind.ValueMember = "_auto_id";
        }

        /// <summary>
        /// A non-null row fills the fields and locks the kind, so an existing account's kind is not
        /// changed here. A null row unlocks the kind and resets the form to a new record.
        /// </summary>
        public void LoadData(DataRow pDataRow)
        {
            CurrentDataRow = pDataRow;
            if (pDataRow != null)
            {
                aCode.Text = pDataRow["coa_code"].ToString();
                aName.Text = pDataRow["coa_name"].ToString();
                aOtherName.Text = pDataRow["coa_othername"].ToString();
                aKind.SelectedValue = Convert.ToInt64(memdb.main.GetValue(pDataRow, "coa_kind", -1));
                // Shows the stored balance with the "n2" format, which gives two decimal places.
                aBalance.SetValue(memdb.main.GetValue(pDataRow, "coa_balance", "0").ToString(), "n2");
                aKind.Enabled = false;
            }
            else
            {
                aKind.Enabled = true;
                ClearData();

            }
        }

        /// <summary>
        /// Resets the form to a blank new record. Setting SelectedValue to -1 leaves no kind
        /// selected unless some kind has _auto_id -1, and IsValid then reports the kind as missing.
        /// </summary>
        public void ClearData()
        {
            CurrentDataRow = null;
            aCode.Text = "";
            aName.Text = "";
            aOtherName.Text = "";
            aKind.SelectedValue = -1;
            aBalance.SetValue("0", "n2");
        }

        /// <summary>
        /// Checks code, name, other name and kind in that order and stops at the first problem, so
        /// the user sees one hint at a time. Text made only of spaces passes, because only null or
        /// empty text is rejected.
        /// </summary>
        public bool IsValid()
        {
            bool vResult = true;
            if (string.IsNullOrEmpty(aCode.Text))
            {
                Common.ShowMessage("請輸入編號！", MessageType.Hint);
                vResult = false;
            }
            else if (string.IsNullOrEmpty(aName.Text))
            {
                Common.ShowMessage("請輸入名稱！", MessageType.Hint);
                vResult = false;
            }
            else if (string.IsNullOrEmpty(aOtherName.Text))
            {
                Common.ShowMessage("請輸入其他名稱！", MessageType.Hint);
                vResult = false;
            }
            else if (aKind.SelectedValue == null)
            {
                Common.ShowMessage("請選擇類別！", MessageType.Hint);
                vResult = false;
            }
            return vResult;
        }

        /// <summary>
        /// Inserts when CurrentDataRow is null and updates by _auto_id otherwise. pNewAutoID is
        /// assigned only when Execute succeeds, so a failed save leaves the caller's value
        /// unchanged.
        /// </summary>
        public bool SaveData(ref long pNewAutoID)
        {
            long vAutoID = -1;
            bool vResult = false;

            string vCommandText = "";
            if (CurrentDataRow != null) vAutoID = Convert.ToInt64(CurrentDataRow["_auto_id"]);
            if (vAutoID == -1)
            {
                vCommandText = @"INSERT INTO [ChartOfAccount]
                               ([coa_code]
                               ,[coa_name]
                               ,[coa_othername]
                               ,[coa_kind]
                               ,[coa_parent_auto_id]
                               ,[coa_enabled]
                                ,[coa_balance])
                         VALUES
                               (@1
                               ,@2
                               ,@3
                               ,@4
                               ,@5
                               ,@6
                                ,@7)";
            }
            else
            {
                vCommandText = @"UPDATE [ChartOfAccount]
                               SET [coa_code] = @1
                                  ,[coa_name] = @2
                                  ,[coa_othername] = @3
                                  ,[coa_kind] = @4
                                  ,[coa_parent_auto_id] = @5
                                  ,[coa_enabled] = @6
                                    ,[coa_balance] = @7
                            WHERE _auto_id = @0";
            }

            // The third argument is true only for an insert, which fits reading ResultAutoID
            // afterwards as the id of the new row.
            CommandInfo vCommandInfo = new CommandInfo(vCommandText, IxraFen.Database.CommandType.Execute, vAutoID == -1);
            // @0 is bound for both statements, but only the UPDATE's WHERE clause refers to it.
            vCommandInfo.AddParameter("@0", DbType.Int64, vAutoID);
            vCommandInfo.AddParameter("@1", DbType.String, aCode.Text);
            vCommandInfo.AddParameter("@2", DbType.String, aName.Text);
            vCommandInfo.AddParameter("@3", DbType.String, aOtherName.Text);
            if (aKind.SelectedValue != null) vCommandInfo.AddParameter("@4", DbType.Int32, Convert.ToInt64(aKind.SelectedValue));
            else vCommandInfo.AddParameter("@4", DbType.Int32, -1);
            // The parent id is always -1 and enabled is always 1, so an update also rewrites both
            // columns with these values.
            vCommandInfo.AddParameter("@5", DbType.Int32, -1);
            vCommandInfo.AddParameter("@6", DbType.Int32, 1);
            vCommandInfo.AddParameter("@7", DbType.Decimal, aBalance.GetValue());

            vResult = Common.DBController.Execute(vCommandInfo);
            if (vResult)
            {
                pNewAutoID = vCommandInfo.ResultAutoID;
            }

            return vResult;
        }

        /// <summary>
        /// The caption cast further down requires the sender to be a memdb.controls.button.
        /// </summary>
        public static void OnShowListing(object sender, ButtonClickArgs e)
        {
            grid vGrid = new grid();
            vGrid.ReloadDataRequest += (sender2, e2) =>
            {
                // Each reload re-queries the whole table sorted by code, so edits made in the
                // child dialogs appear after ReloadData.
                DataTable vDataTable = Common.DBController.Fill(@"select * from ChartOfAccount
                                                                order by coa_code");
                vDataTable.Columns.Add("kindname", typeof(string));
                foreach (DataRow vDataRow in vDataTable.Rows)
                {
                    int vKind = Convert.ToInt32(vDataRow["coa_kind"]);
                    // Casts coa_kind to the ChartOfAccountKind enum to get a readable kind name. A
                    // value not defined in the enum shows up as its number.
                    vDataRow["kindname"] = ((ChartOfAccountKind)vKind).ToString();
                }
                vGrid.SetDataTable(new DataView(vDataTable));
            };
            // Data is loaded once before the columns are defined, and the columns then bind to
            // coa_code, coa_name, coa_othername and the added kindname field.
            vGrid.ReloadData();
            vGrid.StartAddColumn();
            vGrid.AddColumn("編號", "coa_code", 120, null, DataGridViewContentAlignment.MiddleLeft);
            vGrid.AddColumn("名稱", "coa_name", 200, null, DataGridViewContentAlignment.MiddleLeft);
            vGrid.AddColumn("其他名稱", "coa_othername", 200, null, DataGridViewContentAlignment.MiddleLeft);
            vGrid.AddColumn("類別名稱", "kindname", -1, null, DataGridViewContentAlignment.MiddleLeft);
            vGrid.EndAddColumn();
            vGrid.DataRowClicked += (sender2, e2) =>
            {
                // The edit permission is checked again on every row click, because clicks bypass
                // the disabled state of the edit button.
                if (!Common.CheckUserKey("acc-coa-edit")) return;
                if (vGrid.GetDataRow() != null)
                {
                    if (ChartOfAccountEdit.ShowEditForm(vGrid.GetDataRow()))
                    {
                        vGrid.ReloadData();
                    }
                }
            };

            using (editform vListForm = new editform())
            {
                vListForm.ButtonPanelDockStyle = DockStyle.Top;
                vListForm.Width = 960;
                vListForm.Height = 600;
                vListForm.Text = ((memdb.controls.button)sender).Caption;
                // The last argument enables each button according to the user's key. Print and
                // help get no click handler.
                vListForm.AddButton("加入", "add", Keys.F2, true, ChartOfAccountEdit.OnAdd, null, Common.CheckUserKey("acc-coa-add"));
                vListForm.AddButton("更改", "edit", Keys.F3, true, ChartOfAccountEdit.OnEdit, null, Common.CheckUserKey("acc-coa-edit"));
                vListForm.AddButton("刪除", "delete", Keys.F4, true, ChartOfAccountEdit.OnDelete, null, Common.CheckUserKey("acc-coa-delete"));
                vListForm.AddButton("列印", "print", Keys.F11, true, null, null, true);
                vListForm.AddButton("說明", "help", Keys.F1, true, null, null, true);
                vListForm.AddButton("關閉", "cancel", Keys.F12, true, (sender2, e2) =>
                {
                    vListForm.Close();
                });
                vListForm.RefreshButton();
                vListForm.AddContent(vGrid, false);
                vListForm.ShowDialog();
            }
        }

        /// <summary>
        /// The handlers here act only when the hosted content is a grid, and only on the selected
        /// row where one is needed.
        /// </summary>
        public static void OnEdit(object sender, ButtonClickArgs e)
        {
            grid vGrid = e.ContentControl as grid;
            if (vGrid != null)
            {
                DataRow vDataRow = vGrid.GetDataRow();
                if (vDataRow != null)
                {
                    bool vSaveResult = ShowEditForm(vDataRow);
                    if (vSaveResult) vGrid.ReloadData();
                }
            }
        }

        public static void OnAdd(object sender, ButtonClickArgs e)
        {
            grid vGrid = e.ContentControl as grid;
            if (vGrid != null)
            {
                bool vSaveResult = ShowEditForm(null);
                if (vSaveResult) vGrid.ReloadData();
            }
        }

        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            grid vGrid = e.ContentControl as grid;
            if (vGrid != null)
            {
                DataRow vDataRow = vGrid.GetDataRow();
                if (vDataRow != null)
                {
                    long vAutoID = Convert.ToInt64(vDataRow["_auto_id"]);
                    // Passes two count queries on Account and FlatPayment for rows that refer to
                    // this account's id, and reloads only when DeleteRecord returns true.
                    if (Common.DeleteRecord("ChartOfAccount", vAutoID, new string[] 
                    { string.Format("select count(*) from Account where acc_coa_auto_id = {0}", vAutoID) 
                        , string.Format("select count(*) from FlatPayment where flp_coa_auto_id = {0}", vAutoID) }))
                    {
                        vGrid.ReloadData();
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new control on each call, and a null row leaves it in the cleared state set by
        /// the constructor. Returns true only when the dialog closes with OK, which OnSaveData sets
        /// after a successful save.
        /// </summary>
        public static bool ShowEditForm(DataRow pDataRow)
        {
            bool vResult = false;

            ChartOfAccountEdit vContent = new ChartOfAccountEdit();
            if (pDataRow != null) vContent.LoadData(pDataRow);
            using (editform vListForm = new editform())
            {
                vListForm.ButtonPanelDockStyle = DockStyle.Bottom;
                vListForm.Text = "會計科目";
                vListForm.AddButton("說明", "help", Keys.F1, true);
                vListForm.AddButton("儲存", "save", Keys.F4, false, OnSaveData);
                vListForm.AddButton("關閉", "cancel", Keys.F12, false, (sender2, e2) => { vListForm.Close(); });
                vListForm.RefreshButton();
                vListForm.AddContent(vContent, true);
                if (vListForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    vResult = true;
                }
            }

            return vResult;
        }

        /// <summary>
        /// When validation or the save fails, DialogResult is left alone, so the dialog stays open
        /// for corrections.
        /// </summary>
        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            ChartOfAccountEdit vControl = e.ContentControl as ChartOfAccountEdit;
            if (vControl != null)
            {
                if (vControl.IsValid())
                {
                    long vNewAutoID = -1;
                    if (vControl.SaveData(ref vNewAutoID))
                    {
                        e.MainForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
        }

    }
}
