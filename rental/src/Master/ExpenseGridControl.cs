/*
 * Shows a flat's charges in a read-only grid where the user ticks which ones to settle. LoadData
 * reads the flat's own expense rows, adds the computed columns is_invoice, is_checked and is_auto,
 * binds them, and then calls LoadFloorPlanData. LoadFloorPlanData merges floor-plan charges into
 * the same table as rows with expense_type 2 and rebinds a date-sorted copy. Ticks start from
 * is_invoice and change through CheckAll or a cell click. Each change raises ItemChanged, so a
 * listener can re-read GetTotalAmount, which sums balance over ticked rows. LoadData must run
 * first, because every other method works on the table it binds.
 */
using rental;
using memdb;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace rental.Master
{
    /// <summary>
    /// 應收租金列表。
    /// </summary>
    public partial class ExpenseGridControl : UserControl
    {
        /// <summary>
        /// Starts with an empty handler, so Invoke never meets a null delegate even when nobody has
        /// subscribed.
        /// </summary>
        public event EventHandler ItemChanged = (sender, e) => { }; //點選單元格改變事件。

        /// <summary>
        /// 建構应收租金表格控制台。
        /// </summary>
        public ExpenseGridControl()
        {
            InitializeComponent();

            // Must come after InitializeComponent, which creates the columns. With auto-generation
            // off, only the designer columns appear, each filled from the field named by its
            // DataPropertyName.
            aGrid.AutoGenerateColumns = false;
            aItemDate.DefaultCellStyle.Format = Common.DateFormat;
            aItemAmount.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            aItemAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            aItemAmount.DefaultCellStyle.Format = Common.PriceFormat;
            aItemApply.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            aItemApply.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            aIsAuto.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            aIsAuto.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            aCost.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            aCost.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            aCost.DefaultCellStyle.Format = Common.PriceFormat;
        }

        /// <summary>
        /// 获得链接本表格的应收租金的空白实例。
        /// </summary>
        /// <returns></returns>
        public static DataRow GetNewRowByEmpty()
        {
            // The condition 1=0 returns no rows, so the query only supplies the column layout of a
            // joined expense row.
            DataTable vExpenseTable = Common.DBController.Fill(string.Format(@"select FlatExpense.*, (exp_amount - exp_deduct) as balance , Account.acc_code, Account.acc_name from [FlatExpense]
                                                                            left join [Account] on Account._auto_id = FlatExpense.exp_acc_auto_id
                                                                            where 1=0
                                                                            order by exp_date
                                                                            "));

            // The returned row is detached and belongs to its own throwaway table, not the grid's.
            // It also lacks the is_checked and expense_type columns. DataRowCollection.Add rejects
            // a row from another table, so rows passed to AddRow should come from GetNewRow
            // instead.
            if (vExpenseTable != null)
                return vExpenseTable.NewRow();

            return null;
        }


        /// <summary>
        /// 根据发票记录载入应收租金实例。
        /// </summary>
        /// <param name="pGroupAutoID"></param>
        /// <param name="pFlatAutoID"></param>
        /// <param name="pInvoiceAutoID"></param>
        public void LoadData(long pGroupAutoID, long pFlatAutoID, long pInvoiceAutoID)
        {
            // Selects enabled expenses of this group and flat that have no invoice yet (-1) or
            // already belong to pInvoiceAutoID. The constant expense_type 1 marks them as the
            // flat's own charges.
            DataTable vExpenseTable = Common.DBController.Fill(string.Format(@"select FlatExpense.*, (exp_amount - exp_deduct) as balance , Account.acc_code, Account.acc_name 
                                                                            , Invoice.inv_code, Flat.flat_code, 1 as expense_type
                                                                            from [FlatExpense]
                                                                            left join [Account] on Account._auto_id = FlatExpense.exp_acc_auto_id
                                                                            left join [Invoice] on Invoice._auto_id = exp_inv_auto_id
                                                                            left join [Flat] on Flat._auto_id = exp_flat_auto_id
                                                                            where exp_enabled=1 and exp_grp_auto_id = {0} and exp_flat_auto_id = {1}
                                                                            and (exp_inv_auto_id = -1 or exp_inv_auto_id = {2})
                                                                            order by exp_date
                                                                            ", pGroupAutoID, pFlatAutoID, pInvoiceAutoID));
            vExpenseTable.Columns.Add("is_invoice", typeof(bool));
            // Evaluated per row. For example, with pInvoiceAutoID 42, a row with exp_inv_auto_id
            // 42 is true and one with -1 is false. UpdateInvoiceChecked copies this flag into
            // is_checked.
            vExpenseTable.Columns["is_invoice"].Expression = string.Format("exp_inv_auto_id = {0}", pInvoiceAutoID);

            vExpenseTable.Columns.Add("is_checked", typeof(bool));
            // The default keeps rows made by NewRow from holding DBNull here.
            // Convert.ToBoolean(DBNull.Value) would throw in GetTotalAmount and in the click
            // handler.
            vExpenseTable.Columns["is_checked"].DefaultValue = false;

            vExpenseTable.Columns.Add("is_auto", typeof(string));
            vExpenseTable.Columns["is_auto"].DefaultValue = "";
            // Shows a star in the narrow first column when the expense is tied to an
            // exp_flr_auto_id record. The value -1 means no link.
            vExpenseTable.Columns["is_auto"].Expression = "iif(exp_flr_auto_id > -1,'*','')";

            // Rows created later through GetNewRow default to 1, so LoadFloorPlanData's purge of
            // expense_type 2 leaves them alone.
            vExpenseTable.Columns["expense_type"].DefaultValue = 1;

            foreach (DataRow vRow in vExpenseTable.Rows)
            {
                // The null check comes first because Convert.ToInt64 throws on DBNull.
                if (!vRow.IsNull("exp_pro_auto_id"))
                {
                    if (Convert.ToInt64(vRow["exp_pro_auto_id"]) > 0)
                    {
                        // Rows with a positive exp_pro_auto_id drop their account code and get a
                        // fixed category label in place of the joined account name.
                        vRow["acc_code"] = "";
                        vRow["acc_name"] = "優惠及收費";
                    }
                }
            }

            aGrid.DataSource = new DataView(vExpenseTable);
            UpdateInvoiceChecked();

            // Runs after binding because LoadFloorPlanData reads and extends the table currently
            // behind the grid.
            LoadFloorPlanData(pFlatAutoID, pInvoiceAutoID, false);
        }

        /// <summary>
        /// 顯示樓款中租客尚未繳款項。
        /// </summary>
        /// <param name="pFlatAutoID"></param>
        /// <param name="pInvoiceAutoID"></param>
        /// <param name="pHidePaidInvoice"></param>
        public void LoadFloorPlanData(long pFlatAutoID, long pInvoiceAutoID, bool pHidePaidInvoice = false)
        {
            aGrid.SuspendLayout();

            long vFlatRentAccount = -1;
            long vFlatManageAccount = -1;
            long vFlatUtilityAccount = -1;
            long vFlatRentDeposit = -1;
            long vFlatManageDeposit = -1;
            long vFlatUtilityDeposit = -1;

            // Each setting holds an Account _auto_id. The three plain accounts pair with
            // flat_paidtype 1, 2 and 3 for rent entries.
            long.TryParse(Common.GetSetting("dialyaccount", "-1"), out vFlatRentAccount);
            long.TryParse(Common.GetSetting("monthaccount", "-1"), out vFlatManageAccount);
            long.TryParse(Common.GetSetting("yearaccount", "-1"), out vFlatUtilityAccount);

            // The deposit counterparts use the same flat_paidtype pairing, applied to deposit
            // entries.
            long.TryParse(Common.GetSetting("dialyaccountdeposit", "-1"), out vFlatRentDeposit);
            long.TryParse(Common.GetSetting("monthaccountdeposit", "-1"), out vFlatManageDeposit);
            long.TryParse(Common.GetSetting("yearaccountdeposit", "-1"), out vFlatUtilityDeposit);

            // The join picks one account per row. For flx_type {1} (passed as 1), it chooses among
            // the three plain accounts by flat_paidtype. For flx_type {2} (passed as 2), it
            // chooses among the deposit accounts. For example, flx_type 1 with flat_paidtype 2
            // joins the monthaccount id.
            string vSql = @"select FloorPlanExpense.*
                                    , Account.acc_code, Account.acc_name, Account.acc_grp_auto_id
                                    , Invoice.inv_code, Flat.flat_code
                                    from [FloorPlanExpense]
                                    left join [Flat] on Flat._auto_id = flx_flat_auto_id
                                    left join [Invoice] on Invoice._auto_id = flx_inv_auto_id
                                    left join [Account] on 
                                    (
                                        (Account._auto_id = {3} and flat_paidtype = {4} and flx_type = {1}) 
                                        or (Account._auto_id = {5} and flat_paidtype = {6} and flx_type = {1}) 
                                        or (Account._auto_id = {7} and flat_paidtype = {8} and flx_type = {1})

                                        or (Account._auto_id = {9} and flat_paidtype = {10} and flx_type = {2}) 
                                        or (Account._auto_id = {11} and flat_paidtype = {12} and flx_type = {2}) 
                                        or (Account._auto_id = {13} and flat_paidtype = {14} and flx_type = {2})
                                    )
                                    where 1=1
                                    {0}
                                    order by flx_datetime
                                    ";

            string vWhere = "";
            vWhere += string.Format(" and (flx_inv_auto_id = -1 or flx_inv_auto_id = {0})", pInvoiceAutoID);
            vWhere += string.Format(" and flx_flat_auto_id = {0}", pFlatAutoID);
            if (pHidePaidInvoice)
            {
                // Combined with the clause above, this keeps only charges with no invoice. Rows
                // already on pInvoiceAutoID drop out.
                vWhere += " and flx_inv_auto_id < 0"; //只顯示未繳費的費用。
            }


            DataTable vExpenseTable = Common.DBController.Fill(string.Format(vSql
                , vWhere
                , 1
                , 2
                , vFlatRentAccount, 1
                , vFlatManageAccount, 2
                , vFlatUtilityAccount, 3
                , vFlatRentDeposit, 1
                , vFlatManageDeposit, 2
                , vFlatUtilityDeposit, 3
                ));

            // Assumes LoadData has already bound a DataView. On a repeat call this is the sorted
            // copy made by the previous run.
            DataTable vDataSource = (aGrid.DataSource as DataView).Table;
            // Removes floor-plan rows from any earlier call, so reloading does not duplicate them.
            // Select returns an array, so removing rows while looping over it is allowed.
            foreach (DataRow vOldRow in vDataSource.Select("expense_type = 2"))
                vDataSource.Rows.Remove(vOldRow);
            foreach (DataRow vRow in vExpenseTable.Rows)
            {
                DataRow vNewRow = vDataSource.NewRow();
                ContractExpenseType type = ContractExpenseType.Rent;
                if (!vRow.IsNull("flx_type"))
                {
                    type = (ContractExpenseType)vRow["flx_type"];
                }

                // For example, floor-plan record 15 becomes -15 and cannot collide with a
                // FlatExpense row whose _auto_id is 15.
                vNewRow["_auto_id"] = Convert.ToInt64(vRow["_auto_id"]) * -1; //数据本身库编号为正值，则这里将其变成负数，以示区分，否则在之后的点击预收款项时用到的_auto_id则会重复。
                switch (type)
                {
                    case ContractExpenseType.Rent:
                        vNewRow["exp_description"] = "[租金]";
                        vNewRow["exp_remark"] = "[租金]";
                        break;
                    case ContractExpenseType.Deposit:
                        vNewRow["exp_description"] = "[按金]";
                        vNewRow["exp_remark"] = "[按金]";
                        break;
                    default:
                        vNewRow["exp_description"] = "[租金]";
                        vNewRow["exp_remark"] = "[租金]";
                        break;
                }
                vNewRow["inv_code"] = vRow["inv_code"];
                vNewRow["flat_code"] = vRow["flat_code"];
                vNewRow["acc_code"] = vRow["acc_code"];
                vNewRow["acc_name"] = vRow["acc_name"];
                vNewRow["exp_flat_auto_id"] = vRow["flx_flat_auto_id"];
                vNewRow["exp_inv_auto_id"] = vRow["flx_inv_auto_id"];
                vNewRow["exp_grp_auto_id"] = vRow["acc_grp_auto_id"];
                vNewRow["exp_date"] = vRow["flx_datetime"];
                vNewRow["exp_amount"] = vRow["flx_price"];
                // Floor-plan charges carry no deduction, so balance equals the price, matching
                // exp_amount - exp_deduct with exp_deduct 0.
                vNewRow["balance"] = vRow["flx_price"];
                vNewRow["exp_deduct"] = 0;
                vNewRow["exp_type"] = 1;
                vNewRow["exp_enabled"] = 1;
                // The value -1 makes is_auto evaluate to blank for these rows.
                vNewRow["exp_flr_auto_id"] = -1;
                vNewRow["exp_cost"] = 0;
                // This tag lets the next call find and purge these rows.
                vNewRow["expense_type"] = 2;
                vNewRow["exp_pro_auto_id"] = -1;
                vDataSource.Rows.Add(vNewRow);
            }

            // Resets every tick, including ones the user changed on flat-expense rows, to the
            // is_invoice state.
            UpdateInvoiceChecked();

            DataView vSortedView = new DataView(vDataSource);
            vSortedView.Sort = "exp_date, flat_code";
            // ToTable copies the rows in date order, then flat_code order. The grid is rebound to
            // that copy, so GetDataSource and later edits work on the copy, not on the table that
            // LoadData filled.
            aGrid.DataSource = new DataView(vSortedView.ToTable());
            // These widths replace the designer widths once the merged data is shown.
            aItemAccountName.Width = 150;
            aItemAccountType.Width = 100;
            aItemAmount.Width = 80;
            aGrid.ResumeLayout();
        }

        /// <summary>
        /// 隱藏 成本控件。
        /// </summary>
        public void HideCostColumn()
        {
            aCost.Visible = false;
            aRemark.Visible = false;
        }

        /// <summary>
        /// 获得这个表格链接的数据源。
        /// </summary>
        /// <returns>应收租金，可作 DataTable 使用。</returns>
        public DataTable GetDataSource()
        {
            // Returns the table behind the view, so the result includes every row, not only the
            // ones the view shows.
            if (aGrid.DataSource != null)
                return (aGrid.DataSource as DataView).Table;

            return null;
        }

        /// <summary>
        /// 添加一条新的资料。  
        /// </summary>
        /// <param name="pRow"></param>
        public void AddRow(DataRow pRow)
        {
            // Does nothing if no data is bound. The row appears through the bound view, and
            // listeners are told, since the total may change.
            if (aGrid.DataSource != null)
            {
                (aGrid.DataSource as DataView).Table.Rows.Add(pRow);
                aGrid.Refresh();
                ItemChanged.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// 获得一个空白的实例。  
        /// </summary>
        /// <returns></returns>
        public DataRow GetNewRow()
        {
            if (aGrid.DataSource != null)
            {
                // The row uses the grid table's schema, including the defaults is_checked false
                // and expense_type 1, and can be passed to AddRow.
                return (aGrid.DataSource as DataView).Table.NewRow();
            }

            return null;
        }

        /// <summary>
        /// 全部打勾。
        /// </summary>
        /// <param name="pChecked"></param>
        public void CheckAll(bool pChecked)
        {
            if (aGrid.DataSource != null)
            {
                // Covers every row the view shows, then raises a single ItemChanged.
                foreach (DataRowView vV in aGrid.DataSource as DataView)
                {
                    vV["is_checked"] = pChecked;
                }
                aGrid.Refresh();
                ItemChanged.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// 跟据源数据的Is Invoice 的栏位，来更新 Is Checked 栏位。
        /// </summary>
        public void UpdateInvoiceChecked()
        {
            if (aGrid.DataSource != null)
            {
                foreach (DataRowView vV in aGrid.DataSource as DataView)
                {
                    // This is the only place that sets ticks from the invoice link. Rows already
                    // on the loaded invoice start ticked, and all others start unticked.
                    vV["is_checked"] = Convert.ToBoolean(vV["is_invoice"]);
                }
                ItemChanged.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// 获得列表中被打勾款项的总金额。
        /// </summary>
        /// <returns></returns>
        public decimal GetTotalAmount()
        {
            decimal vAmout = 0;

            // Requires bound data, because a null DataSource makes the foreach throw.
            foreach (DataRowView vV in aGrid.DataSource as DataView)
            {
                if (Convert.ToBoolean(vV["is_checked"]))
                {
                    decimal vBalance = 0;
                    // A null balance turns into an empty string and fails to parse, so it adds 0.
                    // For example, ticked balances of 300 and 150 plus a null give 450.
                    decimal.TryParse(vV["balance"].ToString(), out vBalance);
                    vAmout += vBalance;
                }
            }

            return vAmout;
        }

        /// <summary>
        /// 單元格的Click事件。
        /// </summary>
        /// <param name="sender">傳入參數</param>
        /// <param name="e">傳入參數</param>
        private void aGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is read-only, so clicking any cell of a row is what flips its tick, not
            // just clicking the checkbox column.
            DataRow vRow = memdb.main.GetDataRow(aGrid);
            if (vRow != null)
            {
                vRow["is_checked"] = !Convert.ToBoolean(vRow["is_checked"]);
                aGrid.Refresh();
                ItemChanged.Invoke(this, new EventArgs());
            }
        }
    }
}
