/*
 * Builds a grid report of flats joined with their floor plan, customer, building, listing, owner
 * and contract type, plus rent-expense counts and sums from FloorPlanExpense. OnShowForm pairs the
 * report with a FlatSummarySearch panel and reloads the report on every search the panel raises.
 * LoadData turns the panel's non-empty filters into an "and"-joined where clause and fills a
 * DataTable. It then adds a computed payment-type caption and four per-flat totals, and binds the
 * result to the grid. The grid columns are set up once in InitGrid, and their field names must
 * match the columns LoadData produces.
 */
namespace rental.Report
{
    using DevExpress.Export;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Views.Grid;
    using rental;
    using rental.Report;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;

    public class FlatSummaryReport : GridReport
    {
        private IContainer components = null;
        private DateTime _EndDate = DateTime.Now.Date;
        private DateTime _StartDate = DateTime.Now.Date;

        /// <summary>
        /// Columns are created once here; later LoadData calls only replace the grid's data source.
        /// </summary>
        public FlatSummaryReport()
        {
            this.InitializeComponent();
            this.InitGrid();
        }

        /// <summary>
        /// paidname, count_paid, count_total, expense_paid and expense_total are not database
        /// columns; LoadData adds them after the query, so renaming either side breaks the binding.
        /// </summary>
        public void InitGrid()
        {
            GridView gridView = base.GetGridView();
            Common.AddNewColumn(gridView, "編號", "flat_code", 100, FormatType.None, "", HorzAlignment.Near, false, false);
            Common.AddNewColumn(gridView, "租約號碼", "flat_contract", 120, FormatType.None, "", HorzAlignment.Near, false, false);
            Common.AddNewColumn(gridView, "日期", "flat_date", 120, FormatType.DateTime, "yyyy/MM/dd", HorzAlignment.Center, false, false);
            Common.AddNewColumn(gridView, "租約開始", "flat_startdate", 120, FormatType.DateTime, "yyyy/MM/dd", HorzAlignment.Center, false, false);
            Common.AddNewColumn(gridView, "租約結束", "flat_enddate", 120, FormatType.DateTime, "yyyy/MM/dd", HorzAlignment.Center, false, false);
            Common.AddNewColumn(gridView, "租金", "flat_rental_size1", 100, FormatType.Numeric, "n0", HorzAlignment.Far, false, false);
            Common.AddNewColumn(gridView, "已交期數", "count_paid", 100, FormatType.Numeric, "n0", HorzAlignment.Far, false, false);
            Common.AddNewColumn(gridView, "總期數", "count_total", 100, FormatType.Numeric, "n0", HorzAlignment.Far, false, false);
            Common.AddNewColumn(gridView, "已交租金", "expense_paid", 100, FormatType.Numeric, "n0", HorzAlignment.Far, false, false);
            Common.AddNewColumn(gridView, "總租金", "expense_total", 100, FormatType.Numeric, "n0", HorzAlignment.Far, false, false);
            Common.AddNewColumn(gridView, "租約", "paidname", 80, FormatType.None, "", HorzAlignment.Center, false, false);
            Common.AddNewColumn(gridView, "類別", "cot_name", 80, FormatType.None, "", HorzAlignment.Near, false, false);
            Common.AddNewColumn(gridView, "租客名稱", "cus_name", 120, FormatType.None, "", HorzAlignment.Near, false, false);
            Common.AddNewColumn(gridView, "租客電話", "cus_tel", 120, FormatType.None, "", HorzAlignment.Near, false, false);
            Common.AddNewColumn(gridView, "租客電郵", "cus_email", 150, FormatType.None, "", HorzAlignment.Near, false, false);
            Common.AddNewColumn(gridView, "智能卡", "flat_ref", 150, FormatType.None, "", HorzAlignment.Near, false, false);
        }

        public void LoadData(string pCaption, string pCode, string pCustomerName, string pTel, string pSmartCard, long pTypeAutoID)
        {
            // Real line breaks in the caption become spaces, then each literal "{r}" becomes a
            // line break, so "A\r\nB{r}C" turns into "A B" and "C" on two lines.
            this.GridViewCaption = string.Format("{0}", pCaption.Replace("\r\n", " ").Replace("{r}", "\r\n"));
            List<string> list = new List<string>();
            // Each non-empty text filter adds a substring match; null or empty inputs add nothing.
            if (!string.IsNullOrEmpty(pCode))
                list.Add(string.Format(" flat_code like '%{0}%' ", Common.ReplaceSqlQuote(pCode)));
            if (!string.IsNullOrEmpty(pCustomerName))
                list.Add(string.Format(" cus_name like '%{0}%' ", Common.ReplaceSqlQuote(pCustomerName)));
            if (!string.IsNullOrEmpty(pTel))
                list.Add(string.Format(" cus_tel like '%{0}%' ", Common.ReplaceSqlQuote(pTel)));
            if (!string.IsNullOrEmpty(pSmartCard))
                list.Add(string.Format(" flat_ref like '%{0}%' ", Common.ReplaceSqlQuote(pSmartCard)));
            // Only positive ids filter by contract type, so the -1 carried by the search panel's
            // first dropdown row, or 0, returns every type.
            if (pTypeAutoID > 0L)
                list.Add(string.Format(" flat_cot_auto_id = {0} ", Common.ReplaceSqlQuote(pTypeAutoID)));
            string strCondition = "";
            // With no filters strCondition stays empty and every flat is listed; with a code and a
            // type the clause reads " where  flat_code like ... and  flat_cot_auto_id = ... ".
            if (list.Count > 0)
            {
                strCondition = " where " + string.Join(" and ", list.ToArray());
            }
            // Left joins keep flats that lack a customer, owner or other linked record; those
            // joined columns come back as DBNull.
            string sql = string.Format(@"select Flat.*
                                                , FloorPlan.flr_caption, FloorPlan.flr_address, FloorPlan.flr_floor, FloorPlan.flr_block
                                                , Building.blg_name, Listings.lst_name
                                                , Customer.cus_name, Customer.cus_othername, Customer.cus_main_contact
                                                , Customer.cus_tel, Customer.cus_email, Customer.cus_address, Customer.cus_remark, Customer.cus_fax
                                                , Owner.own_name, Owner.own_contact, Owner.own_tel
                                                , ContractType.cot_name
                                                from Flat 
                                                left join FloorPlan on FloorPlan._auto_id = Flat.flat_flr_auto_id
                                                left join Customer on Flat.flat_cus_auto_id = Customer._auto_id
                                                left join Building on Flat.flat_blg_auto_id = Building._auto_id
                                                left join Listings on Flat.flat_lst_auto_id = Listings._auto_id
                                                left join Owner on Flat.flat_own_auto_id = Owner._auto_id
                                                left join ContractType on ContractType._auto_id = Flat.flat_cot_auto_id
                                                {0}
                                                order by flat_code
                                                ", strCondition);
            DataTable dataTable = Common.DBController.Fill(sql);
            // Expression column evaluated by the DataTable itself: flat_paidtype 1, 2 and 3 show
            // the daily, monthly and yearly captions, and any other number shows an empty string.
            dataTable.Columns.Add("paidname", typeof(string));
            dataTable.Columns["paidname"].Expression = string.Format(@"iif(flat_paidtype={0},'{1}',
                                                            iif(flat_paidtype={2},'{3}',
                                                            iif(flat_paidtype={4},'{5}','')))", 1, Common.GetPaidTypeCaption(PaidType.Daily), 2, Common.GetPaidTypeCaption(PaidType.Monthly), 3, Common.GetPaidTypeCaption(PaidType.Yearly));

            // These start as DBNull and are filled row by row below; a row whose lookup yields no
            // result keeps DBNull.
            dataTable.Columns.Add("count_total", typeof(decimal));
            dataTable.Columns.Add("count_paid", typeof(decimal));
            dataTable.Columns.Add("expense_total", typeof(decimal));
            dataTable.Columns.Add("expense_paid", typeof(decimal));

            // Two aggregate queries run per flat: one over all its expense rows and one over rows
            // with flx_inv_auto_id > 0, which counts them as paid. For example, 12 rows of 5000
            // with 4 invoiced give count_total 12, expense_total 60000, count_paid 4, expense_paid
            // 20000. isnull turns the sum over no rows into 0.
            foreach (DataRow dr in dataTable.Rows)
            {
                long flat = Convert.ToInt64(dr["_auto_id"]);
                DataTable totalTable = Common.DBController.Fill(string.Format(@"select count(_auto_id) as count_total, isnull(sum(flx_price),0) as expense_total from FloorPlanExpense where flx_flat_auto_id = {0}", flat));
                DataTable paidTable = Common.DBController.Fill(string.Format(@"select count(_auto_id) as count_total, isnull(sum(flx_price),0) as expense_total from FloorPlanExpense where flx_flat_auto_id = {0} and flx_inv_auto_id > 0", flat));
                // An aggregate without group by returns a single row, so this guard only skips a
                // flat when a query returns nothing.
                if (totalTable.Rows.Count > 0 && paidTable.Rows.Count > 0)
                {
                    dr["count_total"] = totalTable.Rows[0]["count_total"];
                    dr["expense_total"] = totalTable.Rows[0]["expense_total"];
                    dr["count_paid"] = paidTable.Rows[0]["count_total"];
                    dr["expense_paid"] = paidTable.Rows[0]["expense_total"];
                }
            }
            // A fresh DataView is built on each load, so the grid shows only the latest query.
            this.MainDataView = new DataView(dataTable);
            base.GetGrid().DataSource = this.MainDataView;
        }

        /// <summary>
        /// Loads once with the panel's initial values so the form opens populated. The handler
        /// captures this grid and caption, and each later search reloads and refocuses it.
        /// GridReport.OnShowForm then hosts both controls.
        /// </summary>
        public static void OnShowForm(string pCaption)
        {
            FlatSummaryReport _Grid = new FlatSummaryReport();
            FlatSummarySearch _Search = new FlatSummarySearch();

            DateTime startDate = Common.GetSystemStartDate().Date;

            _Grid.LoadData(pCaption, _Search.FlatCode, _Search.CustomerName, _Search.Tel, _Search.SmartCard, _Search.TypeAutoID);

            _Search.OnSearch += delegate (object sender, EventArgs e) {
                _Grid.LoadData(pCaption, _Search.FlatCode, _Search.CustomerName, _Search.Tel, _Search.SmartCard, _Search.TypeAutoID);
                _Grid.FocusGrid();
            };
            GridReport.OnShowForm(pCaption, _Grid, _Search, false, false, false);
        }

        public override void PrintPreview(bool pPreview)
        {
        }

        /// <summary>
        /// Whatever export type is passed in, the data-aware export is used.
        /// </summary>
        public override void ExportExcel(string pSheetName = "", ExportType pType = ExportType.Default)
        {
            base.ExportExcel(pSheetName, DevExpress.Export.ExportType.DataAware);
        }



        /// <summary>
        /// Releases the designer container before the base report disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
