/*
 * Shows one flat's payment rows in a read-only grid, filtered by account and paid status, with the
 * sum of the visible amounts below it. LoadData queries the rows, wraps them in a new DataView and
 * calls RefreshFilter. RefreshFilter builds a RowFilter from both combos and calls RefreshTotal,
 * so the total follows the current filter. _FlatAutoID keeps the last flat id so RefreshData can
 * reload it. LoadChartOfAccount fills the account combo and is called separately.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using memdb;

namespace rental.Master
{
    public partial class PaymentGridControl : UserControl
    {
        /// <summary>
        /// Stays -1 until LoadData runs, so calling RefreshData before that queries with flat id
        /// -1.
        /// </summary>
        private long _FlatAutoID = -1;
        /// <summary>
        /// True only inside the constructor, so filling the paid-status combo does not trigger
        /// RefreshFilter through its handler.
        /// </summary>
        private bool _Loading = false;

        public PaymentGridControl()
        {
            InitializeComponent();

            _Loading = true;

            aFilterPanel.Location = new Point(0, 0);
            aFilterPanel.Height = aBottomPanel.Height;

            // Columns bind by DataPropertyName below, so extra query columns such as coa_name get
            // no grid column.
            aPayment.AutoGenerateColumns = false;

            aDate.DataPropertyName = "flp_date";
            aCOA.DataPropertyName = "coa_othername";
            aAmount.DataPropertyName = "flp_total";
            aRemark.DataPropertyName = "plot_remark";
            aPaymentCode.DataPropertyName = "plot_code";
            // This column gets no DataPropertyName and is hidden, so it shows nothing.
            aIsHistory.Visible = false;

            aDate.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            aPaymentCode.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            aAmount.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            aRemark.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            aIsHistory.HeaderCell.Style.WrapMode = DataGridViewTriState.False;

            aAmount.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            aAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // "n2" gives two decimals with group separators, for example 1234.5 shows as 1,234.50.
            aAmount.DefaultCellStyle.Format = "n2";

            aDate.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            aDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            aDate.DefaultCellStyle.Format = Common.DateFormat;

            aIsHistory.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            aIsHistory.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            aIsHistory.SortMode = DataGridViewColumnSortMode.NotSortable;

            // RefreshFilter reads -1 as "no paid-status filter"; 0 and 1 select unpaid and paid
            // rows.
            aPaidStatus.AddValue(-1, "全部");
            aPaidStatus.AddValue(0, "未付");
            aPaidStatus.AddValue(1, "已付");
            aPaidStatus.RefreshDataSource();

            _Loading = false;
        }

        public void LoadChartOfAccount()
        {
            // Kind 5 is the same account kind LoadData restricts payments to, so every account
            // offered can match loaded rows.
            DataTable wSource = Common.DBController.Fill(string.Format("select * from ChartOfAccount where coa_kind = {0} order by coa_code", 5));
            wSource.Columns.Add("display", typeof(string));
            // The expression is computed for each row; code 4001 with other name Rent displays as
            // "[4001] Rent".
            wSource.Columns["display"].Expression = "'[' + coa_code + '] ' + coa_othername";

            // The placeholder row goes first with _auto_id -1, which RefreshFilter reads as "all
            // accounts".
            DataRow wRow = wSource.NewRow();
            wRow["_auto_id"] = -1;
            wRow["coa_code"] = "全部";
            wRow["coa_name"] = "全部";
            wRow["coa_othername"] = "全部";
            wSource.Rows.InsertAt(wRow, 0);

            aChartOfAccount.DataSource = wSource;
            aChartOfAccount.DisplayMember = "display";
            aChartOfAccount.ValueMember = "_auto_id";
        }

        public bool FilterVisible
        {
            get { return aFilterPanel.Visible; }
            set { aFilterPanel.Visible = value; }
        }

        public bool CommandVisible
        {
            get { return aAdd.Visible; }
            set { aAdd.Visible = value; aEdit.Visible = value; aDelete.Visible = value; }
        }

        public void RefreshTotal()
        {
            decimal wAmount = 0;
            // Before any LoadData the source is not a DataView and the label shows 0.00.
            DataView wView = aPayment.DataSource as DataView;
            if (wView != null)
            {
                // ToTable copies only rows that pass the current RowFilter, so the sum covers the
                // visible rows only.
                DataTable wSource = wView.ToTable();
                
                object wSum = wSource.Compute("sum(flp_total)", "");

                // When no rows pass the filter, Compute returns DBNull, TryParse fails and sets
                // wAmount to 0.
                decimal.TryParse(wSum.ToString(), out wAmount);
            }

            aTotalAmount.Text = wAmount.ToString("n2");
        }

        public DataTable GetDataTable()
        {
            DataView wView = aPayment.DataSource as DataView;
            if (wView != null)
            {
                // Returns the whole underlying table, including rows hidden by the filter.
                return wView.Table;
            }
            else
            {
                return null;
            }
        }

        public void RefreshData()
        {
            LoadData(_FlatAutoID);
        }

        public void LoadData(long pAutoID)
        {
            _FlatAutoID = pAutoID;
            // Because coa_kind is tested in WHERE, only payments whose joined account exists and
            // has kind 5 are returned. Rows are grouped by payment lot, newest first within each
            // lot.
            DataTable wSource = Common.DBController.Fill(
                    string.Format(@"select FlatPayment.*
                                            , ChartOfAccount.coa_name, ChartOfAccount.coa_othername 
                                            , PaymentLot.plot_code, PaymentLot.plot_remark
                                            from FlatPayment 
                                            left join ChartOfAccount on ChartOfAccount._auto_id = FlatPayment.flp_coa_auto_id
                                            left join PaymentLot on PaymentLot._auto_id = FlatPayment.flp_pay_auto_id
                                            where flp_flat_auto_id = {0}
                                            and coa_kind = {1}
                                            order by flp_pay_auto_id, flp_date desc", pAutoID, 5)
                );

            // A new DataView starts with no RowFilter, so RefreshFilter applies the combo
            // selections to it.
            aPayment.DataSource = new DataView(wSource);

            // The combos keep their selections across loads, so newly loaded rows get the same
            // filter.
            RefreshFilter();
        }

        private void aChartOfAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
            RefreshFilter();
        }

        private void aPaidStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
            RefreshFilter();
        }

        public void RefreshFilter()
        {
            DataView wView = aPayment.DataSource as DataView;
            if (wView != null)
            {
                List<string> wFilter = new List<string>();

                // A -1 result means no account is selected, or the "all" row is, and adds no
                // condition.
                long wAutoID = Common.GetComboID(aChartOfAccount, -1);
                int wPaidStatus = aPaidStatus.GetSelectedValue(-1);
                if (wAutoID > -1) wFilter.Add(string.Format("flp_coa_auto_id = {0}", wAutoID));
                if (wPaidStatus > -1)
                {
                    // A payment lot id of -1 or lower marks unpaid and anything higher marks paid.
                    // For example, account 7 with paid status 1 gives "flp_coa_auto_id = 7 and
                    // flp_pay_auto_id > -1".
                    if (wPaidStatus == 0)
                        wFilter.Add("flp_pay_auto_id <= -1");
                    else if (wPaidStatus == 1)
                        wFilter.Add("flp_pay_auto_id > -1");
                }

                // An empty RowFilter shows every row.
                if (wFilter.Count > 0)
                    wView.RowFilter = string.Join(" and ", wFilter.ToArray());
                else
                    wView.RowFilter = "";

                RefreshTotal();
            }
        }
    }
}
