/*
 * Lists each enabled flat of one event type in a grid, with its mortgage, owner name and bank
 * listing name, plus mortgage figures worked out per flat. LoadData runs one query and adds the
 * extra columns. It declares the grid columns, then walks each row: it sums that flat's summary
 * rows from a single Mortgage helper, takes its last date and formats the tenancy period. It ends
 * by binding a DataView held in MainDataView. OnShowForm loads the data once for flats; its search
 * control only changes that DataView's RowFilter by flat code and never queries again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using memdb;
using GemBox.Spreadsheet;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;

namespace rental.Report.Account
{
    /// <summary>
    /// MortgageDetailReport 的摘要描述。
    /// </summary>
    public class MortgageDetailReport : GridReport
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MortgageDetailReport()
        {
            //
            // Windows Form 設計工具支援所需的
            //
            InitializeComponent();
        }

        public void LoadData(EventType pType)
        {
            // Left joins keep flats that have no FlatMortgage row, and their mortgage, bank and
            // owner fields come back null. Flat.* supplies _auto_id, flat_code, flat_startdate,
            // flat_enddate and flat_rental_size1, which the loop and the grid read by name. The
            // event type is written into the SQL as its integer value.
            string aSQLCommand = string.Format(@"select Flat.*, [mor_flat_auto_id]
                              ,[mor_bank_auto_id]
                              ,[mor_load]
                              ,[mor_account]
                              ,[mor_price]
                              ,[mor_period]
                              ,[mor_enddate]
                              ,[mor_interest]
                              ,[mor_rate]
                              ,[mor_land]
                              ,[mor_fee]
                              ,[mor_insur_price]
                              ,[mor_insur_fire]
                              ,[mor_insur_no]
                              ,[mor_insur_policy]
                              ,[mor_insur_enddate]
                              ,[mor_remark]
                              ,[mor_loan]
                            ,[mor_fire_price]
                            ,[mor_fire_no]
                            ,[mor_fire_policy]
                            ,[mor_fire_enddate]
                              , Owner.own_name
                              , Listings.lst_name
                            from Flat
                            left join FlatMortgage on FlatMortgage.mor_flat_auto_id = Flat._auto_id
                            left join Owner on Owner._auto_id = Flat.flat_own_auto_id
                            left join Listings on Listings._auto_id = FlatMortgage.mor_bank_auto_id
                            where Flat.flat_enabled=1 and Flat.flat_type = {0} 
                            order by flat_code", (int)pType);

            DataTable aSource = Common.DBController.Fill(aSQLCommand);

            // Added without a type, rentdate and mortgageperiod are string columns that hold
            // formatted text; the others are typed so the grid can format dates and numbers.
            aSource.Columns.Add("rentdate");
            aSource.Columns.Add("mortgageperiod");
            aSource.Columns.Add("mortgageenddate", typeof(DateTime));
            aSource.Columns.Add("mortgagebalance", typeof(decimal));
            aSource.Columns.Add("mortgagecapital", typeof(decimal));
            aSource.Columns.Add("mortgageinterest", typeof(decimal));
            aSource.Columns.Add("mortgagepaid", typeof(decimal));
            aSource.Columns.Add("mortgageyear", typeof(decimal));

            // A computed column that the DataTable evaluates from the two columns filled in the
            // loop, so it is never assigned directly; a row with capital 1000 and interest 200
            // shows 1200, and it stays null while either part is null.
            aSource.Columns["mortgagebalance"].Expression = "mortgagecapital + mortgageinterest";

            GridView aView = GetGridView();

            // Owner, flat and bank are fixed to the left so they stay visible while the many wide
            // columns scroll horizontally.
            Common.AddNewColumn(aView, "業主", "own_name", 100, FormatType.None, "", HorzAlignment.Near).Fixed = FixedStyle.Left;
            Common.AddNewColumn(aView, "物業", "flat_code", 100, FormatType.None, "", HorzAlignment.Near).Fixed = FixedStyle.Left;
            Common.AddNewColumn(aView, "按揭銀行", "lst_name", 80, FormatType.None, "", HorzAlignment.Near).Fixed = FixedStyle.Left;
            Common.AddNewColumn(aView, "Load#", "mor_load", 120, FormatType.None, "", HorzAlignment.Near);
            Common.AddNewColumn(aView, "Load 入數戶口", "mor_account", 150, FormatType.None, "", HorzAlignment.Near);
            Common.AddNewColumn(aView, "買入價", "mor_loan", 180, FormatType.Numeric, "n2", HorzAlignment.Far);
            Common.AddNewColumn(aView, "期數", "mortgageperiod", 150, FormatType.None, "", HorzAlignment.Center);
            Common.AddNewColumn(aView, "按揭至", "mortgageenddate", 100, FormatType.DateTime, "yyyy/MM/dd", HorzAlignment.Near);
            Common.AddNewColumn(aView, "按揭餘數", "mortgagebalance", 150, FormatType.Numeric, "n2", HorzAlignment.Far);
            Common.AddNewColumn(aView, "供款本金", "mortgagecapital", 150, FormatType.Numeric, "n2", HorzAlignment.Far);
            Common.AddNewColumn(aView, "利息", "mortgageinterest", 150, FormatType.Numeric, "n2", HorzAlignment.Far);
            Common.AddNewColumn(aView, "供款總數", "mortgagepaid", 150, FormatType.Numeric, "n2", HorzAlignment.Far);
            Common.AddNewColumn(aView, "餘下期數(年)", "mortgageyear", 150, FormatType.Numeric, "n2", HorzAlignment.Far, true);
            Common.AddNewColumn(aView, "利率", "mor_interest", 80, FormatType.Numeric, "n2", HorzAlignment.Far, true);
            Common.AddNewColumn(aView, "租金", "flat_rental_size1", 100, FormatType.Numeric, "n2", HorzAlignment.Far, false);
            Common.AddNewColumn(aView, "租約", "rentdate", 200, FormatType.None, "", HorzAlignment.Center);
            Common.AddNewColumn(aView, "差餉", "mor_rate", 120, FormatType.Numeric, "n2", HorzAlignment.Far);
            Common.AddNewColumn(aView, "地租", "mor_land", 120, FormatType.Numeric, "n2", HorzAlignment.Far);
            Common.AddNewColumn(aView, "管理費", "mor_fee", 120, FormatType.Numeric, "n2", HorzAlignment.Far);
            Common.AddNewColumn(aView, "第三者保險", "mor_insur_price", 120, FormatType.Numeric, "n2", HorzAlignment.Far);
            Common.AddNewColumn(aView, "Co.", "mor_insur_no", 100, FormatType.None, "", HorzAlignment.Near);
            Common.AddNewColumn(aView, "Policy No.", "mor_insur_policy", 150, FormatType.None, "", HorzAlignment.Near);
            Common.AddNewColumn(aView, "到期日", "mor_insur_enddate", 120, FormatType.DateTime, "yyyy/MM/dd", HorzAlignment.Near);
            Common.AddNewColumn(aView, "火險", "mor_fire_price", 120, FormatType.Numeric, "n2", HorzAlignment.Far);
            Common.AddNewColumn(aView, "Co. (火險)", "mor_fire_no", 100, FormatType.None, "", HorzAlignment.Near);
            Common.AddNewColumn(aView, "Policy No. (火險)", "mor_fire_policy", 150, FormatType.None, "", HorzAlignment.Near);
            Common.AddNewColumn(aView, "到期日 (火險)", "mor_fire_enddate", 120, FormatType.DateTime, "yyyy/MM/dd", HorzAlignment.Near);
            
            // One Mortgage instance is prepared with LoadCOAAutoID before the loop and reused for
            // every flat's summary and last-date lookups.
            Mortgage aMortgage = new Mortgage();
            aMortgage.LoadCOAAutoID();

            // The reference date comes from the database's system time with the time part dropped,
            // not from the local clock.
            DateTime now = Common.DBController.GetSystemDateTime().Date;

            foreach (DataRow aDataRow in aSource.Rows)
            {
                // This is Flat._auto_id, the only _auto_id in the result set because the joined
                // tables add only named columns; Flat is not outer-joined, so it is never null.
                long aMortgageAutoID = Convert.ToInt64(aDataRow["_auto_id"]);
                
                DataTable aSummary = aMortgage.GetMortgageSummary(aMortgageAutoID, null, null);

                // Accumulators are reset for each flat so totals never carry over between rows.
                decimal aPaid = 0, aCapital = 0, aInterest = 0, aRemainInt = 0, aCount = 0, aRemainCount = 0;

                DateTime aLastClose = now;

                DataRow aLastOne;

                // Summary rows are split by sumtype. A 0 adds to capital, interest and count, and
                // a 1 adds to paid amount, remaining interest and remaining count. Any other
                // sumtype is ignored. A null total in a counted row makes Convert.ToDecimal throw.
                foreach (DataRow aSumRow in aSummary.Rows)
                {
                    if (Convert.ToInt32(aSumRow["sumtype"]) == 0)
                    {
                        aCapital += Convert.ToDecimal(aSumRow["totalamount"]);
                        aInterest += Convert.ToDecimal(aSumRow["totalinterest"]);
                        aCount += Convert.ToDecimal(aSumRow["totalcount"]);
                    }else if (Convert.ToInt32(aSumRow["sumtype"]) == 1)
                    {
                        aPaid += Convert.ToDecimal(aSumRow["totalamount"]);
                        aRemainInt += Convert.ToDecimal(aSumRow["totalinterest"]);
                        aRemainCount += Convert.ToDecimal(aSumRow["totalcount"]);
                    }
                }

                // The paid total combines amount and interest of the sumtype 1 rows: amounts of
                // 5000 and interest of 800 give 5800.
                aDataRow["mortgagepaid"] = aPaid + aRemainInt;
                aDataRow["mortgagecapital"] = aCapital;
                aDataRow["mortgageinterest"] = aInterest;

                // The sumtype 0 count is turned into years by decimal division: 30 gives 2.5.
                aDataRow["mortgageyear"] = aCount / 12;
                // Shown as the sumtype 0 count over the combined count: 30 and 210 give "30 /
                // 240", and a flat with no summary rows shows "0 / 0".
                aDataRow["mortgageperiod"] = string.Format("{0} / {1}", aCount, aRemainCount + aCount);

                // When no last date comes back, mortgageenddate stays null and the grid cell is
                // blank.
                aLastOne = aMortgage.GetMortgageLastDate(aMortgageAutoID, Mortgage.MortgageDateType.LastDate);
                if (aLastOne != null)
                {
                    aDataRow["mortgageenddate"] = aLastOne["flp_date"];
                }

                // The tenancy range is written only when both dates exist, as start and end in
                // yyyy/MM/dd joined by " - "; otherwise rentdate stays null.
                if (!aDataRow.IsNull("flat_startdate") && !aDataRow.IsNull("flat_enddate"))
                {
                    aDataRow["rentdate"] = string.Format("{0} - {1}", Convert.ToDateTime(aDataRow["flat_startdate"]).ToString("yyyy/MM/dd"), Convert.ToDateTime(aDataRow["flat_enddate"]).ToString("yyyy/MM/dd"));
                }
            }

            // MainDataView is kept so the search handler can filter these same rows without
            // reloading.
            MainDataView = new DataView(aSource);
            GetGrid().DataSource = MainDataView;
        }

        static public void OnShowForm(string pCaption)
        {
            MortgageDetailReport aGrid = new MortgageDetailReport();
            MortgageDetailReportSearch aSearch = new MortgageDetailReportSearch();

            // Data is loaded once, for flats only, before the form shows; later searches only
            // filter it.
            aGrid.LoadData(EventType.Flat);

            aSearch.OnSearch += delegate(object sender, EventArgs e)
            {
                if (aGrid.MainDataView != null)
                {
                    // An empty code clears the filter; otherwise flat_code must contain the text
                    // anywhere. Single quotes are stripped so the text cannot end the string
                    // literal in the filter expression, so "A'1" filters as "A1".
                    if (string.IsNullOrEmpty(aSearch.Code)) aGrid.MainDataView.RowFilter = "";
                    else aGrid.MainDataView.RowFilter = string.Format("flat_code like '%{0}%'", aSearch.Code.Replace("'", ""));
                }
                // Focus returns to the grid after every search, even when no data view exists yet.
                aGrid.FocusGrid();
            };

            GridReport.OnShowForm(pCaption, aGrid, aSearch, true, false, false);
        }

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">true 表示應處置受控資源和非受控資源，false 則僅處置非受控資源。</param>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on explicit disposal; the base class then
            // releases the rest.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region 元件設計工具產生的程式碼
        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            // 
            // MortgageDetailReport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
