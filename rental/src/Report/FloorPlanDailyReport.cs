/*
 * Builds a grid report of closed play logs in a date range: one row per log, with customer
 * details, minutes per price grid, money amounts per category and their total. The constructor
 * fixes the grid columns first, reading price grids from the database to add one minutes column
 * each. LoadData then runs a summary query, adds a computed total, and fills each log's minute
 * columns through a second query per row. OnShowForm wires a search panel to LoadData, so every
 * search rebuilds the whole data view.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;

namespace rental.Report
{
    public class FloorPlanDailyReport : GridReport
    {
        private DateTime _StartDate = DateTime.Now.Date;
        private DateTime _EndDate = DateTime.Now.Date;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs before InitGrid so the component container exists before
        /// columns are added. InitGrid queries the database, so a connection is needed here.
        /// </summary>
        public FloorPlanDailyReport()
        {
            InitializeComponent();
            InitGrid();
        }

        /// <summary>
        /// Column field names must match the names LoadData produces. The price-grid columns use
        /// "time_" plus the row id, which is the same key LoadData builds from ptime_prg_auto_id.
        /// </summary>
        public void InitGrid()
        {
            var _Column = GetGridView();
            Common.AddNewColumn(_Column, "日期", "plog_date", 120, DevExpress.Utils.FormatType.DateTime, "yyyy/MM/dd", DevExpress.Utils.HorzAlignment.Center, false, false);
            Common.AddNewColumn(_Column, "編號", "plog_number", 60, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Center, false, false);
            Common.AddNewColumn(_Column, "客名", "cus_name", 100, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near, false, false);
            Common.AddNewColumn(_Column, "特徵", "cus_code", 100, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near, false, false);
            Common.AddNewColumn(_Column, "類別", "lst_name", 100, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near, false, false);
            #region 時數
            {
                // Adds one numeric column per PlayPriceGrid row, in prg_index then prg_name order.
                // A grid added after the report is built gets no column until a new report is
                // created.
                DataTable DT = Common.DBController.Fill("select * from PlayPriceGrid order by prg_index, prg_name");
                foreach (DataRow DR in DT.Rows)
                {
                    var _auto_id = Convert.ToInt64(DR["_auto_id"]);
                    var prg_name = DR["prg_name"].ToString();
                    Common.AddNewColumn(_Column, prg_name, "time_" + _auto_id.ToString(), 100, DevExpress.Utils.FormatType.Numeric, "n0", DevExpress.Utils.HorzAlignment.Far, false, false);
                }
            }
            #endregion
            Common.AddNewColumn(_Column, "利是", "amount_bonus", 100, DevExpress.Utils.FormatType.Numeric, "n2", DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(_Column, "車資", "amount_carfee", 100, DevExpress.Utils.FormatType.Numeric, "n2", DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(_Column, "消費額", "amount_item", 100, DevExpress.Utils.FormatType.Numeric, "n2", DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(_Column, "購物", "amount_product", 100, DevExpress.Utils.FormatType.Numeric, "n2", DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(_Column, "調整", "amount_adjustment", 100, DevExpress.Utils.FormatType.Numeric, "n2", DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(_Column, "扣數", "amount_rounding", 100, DevExpress.Utils.FormatType.Numeric, "n2", DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(_Column, "公司回扣", "amount_cust_percent", 100, DevExpress.Utils.FormatType.Numeric, "n2", DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(_Column, "補回", "amount_pay_back", 100, DevExpress.Utils.FormatType.Numeric, "n2", DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(_Column, "120 回扣", "amount_return", 100, DevExpress.Utils.FormatType.Numeric, "n2", DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(_Column, "總數", "total_amount", 100, DevExpress.Utils.FormatType.Numeric, "n2", DevExpress.Utils.HorzAlignment.Far, false, false);
        }

        #region LoadData
        /// <summary>
        /// pCustomerType of 0 or less leaves out the customer filter, so every customer type is
        /// listed. pHideZero hides rows whose computed total is zero.
        /// </summary>
        public void LoadData(string pCaption, DateTime pStartDate, DateTime pEndDate, long pCustomerType, bool pHideZero)
        {
            string CustomerCondition = "";
            _StartDate = pStartDate;
            _EndDate = pEndDate;

            if (pCustomerType > 0)
                CustomerCondition = string.Format(" and Customer.cus_type = {0} ", pCustomerType);

            // In the caption, line breaks already in pCaption become spaces and each "{r}" becomes
            // a line break. The date range goes on its own line below. For example,
            // "Floor\r\nPlan{r}Daily" is shown as "Floor Plan", then "Daily", then "start - end".
            this.GridViewCaption = string.Format("{0}\r\n{1} - {2}", pCaption.Replace("\r\n", " ").Replace("{r}", "\r\n"),
                                                 pStartDate.ToString("yyyy/MM/dd"), pEndDate.ToString("yyyy/MM/dd"));

            // Each amount column is a correlated subquery over the log's PlayLogTran rows, summing
            // price times quantity. isnull makes a log with no matching rows show 0.
            // amount_product takes every row with a positive product id. The other amount columns
            // each match one fixed negative id passed as format arguments {2} to {8}, in the order
            // given below. Only logs with plog_closed = 1 are included.
            string SQL = string.Format(@"select PlayLog._auto_id, PlayLog.plog_number, PlayLog.plog_date
                                            , Customer.cus_code, Customer.cus_name
                                            , (select isnull(sum(PlayLogTime.ptime_amount),0) from PlayLogTime where PlayLogTime.ptime_plog_auto_id = PlayLog._auto_id ) as amount_bonus

                                            , (select isnull(sum(PlayLogTran.ptran_price * PlayLogTran.ptran_qty),0) from PlayLogTran where PlayLogTran.ptran_plog_auto_id = PlayLog._auto_id and PlayLogTran.ptran_prod_auto_id > 0) as amount_product
                                            , (select isnull(sum(PlayLogTran.ptran_price * PlayLogTran.ptran_qty),0) from PlayLogTran where PlayLogTran.ptran_plog_auto_id = PlayLog._auto_id and PlayLogTran.ptran_prod_auto_id = {2}) as amount_item
                                            , (select isnull(sum(PlayLogTran.ptran_price * PlayLogTran.ptran_qty),0) from PlayLogTran where PlayLogTran.ptran_plog_auto_id = PlayLog._auto_id and PlayLogTran.ptran_prod_auto_id = {3}) as amount_carfee
                                            , (select isnull(sum(PlayLogTran.ptran_price * PlayLogTran.ptran_qty),0) from PlayLogTran where PlayLogTran.ptran_plog_auto_id = PlayLog._auto_id and PlayLogTran.ptran_prod_auto_id = {4}) as amount_adjustment
                                            , (select isnull(sum(PlayLogTran.ptran_price * PlayLogTran.ptran_qty),0) from PlayLogTran where PlayLogTran.ptran_plog_auto_id = PlayLog._auto_id and PlayLogTran.ptran_prod_auto_id = {5}) as amount_rounding
                                            , (select isnull(sum(PlayLogTran.ptran_price * PlayLogTran.ptran_qty),0) from PlayLogTran where PlayLogTran.ptran_plog_auto_id = PlayLog._auto_id and PlayLogTran.ptran_prod_auto_id = {6}) as amount_cust_percent
                                            , (select isnull(sum(PlayLogTran.ptran_price * PlayLogTran.ptran_qty),0) from PlayLogTran where PlayLogTran.ptran_plog_auto_id = PlayLog._auto_id and PlayLogTran.ptran_prod_auto_id = {7}) as amount_pay_back
                                            , (select isnull(sum(PlayLogTran.ptran_price * PlayLogTran.ptran_qty),0) from PlayLogTran where PlayLogTran.ptran_plog_auto_id = PlayLog._auto_id and PlayLogTran.ptran_prod_auto_id = {8}) as amount_return

                                            , Listings.lst_name
                                            from PlayLog 
                                            inner join Customer on Customer._auto_id = PlayLog.plog_cus_auto_id
                                            left join Listings on Listings._auto_id = Customer.cus_type
                                            where PlayLog.plog_date >= '{0}' and PlayLog.plog_date <= '{1}'
                                                  and PlayLog.plog_closed=1

                                            {9}
                                            ", pStartDate.ToString("yyyy/MM/dd"), pEndDate.ToString("yyyy/MM/dd"),
                                                                                -1, -2
                                                                           , -3, -4, -199, -90, -99
                                                                           , CustomerCondition
                                                );
            DataTable DT = Common.DBController.Fill(SQL);
            // total_amount is an ADO.NET expression column, so it is computed from the other
            // columns and not stored. For example, bonus 100, carfee 20, item 50 and all other
            // amounts 0 give 170.
            DT.Columns.Add("total_amount", typeof(decimal), "amount_bonus + amount_carfee + amount_item + amount_product + amount_adjustment + amount_rounding + amount_cust_percent + amount_pay_back + amount_return");
            // For each log, a second query totals minutes per price grid. Periods with no end time
            // and rows with a price grid id of 0 or less are skipped. For example, two periods of
            // 30 and 45 minutes on grid 5 put 75 into time_5.
            foreach (DataRow DR in DT.Rows)
            {
                long _auto_id = Convert.ToInt64(DR["_auto_id"]);
                var SQLTimeString = string.Format(@"select PlayLogTime.ptime_prg_auto_id, PlayPriceGrid.prg_name, sum(DATEDIFF(minute, PlayLogTime.ptime_starttime, PlayLogTime.ptime_endtime)) as total_minute
                                                from PlayLogTime 
                                                left join PlayPriceGrid on PlayPriceGrid._auto_id = PlayLogTime.ptime_prg_auto_id
                                                where PlayLogTime.ptime_plog_auto_id = {0} 
                                                        and not PlayLogTime.ptime_endtime is null
                                                        and PlayLogTime.ptime_prg_auto_id > 0
                                                group by PlayLogTime.ptime_prg_auto_id, PlayPriceGrid.prg_name
                                                ", _auto_id);
                var DTTimeString = Common.DBController.Fill(SQLTimeString);
                foreach (DataRow DRTime in DTTimeString.Rows)
                {
                    var fieldName = "time_" + Convert.ToInt64(DRTime["ptime_prg_auto_id"]).ToString();
                    var minCount = Convert.ToDecimal(DRTime["total_minute"]);
                    // A time column is added to the table only when some log has minutes for that
                    // grid. Grid columns with no matching field show nothing.
                    if (DT.Columns.Contains(fieldName) == false)
                    { DT.Columns.Add(fieldName, typeof(decimal)); }
                    DR[fieldName] = minCount;
                }
            }
            this.MainDataView = new DataView(DT);
            // Clearing Sort leaves rows in the order the query returned them.
            this.MainDataView.Sort = "";
            // The filter tests only the net total. A log with 50 in one column and -50 in another
            // is hidden even though both amounts are nonzero.
            if (pHideZero)
                this.MainDataView.RowFilter = " total_amount <> 0 ";
            GetGrid().DataSource = this.MainDataView;
            this.GetGridView().ExpandAllGroups();
        }
        #endregion

        #region OnShowForm
        /// <summary>
        /// Both dates default to the date of the database server clock, not the local clock.
        /// Supplied dates are cut to midnight. The data is loaded once before the form is shown, so
        /// the first view matches the search panel's starting values.
        /// </summary>
        public static void OnShowForm(string pCaption, DateTime? pStartDate = null, DateTime? pEndDate = null)
        {
            FloorPlanDailyReport _Grid = new FloorPlanDailyReport();
            FloorPlanDailyReportSearch _Search = new FloorPlanDailyReportSearch();
            DateTime now = Common.DBController.GetSystemDateTime();
            _Search.StartDate = now.Date;
            _Search.EndDate = now.Date;
            if (pStartDate.HasValue) _Search.StartDate = pStartDate.Value.Date;
            if (pEndDate.HasValue) _Search.EndDate = pEndDate.Value.Date;

            _Grid.LoadData(pCaption, _Search.StartDate, _Search.EndDate, _Search.CustomerType, _Search.HideZero);
            // Each search reloads with the panel's current values and then moves focus back to the
            // grid.
            _Search.OnSearch += delegate(object sender, EventArgs e)
            {
                _Grid.LoadData(pCaption, _Search.StartDate, _Search.EndDate, _Search.CustomerType, _Search.HideZero);
                _Grid.FocusGrid();
            };

            GridReport.OnShowForm(
                pCaption,
                _Grid,
                _Search, false, false, false
            );
        }
        #endregion

        /// <summary>
        /// Choosing OK in the question dialog exports with the Default type. Any other answer uses
        /// DataAware. The pType argument is ignored.
        /// </summary>
        public override void ExportExcel(string pSheetName = "", DevExpress.Export.ExportType pType = DevExpress.Export.ExportType.Default)
        {
            if (Common.ShowMessage("是否只匯出資料？", IxraFen.General.Message.MessageType.Question) == DialogResult.OK)
                base.ExportExcel(pSheetName, DevExpress.Export.ExportType.Default);
            else
                base.ExportExcel(pSheetName, DevExpress.Export.ExportType.DataAware);
        }

        /// <summary>
        /// The component container is disposed only on an explicit dispose, before the base class
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases and sets font-based scaling.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
