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
    /// 繳款：以一張收據（Invoice）支付所選的應收費用（FlatExpense）及租約款項（FloorPlanExpense）。
    /// 繳付金額少於所選費用時，最後一項 FlatExpense 分拆為已繳及未繳兩筆。
    /// </summary>
    public partial class InvoiceEdit : UserControl
    {
        /// <summary>
        /// 繳款記錄 / 應收列表的參數。pShowSearch: the list covers every unit of the group and
        /// shows the search panel; otherwise it covers pFlatAutoID only.
        /// </summary>
        public class InvoiceArgs : EventArgs
        {
            public string Caption { get; private set; }
            public long GroupAutoID { get; private set; }
            public long FlatAutoID { get; private set; }
            public bool ShowSearch { get; private set; }
            public ExpenseType ExpenseType { get; private set; }

            public InvoiceArgs(string pCaption, long pGroupAutoID, long pFlatAutoID, bool pShowSearch, ExpenseType pExpenseType)
            {
                Caption = pCaption;
                GroupAutoID = pGroupAutoID;
                FlatAutoID = pFlatAutoID;
                ShowSearch = pShowSearch;
                ExpenseType = pExpenseType;
            }
        }

        private long _GroupAutoID = -1;
        private long _InvoiceAutoID = -1;
        private bool _Loading = false;

        public InvoiceEdit()
        {
            InitializeComponent();
            aAmount.AllowDecimal = true;
            // Any change in the ticks resets the amount to the full total, overwriting what was
            // typed.
            aExpense.ItemChanged += (sender, e) =>
            {
                aTotal.Text = aExpense.GetTotalAmount().ToString(Common.PriceFormat);
                aAmount.SetValue(aExpense.GetTotalAmount().ToString(), Common.NumberFormat);
            };
        }

        #region "Load"
        public void Init(long pGroupAutoID, EventType pType)
        {
            _GroupAutoID = pGroupAutoID;
            // Binding the combo raises SelectedIndexChanged; _Loading stops it loading charges
            // before a unit and invoice are set.
            _Loading = true;
            CommandInfo _FlatCI = new CommandInfo(@"select Flat._auto_id, Flat.flat_code, Flat.flat_cus_auto_id, Flat.flat_rental_price, Customer.cus_name
                                                        from [Flat]
                                                        left join [Customer] on Customer._auto_id = Flat.flat_cus_auto_id
                                                        where flat_type = @0 order by flat_code", IxraFen.Database.CommandType.DataTable);
            _FlatCI.AddParameter("@0", DbType.Int32, (int)pType);
            Common.DBController.Execute(_FlatCI);
            DataTable _Flat = _FlatCI.ResultDataTable;
            aFlat.DataSource = _Flat;
            aFlat.ValueMember = "_auto_id";
            aFlat.DisplayMember = "flat_code";
            aFlat.SelectedIndex = -1;
            aFlatCaption.Text = pType == EventType.Car ? "車牌:" : "物業:";

            // -1 stands for no bank; such payments stay out of the bank totals (COA.cs).
            CommandInfo _BankCI = new CommandInfo("select _auto_id, lst_name from [Listings] where lst_type = @0 order by lst_index, lst_name", IxraFen.Database.CommandType.DataTable);
            _BankCI.AddParameter("@0", DbType.Int32, (int)ListingType.Bank);
            Common.DBController.Execute(_BankCI);
            DataTable _Bank = _BankCI.ResultDataTable;
            // The blank -1 row goes first so SelectedValue -1 (ClearData, LoadData) has a row to
            // match.
            DataRow _None = _Bank.NewRow();
            _None["_auto_id"] = -1;
            _None["lst_name"] = "";
            _Bank.Rows.InsertAt(_None, 0);
            aBank.DataSource = _Bank;
            aBank.ValueMember = "_auto_id";
            aBank.DisplayMember = "lst_name";
            _Loading = false;
        }

        private void LoadExpense()
        {
            aExpense.LoadData(_GroupAutoID, FlatAutoID, _InvoiceAutoID);
            DataRowView _Flat = aFlat.SelectedItem as DataRowView;
            aCustomer.Text = _Flat != null ? _Flat["cus_name"].ToString() : "";
        }

        public long FlatAutoID
        {
            // -1 when no unit is selected; IsValid and AddProduct rely on that.
            get { return Common.GetComboID(aFlat, -1); }
        }

        /// <summary>
        /// A new payment; pFlatAutoID > 0 fixes the unit.
        /// </summary>
        public void ClearData(long pFlatAutoID)
        {
            _InvoiceAutoID = -1;
            aCode.Text = Common.GetInvoiceCode(_GroupAutoID, true);
            aDate.Value = Common.DBController.GetSystemDateTime().Date;
            aBank.SelectedValue = -1L;
            aRemark.Text = Common.GetSetting("invoice_remark", "");
            // Suppress the handler so LoadExpense runs once below, after _InvoiceAutoID has been
            // reset.
            _Loading = true;
            // A positive id preselects and locks the unit; -1 or 0 leaves the choice to the user.
            if (pFlatAutoID > 0) aFlat.SelectedValue = pFlatAutoID;
            aFlat.Enabled = pFlatAutoID <= 0;
            _Loading = false;
            LoadExpense();
        }

        public void LoadData(DataRow pRow)
        {
            _InvoiceAutoID = Convert.ToInt64(pRow["_auto_id"]);
            aCode.Text = pRow["inv_code"].ToString();
            aDate.Value = Convert.ToDateTime(memdb.main.GetValue(pRow, "inv_paydate", DateTime.Today));
            aBank.SelectedValue = Convert.ToInt64(memdb.main.GetValue(pRow, "inv_bank_auto_id", -1));
            aRemark.Text = memdb.main.GetValue(pRow, "inv_remark", "").ToString();
            // Same guard; the unit of a saved invoice is fixed and the combo is locked.
            _Loading = true;
            aFlat.SelectedValue = Convert.ToInt64(pRow["inv_flat_auto_id"]);
            aFlat.Enabled = false;
            _Loading = false;
            LoadExpense();
            // Set after LoadExpense so the stored amount replaces the total written by the
            // ItemChanged handler.
            aAmount.SetValue(memdb.main.GetValue(pRow, "inv_payamount", 0).ToString(), Common.NumberFormat);
        }

        private void aFlat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
            LoadExpense();
        }

        private void aCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            aExpense.CheckAll(aCheckAll.Checked);
        }

        /// <summary>
        /// 優惠及收費: the item chosen (ProductSelectionEdit) becomes an unpaid charge of the unit,
        /// ticked for this payment.
        /// </summary>
        public void AddProduct()
        {
            DataRowView _Flat = aFlat.SelectedItem as DataRowView;
            if (_Flat == null) return;
            ProductSelectionEdit _Product = ProductSelectionEdit.ShowEditForm(Convert.ToDecimal(memdb.main.GetValue(_Flat.Row, "flat_rental_price", 0)), aExpense.GetDataSource());
            // Null or no product means the selection was cancelled.
            if (_Product == null || _Product.ProductAutoID <= 0) return;
            DataRow _Row = aExpense.GetNewRow();
            // The charge is written to FlatExpense now, unpaid. It stays as an unpaid charge even
            // if the dialog is closed without saving.
            _Row["exp_inv_auto_id"] = -1;
            _Row["exp_grp_auto_id"] = _GroupAutoID;
            _Row["exp_remark"] = _Product.Remark;
            _Row["exp_date"] = aDate.Value.Date;
            _Row["exp_amount"] = _Product.Amount;
            _Row["exp_pro_auto_id"] = _Product.ProductAutoID;
            long _AutoID = AddExpense(_Row, FlatAutoID, ExpenseType.Normal);
            // On failure the grid is left as it was.
            if (_AutoID <= 0) return;
            _Row["_auto_id"] = _AutoID;
            // A negative amount (a discount) gives a negative balance, which GetCheckedRows orders
            // first as a credit.
            _Row["balance"] = _Product.Amount;
            _Row["acc_name"] = "優惠及收費";
            _Row["is_checked"] = true;
            aExpense.AddRow(_Row);
        }
        #endregion

        #region "Save"
        private List<DataRow> GetCheckedRows()
        {
            // The grid keeps its rows sorted by date, so the oldest charges are paid first; credits
            // (a discount from 優惠及收費) come before them, so they always count.
            return aExpense.GetDataSource().Rows.Cast<DataRow>().Where(_Row => Convert.ToBoolean(_Row["is_checked"]))
                .OrderBy(_Row => Convert.ToDecimal(memdb.main.GetValue(_Row, "balance", 0)) >= 0).ToList();
        }

        private static bool IsFloorPlanRow(DataRow pRow)
        {
            // A missing or null expense_type counts as 1, so only rows marked 2 are floor-plan
            // rows.
            return Convert.ToInt32(memdb.main.GetValue(pRow, "expense_type", 1)) == 2;
        }

        public bool IsValid()
        {
            if (FlatAutoID <= 0)
            {
                // "車牌:" becomes "車牌" in the message.
                Common.ShowMessage(string.Format("請選擇{0}！", aFlatCaption.Text.TrimEnd(':')), MessageType.Error);
                return false;
            }
            List<DataRow> _Rows = GetCheckedRows();
            if (_Rows.Count == 0)
            {
                Common.ShowMessage("請選擇繳付的款項！", MessageType.Error);
                return false;
            }
            decimal _Amount = aAmount.GetValue();
            // The amount must lie in (0, total of ticked rows]. Any excess would have no charge to
            // land on.
            if (_Amount <= 0 || _Amount > aExpense.GetTotalAmount())
            {
                Common.ShowMessage("繳付金額必須大於零及不多於所選款項的總額！", MessageType.Error);
                return false;
            }
            // A contract period is rebuilt from its start date whenever the contract is saved, so
            // only whole periods can be paid.
            decimal _Left = _Amount;
            // Walks the rows in the same order and with the same arithmetic as SaveData. It
            // rejects a floor-plan row the amount would only partly cover. Example: 250 left
            // against a 300 period fails.
            foreach (DataRow _Row in _Rows)
            {
                decimal _Balance = Convert.ToDecimal(memdb.main.GetValue(_Row, "balance", 0));
                // _Left > 0 lets a floor-plan row after the amount is used up pass, since SaveData
                // leaves it unpaid.
                if (_Left > 0 && _Left < _Balance && IsFloorPlanRow(_Row))
                {
                    Common.ShowMessage("租約款項不能部分繳付！", MessageType.Error);
                    return false;
                }
                _Left -= Math.Min(_Left, _Balance);
            }
            return true;
        }

        public bool SaveData(ref long pNewAutoID)
        {
            string _SQL;
            // -1 is the marker for an invoice not yet saved (set by ClearData).
            bool _IsNew = _InvoiceAutoID == -1;
            if (_IsNew)
            {
                // A new invoice takes its code at save time, replacing the one ClearData showed.
                aCode.Text = Common.GetInvoiceCode(_GroupAutoID);
                _SQL = @"INSERT INTO [Invoice]
                               ([inv_bank_auto_id]
                               ,[inv_code]
                               ,[inv_cus_auto_id]
                               ,[inv_flat_auto_id]
                               ,[inv_payamount]
                               ,[inv_paydate]
                               ,[inv_remark]
                               ,[inv_usr_auto_id])
                         VALUES
                               (@1
                               ,@2
                               ,@3
                               ,@4
                               ,@5
                               ,@6
                               ,@7
                               ,@8)";
            }
            else
            {
                _SQL = @"UPDATE [Invoice]
                           SET [inv_bank_auto_id] = @1
                              ,[inv_code] = @2
                              ,[inv_cus_auto_id] = @3
                              ,[inv_flat_auto_id] = @4
                              ,[inv_payamount] = @5
                              ,[inv_paydate] = @6
                              ,[inv_remark] = @7
                              ,[inv_usr_auto_id] = @8
                         WHERE _auto_id = @0";
            }

            DataRowView _Flat = aFlat.SelectedItem as DataRowView;
            // ResultAutoID is read only for an insert, matching _IsNew.
            CommandInfo _Command = new CommandInfo(_SQL, IxraFen.Database.CommandType.Text, _IsNew);
            _Command.AddParameter("@0", DbType.Int64, _InvoiceAutoID);
            _Command.AddParameter("@1", DbType.Int64, Common.GetComboID(aBank, -1));
            _Command.AddParameter("@2", DbType.String, aCode.Text);
            // The customer is the unit's current tenant, or -1 when the unit has none.
            _Command.AddParameter("@3", DbType.Int64, _Flat != null ? memdb.main.GetValue(_Flat.Row, "flat_cus_auto_id", -1) : -1);
            _Command.AddParameter("@4", DbType.Int64, FlatAutoID);
            _Command.AddParameter("@5", DbType.Decimal, aAmount.GetValue());
            _Command.AddParameter("@6", DbType.DateTime, aDate.Value.Date);
            _Command.AddParameter("@7", DbType.String, aRemark.Text);
            _Command.AddParameter("@8", DbType.Int64, Common.LoginUser.ID);
            if (!Common.DBController.Execute(_Command)) return false;

            // An update first unlinks every charge the invoice paid, then relinks the rows ticked
            // now. This order lets unticked rows fall back to unpaid.
            if (_IsNew)
                _InvoiceAutoID = _Command.ResultAutoID;
            else
                ReleaseInvoice(_InvoiceAutoID);

            decimal _Left = aAmount.GetValue();
            foreach (DataRow _Row in GetCheckedRows())
            {
                // Rows left once the amount is used up stay unpaid. Credits sort first, so they
                // are reached while _Left is still above zero; IsValid guarantees a positive
                // amount.
                if (_Left <= 0) break;
                decimal _Balance = Convert.ToDecimal(memdb.main.GetValue(_Row, "balance", 0));
                // Floor-plan rows carry their own id negated (ExpenseGridControl.LoadFloorPlanData).
                long _AutoID = Math.Abs(Convert.ToInt64(_Row["_auto_id"]));
                if (IsFloorPlanRow(_Row))
                {
                    // Floor-plan rows are linked whole and never split. A partial one cannot reach
                    // this point because IsValid rejects it before SaveData runs.
                    Execute("update FloorPlanExpense set flx_inv_auto_id = @1 where _auto_id = @0", _AutoID, _InvoiceAutoID);
                }
                else
                {
                    // Split before linking, so only the paid part ends up on this invoice.
                    // Example: balance 200 with 150 left moves 50 to a new unpaid charge and
                    // leaves 150 here.
                    if (_Left < _Balance) SplitExpense(_AutoID, _Balance - _Left);
                    Execute("update FlatExpense set exp_inv_auto_id = @1 where _auto_id = @0", _AutoID, _InvoiceAutoID);
                }
                // A credit has a negative balance, so Min returns it and _Left grows. Example:
                // amount 400, balances -50, 300, 200. Left goes 450, then 150; the 200 charge gets
                // 150 and splits off 50.
                _Left -= Math.Min(_Left, _Balance);
            }

            pNewAutoID = _InvoiceAutoID;
            return true;
        }

        private static bool Execute(string pSQL, long pAutoID, object pValue)
        {
            CommandInfo _Command = new CommandInfo(pSQL, IxraFen.Database.CommandType.Text, false);
            _Command.AddParameter("@0", DbType.Int64, pAutoID);
            // Amounts go as Decimal, and anything else (ids) as Int64. Callers must pass a decimal
            // for an amount, not a double or int.
            _Command.AddParameter("@1", pValue is decimal ? DbType.Decimal : DbType.Int64, pValue);
            return Common.DBController.Execute(_Command);
        }

        /// <summary>
        /// Takes pRemainder off the charge and books it as a new unpaid charge of the same kind
        /// and date. The remainder is not linked to the rule, so the rule's count stays the same.
        /// </summary>
        private static void SplitExpense(long pAutoID, decimal pRemainder)
        {
            // Lower the original charge first; the copy then takes its fields from the same row
            // with the remainder as amount. Example: 200 with remainder 50 becomes 150, plus a new
            // unpaid 50.
            Execute("update FlatExpense set exp_amount = exp_amount - @1 where _auto_id = @0", pAutoID, pRemainder);
            // The copy is unpaid (-1), has no rule link (-1), and zero deduct and cost. Those
            // values stay with the paid part only.
            Execute(@"INSERT INTO [FlatExpense]
                           ([exp_flat_auto_id]
                           ,[exp_acc_auto_id]
                           ,[exp_inv_auto_id]
                           ,[exp_grp_auto_id]
                           ,[exp_remark]
                           ,[exp_date]
                           ,[exp_amount]
                           ,[exp_deduct]
                           ,[exp_type]
                           ,[exp_enabled]
                           ,[exp_flr_auto_id]
                           ,[exp_cost]
                           ,[exp_description]
                           ,[exp_pro_auto_id])
                     select exp_flat_auto_id, exp_acc_auto_id, -1, exp_grp_auto_id, exp_remark, exp_date, @1, 0
                           , exp_type, exp_enabled, -1, 0, exp_description, exp_pro_auto_id
                     from [FlatExpense] where _auto_id = @0", pAutoID, pRemainder);
        }

        /// <summary>
        /// Every charge paid by the invoice becomes unpaid again.
        /// </summary>
        private static void ReleaseInvoice(long pInvoiceAutoID)
        {
            // -1 in exp_inv_auto_id and flx_inv_auto_id marks a charge as unpaid, the same marker
            // AddExpense and SplitExpense write.
            Common.DBController.ExecuteQuery("update FlatExpense set exp_inv_auto_id = -1 where exp_inv_auto_id = @0", Common.DBController.GetParameter("@0", DbType.Int64, pInvoiceAutoID));
            Common.DBController.ExecuteQuery("update FloorPlanExpense set flx_inv_auto_id = -1 where flx_inv_auto_id = @0", Common.DBController.GetParameter("@0", DbType.Int64, pInvoiceAutoID));
        }
        #endregion

        #region "Expense"
        private static object GetRowValue(DataRow pRow, string pField, object pDefault)
        {
            // Both a missing column and DBNull yield pDefault, so partial rows can be passed in.
            if (!pRow.Table.Columns.Contains(pField) || pRow.IsNull(pField)) return pDefault;
            return pRow[pField];
        }

        /// <summary>
        /// Inserts pRow as an unpaid charge of pType and returns its id, or -1 on failure.
        /// pFlatAutoID -1 keeps the row's own exp_flat_auto_id.
        /// </summary>
        public static long AddExpense(DataRow pRow, long pFlatAutoID, ExpenseType pType)
        {
            string _SQL = @"INSERT INTO [FlatExpense]
                           ([exp_flat_auto_id]
                           ,[exp_acc_auto_id]
                           ,[exp_inv_auto_id]
                           ,[exp_grp_auto_id]
                           ,[exp_remark]
                           ,[exp_date]
                           ,[exp_amount]
                           ,[exp_deduct]
                           ,[exp_type]
                           ,[exp_enabled]
                           ,[exp_flr_auto_id]
                           ,[exp_cost]
                           ,[exp_description]
                           ,[exp_pro_auto_id])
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
                           ,@14)";
            CommandInfo _Command = new CommandInfo(_SQL, IxraFen.Database.CommandType.Text, true);
            // pFlatAutoID -1 keeps the row's own unit. Any other value overrides it.
            _Command.AddParameter("@1", DbType.Int64, pFlatAutoID == -1 ? GetRowValue(pRow, "exp_flat_auto_id", -1) : pFlatAutoID);
            _Command.AddParameter("@2", DbType.Int64, GetRowValue(pRow, "exp_acc_auto_id", -1));
            // New charges are always unpaid and enabled; the row's own exp_inv_auto_id is ignored.
            _Command.AddParameter("@3", DbType.Int64, -1);
            _Command.AddParameter("@4", DbType.Int64, GetRowValue(pRow, "exp_grp_auto_id", -1));
            _Command.AddParameter("@5", DbType.String, GetRowValue(pRow, "exp_remark", ""));
            _Command.AddParameter("@6", DbType.DateTime, GetRowValue(pRow, "exp_date", DateTime.Today));
            _Command.AddParameter("@7", DbType.Decimal, GetRowValue(pRow, "exp_amount", 0));
            _Command.AddParameter("@8", DbType.Decimal, GetRowValue(pRow, "exp_deduct", 0));
            _Command.AddParameter("@9", DbType.Int32, (int)pType);
            _Command.AddParameter("@10", DbType.Int32, 1);
            _Command.AddParameter("@11", DbType.Int64, GetRowValue(pRow, "exp_flr_auto_id", -1));
            _Command.AddParameter("@12", DbType.Decimal, GetRowValue(pRow, "exp_cost", 0));
            _Command.AddParameter("@13", DbType.String, GetRowValue(pRow, "exp_description", ""));
            _Command.AddParameter("@14", DbType.Int64, GetRowValue(pRow, "exp_pro_auto_id", -1));
            if (Common.DBController.Execute(_Command)) return _Command.ResultAutoID;
            return -1;
        }

        /// <summary>
        /// Writes the editable fields of pRow back to charge pAutoID; its payment stays as it is.
        /// </summary>
        public static void UpdateExpense(DataRow pRow, long pAutoID)
        {
            // Payment link, type, enabled flag, rule, deduct and product are left untouched.
            string _SQL = @"UPDATE [FlatExpense]
                           SET [exp_flat_auto_id] = @1
                              ,[exp_acc_auto_id] = @2
                              ,[exp_grp_auto_id] = @3
                              ,[exp_remark] = @4
                              ,[exp_date] = @5
                              ,[exp_amount] = @6
                              ,[exp_cost] = @7
                              ,[exp_description] = @8
                         WHERE _auto_id = @0";
            CommandInfo _Command = new CommandInfo(_SQL, IxraFen.Database.CommandType.Text, false);
            _Command.AddParameter("@0", DbType.Int64, pAutoID);
            _Command.AddParameter("@1", DbType.Int64, GetRowValue(pRow, "exp_flat_auto_id", -1));
            _Command.AddParameter("@2", DbType.Int64, GetRowValue(pRow, "exp_acc_auto_id", -1));
            _Command.AddParameter("@3", DbType.Int64, GetRowValue(pRow, "exp_grp_auto_id", -1));
            _Command.AddParameter("@4", DbType.String, GetRowValue(pRow, "exp_remark", ""));
            _Command.AddParameter("@5", DbType.DateTime, GetRowValue(pRow, "exp_date", DateTime.Today));
            _Command.AddParameter("@6", DbType.Decimal, GetRowValue(pRow, "exp_amount", 0));
            _Command.AddParameter("@7", DbType.Decimal, GetRowValue(pRow, "exp_cost", 0));
            _Command.AddParameter("@8", DbType.String, GetRowValue(pRow, "exp_description", ""));
            Common.DBController.Execute(_Command);
        }
        #endregion

        #region "General Data Form Event"
        /// <summary>
        /// 繳款 dialog. pRow: an Invoice row to change, or null for a new payment; pFlatAutoID
        /// -1 lets the user pick the unit. Returns true when saved.
        /// </summary>
        public static bool ShowEditForm(DataRow pRow, long pGroupAutoID, long pFlatAutoID, EventType pType)
        {
            bool _Result = false;
            InvoiceEdit _Edit = new InvoiceEdit();
            _Edit.Init(pGroupAutoID, pType);
            if (pRow != null) _Edit.LoadData(pRow);
            else _Edit.ClearData(pFlatAutoID);

            using (editform _Form = new editform())
            {
                _Form.ButtonPanelDockStyle = DockStyle.Bottom;
                _Form.Text = Common.GetGroupCaption(pGroupAutoID, pType).Replace("項目", "") + "繳款";
                _Form.AddButton("儲存", "save", Keys.F4, false, (sender, e) =>
                {
                    long _NewAutoID = -1;
                    // IsValid runs first; on failure the dialog stays open with the entries kept.
                    if (_Edit.IsValid() && _Edit.SaveData(ref _NewAutoID))
                        _Form.DialogResult = DialogResult.OK;
                }, null, true);
                _Form.AddButton("優惠及收費", "money", Keys.F5, false, (sender, e) =>
                {
                    _Edit.AddProduct();
                }, null, true);
                _Form.AddButton("關閉", "cancel", Keys.F12, false, (sender, e) =>
                {
                    _Form.Close();
                }, null, true);
                _Form.RefreshButton();
                _Form.AddContent(_Edit, true);
                _Result = _Form.ShowDialog() == DialogResult.OK;
            }
            return _Result;
        }

        /// <summary>
        /// 繳款記錄: the invoices of the group (e.Args is an InvoiceArgs), searched by month,
        /// unit and receipt code.
        /// </summary>
        public static void OnShowListing(object sender, ButtonClickArgs e, EventType pType)
        {
            InvoiceArgs _Args = e.Args as InvoiceArgs;
            if (_Args == null) return;

            InvoiceSearchPanel _Search = new InvoiceSearchPanel();
            _Search.LoadOwner(pType);
            if (pType == EventType.Car) _Search.ShowCarGroup();

            grid _Grid = new grid();
            _Search.OnSearch += (sender2, e2) =>
            {
                _Grid.ReloadData();
            };

            _Grid.ReloadDataRequest += (sender2, e2) =>
            {
                // The search panel filters only when ShowSearch is set; otherwise the list is
                // limited by the args alone.
                _Grid.SetDataTable(new DataView(GetInvoiceTable(_Args, pType, _Args.ShowSearch ? _Search : null)));
            };

            _Grid.ReloadData();
            _Grid.StartAddColumn();
            _Grid.AddColumn("收據編號", "inv_code", 120, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("日期", "inv_paydate", 100, typeof(DateTime), DataGridViewContentAlignment.MiddleLeft, Common.DateFormat);
            _Grid.AddColumn(pType == EventType.Car ? "車牌" : "編號", "flat_code", 100, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("客戶", "cus_name", 150, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("銀行", "lst_name", 100, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("金額", "inv_payamount", 100, typeof(decimal), DataGridViewContentAlignment.MiddleRight, Common.PriceFormat);
            _Grid.AddColumn("備註", "inv_remark", 250, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.EndAddColumn();

            // Permission keys are built from this prefix, e.g. "car-group-5-pay-edit" for type Car
            // and group 5.
            string _Key = pType.ToString().ToLower() + "-group-" + _Args.GroupAutoID.ToString();
            EventHandler<ButtonClickArgs> _OnEdit = (sender2, e2) =>
            {
                DataRow _Row = _Grid.GetDataRow();
                if (_Row != null && ShowEditForm(_Row, _Args.GroupAutoID, Convert.ToInt64(_Row["inv_flat_auto_id"]), pType))
                    _Grid.ReloadData();
            };
            _Grid.DataRowClicked += (sender2, e2) =>
            {
                // A row click opens the editor only for users holding the edit key.
                if (Common.CheckUserKey(_Key + "-pay-edit")) _OnEdit(sender2, null);
            };

            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 1000;
                _ListForm.Height = 600;
                _ListForm.Text = string.IsNullOrEmpty(_Args.Caption) ? Common.GetGroupCaption(_Args.GroupAutoID, pType).Replace("項目", "") + "繳款記錄" : _Args.Caption;

                _ListForm.AddButton("加入", "add", Keys.F2, true, (sender2, e2) =>
                {
                    // _Args.FlatAutoID fixes the unit of a new payment when positive.
                    if (ShowEditForm(null, _Args.GroupAutoID, _Args.FlatAutoID, pType)) _Grid.ReloadData();
                }, null, Common.CheckUserKey(_Key + "-pay-add"));
                _ListForm.AddButton("更改", "edit", Keys.F3, true, _OnEdit, null, Common.CheckUserKey(_Key + "-pay-edit"));
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, (sender2, e2) =>
                {
                    DataRow _Row = _Grid.GetDataRow();
                    if (_Row == null) return;
                    long _AutoID = Convert.ToInt64(_Row["_auto_id"]);
                    // The paid charges become unpaid again before the invoice goes.
                    if (Common.ShowMessage("是否確定刪除此繳款記錄？", MessageType.Question) == DialogResult.OK)
                    {
                        // Release before deleting, or the charges would keep pointing at an
                        // invoice that no longer exists.
                        ReleaseInvoice(_AutoID);
                        Common.DBController.ExecuteQuery("delete from [Invoice] where _auto_id = @0", Common.DBController.GetParameter("@0", DbType.Int64, _AutoID));
                        _Grid.ReloadData();
                    }
                }, null, Common.CheckUserKey(_Key + "-pay-delete"));
                _ListForm.AddButton("列印", "print", Keys.F11, true, (sender2, e2) =>
                {
                    DataRow _Row = _Grid.GetDataRow();
                    if (_Row != null) Report.Receipt.PrintReport(Convert.ToInt64(_Row["_auto_id"]), "收據", "", null, true);
                }, null, Common.CheckUserKey(_Key + "-pay-print"));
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

        /// <summary>
        /// An invoice belongs to the group whose charges it pays; contract periods
        /// (FloorPlanExpense) are paid as rent (PaidRecordType.PaymentOfRent).
        /// </summary>
        public static DataTable GetInvoiceTable(InvoiceArgs pArgs, EventType pType, InvoiceSearchPanel pSearch)
        {
            CommandInfo _CI = new CommandInfo("", IxraFen.Database.CommandType.DataTable);
            List<string> _Where = new List<string>();
            // This condition on Flat drops invoices whose unit is missing or of another type,
            // despite the left join.
            _Where.Add(" Flat.flat_type = @type ");
            _CI.AddParameter("@type", DbType.Int32, (int)pType);
            // An invoice counts for the group if any charge it pays belongs to it. For the rent
            // group, paid contract periods count as well.
            _Where.Add(@" (exists (select _auto_id from FlatExpense where exp_inv_auto_id = Invoice._auto_id and exp_grp_auto_id = @group)
                                        or (@group = @rent and exists (select _auto_id from FloorPlanExpense where flx_inv_auto_id = Invoice._auto_id))) ");
            _CI.AddParameter("@group", DbType.Int64, pArgs.GroupAutoID);
            _CI.AddParameter("@rent", DbType.Int64, (long)PaidRecordType.PaymentOfRent);
            if (pArgs.FlatAutoID > 0) { _Where.Add(" inv_flat_auto_id = @flat "); _CI.AddParameter("@flat", DbType.Int64, pArgs.FlatAutoID); }
            if (pSearch != null)
            {
                _Where.AddRange(pSearch.GetFlatCriteria(pType, _CI));
                if (!string.IsNullOrEmpty(pSearch.ReceiptCode))
                { _Where.Add(" inv_code like @code "); _CI.AddParameter("@code", DbType.String, "%" + pSearch.ReceiptCode + "%"); }
                DateTime _StartDate, _EndDate;
                pSearch.GetDateRange(out _StartDate, out _EndDate);
                // Half-open range: @end itself is excluded.
                _Where.Add(" inv_paydate >= @start and inv_paydate < @end ");
                _CI.AddParameter("@start", DbType.DateTime, _StartDate);
                _CI.AddParameter("@end", DbType.DateTime, _EndDate);
            }

            // _Where always holds at least two conditions, so the where clause is never empty.
            _CI.CommandText = string.Format(@"select Invoice.*, Flat.flat_code, Customer.cus_name, Listings.lst_name
                                        from [Invoice]
                                        left join [Flat] on Flat._auto_id = Invoice.inv_flat_auto_id
                                        left join [Customer] on Customer._auto_id = Invoice.inv_cus_auto_id
                                        left join [Listings] on Listings._auto_id = Invoice.inv_bank_auto_id
                                        where {0}
                                        order by inv_paydate desc, inv_code desc", string.Join(" and ", _Where.ToArray()));
            Common.DBController.Execute(_CI);
            return _CI.ResultDataTable;
        }
        #endregion
    }
}
