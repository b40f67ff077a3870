using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IxraFen.Database;
using memdb;
using memdb.controls;
using MessageType = IxraFen.General.Message.MessageType;

namespace rental.Master
{
    /// <summary>
    /// 應收費用（FlatExpense）編輯組件及應收列表。
    /// </summary>
    public partial class ExpenseEdit : UserControl
    {
        private DataRow _CurrentRow = null;

        public ExpenseEdit()
        {
            InitializeComponent();
            // The designer sets AllowDecimal to false; this runs after InitializeComponent so that
            // both amount and cost accept decimals.
            aAmount.AllowDecimal = true;
            aCost.AllowDecimal = true;
        }

        #region "Load"
        /// <summary>
        /// Enabled units of pType, by code.
        /// </summary>
        public void LoadFlat(EventType pType)
        {
            CommandInfo _CI = new CommandInfo("select _auto_id, flat_code from [Flat] where flat_enabled=1 and flat_type = @0 order by flat_code", IxraFen.Database.CommandType.DataTable);
            _CI.AddParameter("@0", DbType.Int32, (int)pType);
            Common.DBController.Execute(_CI);
            DataTable _Table = _CI.ResultDataTable;
            aFlat.DataSource = _Table;
            aFlat.ValueMember = "_auto_id";
            aFlat.DisplayMember = "flat_code";
            aFlatCaption.Text = pType == EventType.Car ? "車牌:" : "物業:";
        }

        /// <summary>
        /// Normal receivables take the accounts of their group. Maintenance costs take the
        /// accounts listed in the "maintenance" setting, the list FlatEdit.LoadCost shows.
        /// </summary>
        public void LoadAccount(long pGroupAutoID, ExpenseType pExpenseType)
        {
            CommandInfo _CI = new CommandInfo("select * from [Account] where acc_grp_auto_id = @0 order by acc_code", IxraFen.Database.CommandType.DataTable);
            _CI.AddParameter("@0", DbType.Int64, pGroupAutoID);
            if (pExpenseType == ExpenseType.Maintenance)
            {
                List<string> _IdList = new List<string>();
                foreach (string _Item in Common.GetSetting("maintenance", "").Split(','))
                {
                    long _Value;
                    if (!long.TryParse(_Item.Trim(), out _Value)) continue;
                    // The parameter name takes the count before the Add, so the names run @id0,
                    // @id1 ... in step with _IdList. Entries that fail to parse are skipped
                    // without a gap.
                    _CI.AddParameter("@id" + _IdList.Count, DbType.Int64, _Value);
                    _IdList.Add("@id" + _IdList.Count);
                }
                // An empty or non-numeric setting leaves no ids, and "in ()" is invalid SQL, so
                // "0" keeps the query valid. This query ignores the group, and @0 stays bound but
                // unused.
                _CI.CommandText = string.Format("select * from [Account] where _auto_id in ({0}) order by acc_code", _IdList.Count > 0 ? string.Join(",", _IdList) : "0");
            }
            Common.DBController.Execute(_CI);
            DataTable _Table = _CI.ResultDataTable;
            _Table.Columns.Add("display", typeof(string));
            _Table.Columns["display"].Expression = "'[' + acc_code + '] ' + acc_name";
            aAccount.DataSource = _Table;
            aAccount.ValueMember = "_auto_id";
            aAccount.DisplayMember = "display";
        }

        public void ShowFlat(bool pShow)
        {
            aFlatCaption.Visible = pShow;
            aFlat.Visible = pShow;
        }

        public void ShowCost(bool pShow)
        {
            aCostCaption.Visible = pShow;
            aCost.Visible = pShow;
        }
        #endregion

        #region "Data"
        public void LoadData(DataRow pRow)
        {
            _CurrentRow = pRow;
            // -1 is the fallback when the row has no unit or account.
            aFlat.SelectedValue = Convert.ToInt64(memdb.main.GetValue(pRow, "exp_flat_auto_id", -1));
            aAccount.SelectedValue = Convert.ToInt64(memdb.main.GetValue(pRow, "exp_acc_auto_id", -1));
            aDate.Value = Convert.ToDateTime(memdb.main.GetValue(pRow, "exp_date", Common.DBController.GetSystemDateTime().Date));
            // aName maps to exp_remark and aRemark maps to exp_description. SaveRow writes them
            // back the same way.
            aName.Text = memdb.main.GetValue(pRow, "exp_remark", "").ToString();
            aAmount.SetValue(memdb.main.GetValue(pRow, "exp_amount", 0).ToString(), Common.NumberFormat);
            aCost.SetValue(memdb.main.GetValue(pRow, "exp_cost", 0).ToString(), Common.NumberFormat);
            aRemark.Text = memdb.main.GetValue(pRow, "exp_description", "").ToString();
        }

        public bool IsValid()
        {
            // The unit is checked only while its picker is shown. When it is hidden, SaveRow also
            // leaves exp_flat_auto_id as it was, e.g. preset by the listing.
            if (aFlat.Visible && aFlat.SelectedValue == null)
            {
                // The caption comes from LoadFlat, so the message names 車牌 or 物業 without the
                // colon.
                Common.ShowMessage(string.Format("請選擇{0}！", aFlatCaption.Text.TrimEnd(':')), MessageType.Error);
                return false;
            }
            if (aAccount.SelectedValue == null)
            {
                Common.ShowMessage("請選擇款項！", MessageType.Error);
                return false;
            }
            // Zero and negative amounts are rejected. Cost is not checked.
            if (aAmount.GetValue() <= 0)
            {
                Common.ShowMessage("請輸入金額！", MessageType.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the entries into the row; the display columns (acc_name, flat_code ...) are
        /// filled too where the row's table has them.
        /// </summary>
        public void SaveRow(long pGroupAutoID)
        {
            DataRow _Row = _CurrentRow;
            if (aFlat.Visible) _Row["exp_flat_auto_id"] = Common.GetComboID(aFlat, -1);
            _Row["exp_acc_auto_id"] = Common.GetComboID(aAccount, -1);
            _Row["exp_grp_auto_id"] = pGroupAutoID;
            // Stores the date only; the time of day is dropped.
            _Row["exp_date"] = aDate.Value.Date;
            _Row["exp_remark"] = aName.Text;
            _Row["exp_amount"] = aAmount.GetValue();
            _Row["exp_cost"] = aCost.GetValue();
            _Row["exp_description"] = aRemark.Text;

            // Display columns are copied so a bound grid shows the new account and unit without a
            // reload.
            DataRowView _Account = aAccount.SelectedItem as DataRowView;
            if (_Account != null)
            {
                if (_Row.Table.Columns.Contains("acc_name")) _Row["acc_name"] = _Account["acc_name"];
                if (_Row.Table.Columns.Contains("acc_code")) _Row["acc_code"] = _Account["acc_code"];
            }
            if (aFlat.Visible && _Row.Table.Columns.Contains("flat_code")) _Row["flat_code"] = aFlat.Text;
        }
        #endregion

        #region "General Data Form Event"
        /// <summary>
        /// Edits pRow in place; nothing is saved. Returns true when confirmed.
        /// </summary>
        public static bool ShowEditForm(DataRow pRow, string pCaption, long pGroupAutoID, EventType pType, ExpenseType pExpenseType, bool pShowFlat = false)
        {
            bool _Result = false;
            ExpenseEdit _Edit = new ExpenseEdit();
            _Edit.LoadFlat(pType);
            _Edit.LoadAccount(pGroupAutoID, pExpenseType);
            _Edit.ShowFlat(pShowFlat);
            _Edit.ShowCost(pExpenseType == ExpenseType.Maintenance);
            // Must follow LoadFlat and LoadAccount, because SelectedValue can only match items
            // once the combo lists are bound.
            _Edit.LoadData(pRow);

            using (editform _Form = new editform())
            {
                _Form.ButtonPanelDockStyle = DockStyle.Bottom;
                _Form.Text = pCaption;
                // Setting DialogResult closes the modal form only when the input is valid.
                // Otherwise the form stays open and pRow is untouched.
                _Form.AddButton("確定", "save", Keys.F4, false, (sender, e) =>
                {
                    if (_Edit.IsValid())
                    {
                        _Edit.SaveRow(pGroupAutoID);
                        _Form.DialogResult = DialogResult.OK;
                    }
                }, null, true);
                _Form.AddButton("關閉", "cancel", Keys.F12, false, (sender, e) =>
                {
                    _Form.Close();
                }, null, true);
                _Form.RefreshButton();
                _Form.AddContent(_Edit, true);
                // On cancel, SaveRow never ran, so pRow keeps the values it had before the form
                // opened.
                _Result = _Form.ShowDialog() == DialogResult.OK;
            }
            return _Result;
        }

        /// <summary>
        /// 加入應收費用：pRow comes from ExpenseGridControl.GetNewRowByEmpty; pShowFlat lets the
        /// user pick the unit.
        /// </summary>
        public static void ShowAddNewRecord(DataRow pRow, long pGroupAutoID, EventType pType, bool pShowFlat, ExpenseType pExpenseType)
        {
            if (pRow == null) return;
            // Defaults are set before editing. With exp_deduct at 0, the listing's balance equals
            // the amount.
            pRow["exp_date"] = Common.DBController.GetSystemDateTime().Date;
            pRow["exp_amount"] = 0;
            pRow["exp_cost"] = 0;
            pRow["exp_deduct"] = 0;
            string _Caption = "加入" + Common.GetGroupCaption(pGroupAutoID, pType).Replace("項目", "") + "應收費用";
            if (ShowEditForm(pRow, _Caption, pGroupAutoID, pType, pExpenseType, pShowFlat))
            {
                // Only a positive return counts as added.
                if (InvoiceEdit.AddExpense(pRow, -1, pExpenseType) > 0)
                    Common.ShowMessage("已加入應收費用。", MessageType.Information);
                else
                    Common.ShowMessage("未能加入應收費用！", MessageType.Error);
            }
        }

        /// <summary>
        /// 應收列表: the receivables of the group (and of one unit when InvoiceArgs names one),
        /// paid or not, searched by month and code.
        /// </summary>
        public static void OnShowListing(object sender, ButtonClickArgs e, EventType pType)
        {
            InvoiceEdit.InvoiceArgs _Args = e.Args as InvoiceEdit.InvoiceArgs;
            if (_Args == null) return;

            InvoiceSearchPanel _Search = new InvoiceSearchPanel();
            _Search.LoadOwner(pType);
            if (pType == EventType.Car) _Search.ShowCarGroup();
            _Search.HideReceiptCode();

            grid _Grid = new grid();
            // The grid's reload handler reads the search panel's criteria on each search.
            _Search.OnSearch += (sender2, e2) =>
            {
                _Grid.ReloadData();
            };

            _Grid.ReloadDataRequest += (sender2, e2) =>
            {
                CommandInfo _CI = new CommandInfo("", IxraFen.Database.CommandType.DataTable);
                List<string> _Where = new List<string>();
                _Where.Add(" exp_grp_auto_id = @group and Flat.flat_type = @type and exp_type = @exptype ");
                _CI.AddParameter("@group", DbType.Int64, _Args.GroupAutoID);
                _CI.AddParameter("@type", DbType.Int32, (int)pType);
                _CI.AddParameter("@exptype", DbType.Int32, (int)_Args.ExpenseType);
                // A positive FlatAutoID narrows the list to that one unit.
                if (_Args.FlatAutoID > 0) { _Where.Add(" exp_flat_auto_id = @flat "); _CI.AddParameter("@flat", DbType.Int64, _Args.FlatAutoID); }
                if (_Args.ShowSearch)
                {
                    _Where.AddRange(_Search.GetFlatCriteria(pType, _CI));
                    DateTime _StartDate, _EndDate;
                    _Search.GetDateRange(out _StartDate, out _EndDate);
                    // The range is half-open, so a row dated exactly @end falls in the next
                    // period.
                    _Where.Add(" exp_date >= @start and exp_date < @end ");
                    _CI.AddParameter("@start", DbType.DateTime, _StartDate);
                    _CI.AddParameter("@end", DbType.DateTime, _EndDate);
                }

                // Flat is left-joined, but the where clause filters on Flat.flat_type, so expenses
                // without a matching unit never appear.
                _CI.CommandText = string.Format(@"select FlatExpense.*, (exp_amount - exp_deduct) as balance
                                                , Account.acc_code, Account.acc_name, Flat.flat_code, Invoice.inv_code, Invoice.inv_paydate
                                                from [FlatExpense]
                                                left join [Account] on Account._auto_id = FlatExpense.exp_acc_auto_id
                                                left join [Flat] on Flat._auto_id = FlatExpense.exp_flat_auto_id
                                                left join [Invoice] on Invoice._auto_id = FlatExpense.exp_inv_auto_id
                                                where {0}
                                                order by exp_date desc, flat_code", string.Join(" and ", _Where.ToArray()));
                Common.DBController.Execute(_CI);
                DataTable _Table = _CI.ResultDataTable;
                _Table.Columns.Add("is_paid", typeof(bool));
                // A row counts as paid once it is linked to an invoice. Edit and delete refuse
                // such rows.
                _Table.Columns["is_paid"].Expression = "exp_inv_auto_id > 0";
                _Grid.SetDataTable(new DataView(_Table));
            };

            _Grid.ReloadData();
            _Grid.StartAddColumn();
            _Grid.AddColumn("日期", "exp_date", 100, typeof(DateTime), DataGridViewContentAlignment.MiddleLeft, Common.DateFormat);
            _Grid.AddColumn(pType == EventType.Car ? "車牌" : "編號", "flat_code", 100, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("款項編號", "acc_code", 80, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("款項類別", "acc_name", 120, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("款項名稱", "exp_remark", 200, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("費用", "balance", 100, typeof(decimal), DataGridViewContentAlignment.MiddleRight, Common.PriceFormat);
            _Grid.AddColumn("已繳", "is_paid", 50, typeof(bool), DataGridViewContentAlignment.MiddleCenter);
            _Grid.AddColumn("收據編號", "inv_code", 120, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("備註", "exp_description", 200, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.EndAddColumn();

            // Permission key prefix. For example, EventType.Car and group 12 give "car-group-12",
            // so the edit right is "car-group-12-exp-edit".
            string _Key = pType.ToString().ToLower() + "-group-" + _Args.GroupAutoID.ToString();
            EventHandler<ButtonClickArgs> _OnEdit = (sender2, e2) =>
            {
                DataRow _Row = _Grid.GetDataRow();
                if (_Row == null) return;
                if (Convert.ToInt64(_Row["exp_inv_auto_id"]) > 0)
                {
                    Common.ShowMessage("此應收費用已繳款，不能更改！", MessageType.Information);
                    return;
                }
                if (ShowEditForm(_Row, "更改應收費用", _Args.GroupAutoID, pType, _Args.ExpenseType, true))
                {
                    InvoiceEdit.UpdateExpense(_Row, Convert.ToInt64(_Row["_auto_id"]));
                    _Grid.ReloadData();
                }
            };
            _Grid.DataRowClicked += (sender2, e2) =>
            {
                // A click opens the editor only with the edit right, which is the same check as
                // the 更改 button.
                if (Common.CheckUserKey(_Key + "-exp-edit")) _OnEdit(sender2, null);
            };

            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 1000;
                _ListForm.Height = 600;
                // An empty caption falls back to the group caption without "項目".
                _ListForm.Text = string.IsNullOrEmpty(_Args.Caption) ? Common.GetGroupCaption(_Args.GroupAutoID, pType).Replace("項目", "") + "應收" : _Args.Caption;

                _ListForm.AddButton("加入", "add", Keys.F2, true, (sender2, e2) =>
                {
                    DataRow _Row = ExpenseGridControl.GetNewRowByEmpty();
                    // When the listing is for one unit, that unit is preset and the picker is
                    // hidden. Otherwise the user picks the unit.
                    if (_Args.FlatAutoID > 0) _Row["exp_flat_auto_id"] = _Args.FlatAutoID;
                    ShowAddNewRecord(_Row, _Args.GroupAutoID, pType, _Args.FlatAutoID <= 0, _Args.ExpenseType);
                    _Grid.ReloadData();
                }, null, Common.CheckUserKey(_Key + "-exp-add"));
                _ListForm.AddButton("更改", "edit", Keys.F3, true, _OnEdit, null, Common.CheckUserKey(_Key + "-exp-edit"));
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, (sender2, e2) =>
                {
                    DataRow _Row = _Grid.GetDataRow();
                    if (_Row == null) return;
                    if (Convert.ToInt64(_Row["exp_inv_auto_id"]) > 0)
                    {
                        Common.ShowMessage("此應收費用已繳款，不能刪除！", MessageType.Information);
                        return;
                    }
                    if (Common.DeleteRecord("FlatExpense", Convert.ToInt64(_Row["_auto_id"])))
                        _Grid.ReloadData();
                }, null, Common.CheckUserKey(_Key + "-exp-delete"));
                _ListForm.AddButton("繳款", "money", Keys.F5, true, (sender2, e2) =>
                {
                    DataRow _Row = _Grid.GetDataRow();
                    // Payment is for the selected row's unit, or for the listing's unit when no
                    // row is selected.
                    long _FlatAutoID = _Row != null ? Convert.ToInt64(_Row["exp_flat_auto_id"]) : _Args.FlatAutoID;
                    if (InvoiceEdit.ShowEditForm(null, _Args.GroupAutoID, _FlatAutoID, pType))
                        _Grid.ReloadData();
                }, null, Common.CheckUserKey(_Key + "-pay-add-only"));
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, (sender2, e2) =>
                {
                    _ListForm.Close();
                }, null, true);
                _ListForm.RefreshButton();
                _ListForm.AddContent(_Grid, false);
                if (_Args.ShowSearch) _ListForm.AddSearch(_Search);
                _ListForm.ShowDialog();
            }
        }
        #endregion
    }
}
