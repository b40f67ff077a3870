/*
 * Builds a balance-sheet grid from asset, liability and equity account balances for a date range
 * and owner, flat and event filters. Each row's balance is shown as debit minus credit, and the
 * net of income minus expense is folded into a configured profit-and-loss account row. The
 * constructor runs InitGrid before any LoadData call so that the columns, the kind grouping and
 * the group sums exist when data is bound. OnShowForm reruns LoadData whenever the search panel
 * fires OnSearch. PrintPreview splits the caption that LoadData builds back into title lines.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;
using rental.Report.Account;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Message = IxraFen.General.Message;


namespace rental.Report.Account
{
    public class BalanceSheetReport : GridReport
    {
        /// <summary>
        /// Set by LoadData; PrintPreview takes only its year for the printed report.
        /// </summary>
        private DateTime _StartDate = DateTime.Now.Date;
        private DateTime _EndDate = DateTime.Now.Date;
        private System.ComponentModel.IContainer components = null;

        public BalanceSheetReport()
            : base()
        {
            InitializeComponent();
            InitGrid();
        }

        public void InitGrid()
        {
            GridView vGridView = this.GetGridView();
            // Field names must match the columns of the table LoadData binds, including the
            // computed balance column.
            Common.AddNewColumn(vGridView, "編號", "coa_code", 120, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near, false, false);
            Common.AddNewColumn(vGridView, "名稱", "coa_name", 250, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near, false, false);
            Common.AddNewColumn(vGridView, "其他名稱", "coa_othername", 250, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near, false, false);
            Common.AddNewColumn(vGridView, "類別名稱", "kindname", 100, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near, false, false);
            Common.AddNewColumn(vGridView, "金額", "balance", 150, DevExpress.Utils.FormatType.Numeric, "n2", DevExpress.Utils.HorzAlignment.Far, false, false);

            // Groups rows by kind name but orders the groups by the index column LoadData fills,
            // so they appear as Asset, Liability, Equity rather than in alphabetical order of the
            // names.
            vGridView.Columns["kindname"].FieldNameSortGroup = "index";
            vGridView.Columns["kindname"].Group();

            // Footers stay visible even for collapsed groups, so each kind always shows its sum of
            // balance.
            vGridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            vGridView.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, "balance", vGridView.Columns["balance"], "{0:n2}");
        }

        public void LoadData(string pCaption, DateTime pStartDate, DateTime pEndDate, 
            long pOwnerAutoID, long pFlatAutoID, int pEventType)
        {
            _StartDate = pStartDate;
            _EndDate = pEndDate;
            // Line breaks already in the caption become spaces, then each {r} marker becomes a
            // line break, and the date range is the last line. So a caption with one {r} gives
            // three lines, which PrintPreview relies on.
            this.GridViewCaption = string.Format("{0}\r\n{1} - {2}", 
                pCaption.Replace("\r\n", " ").Replace("{r}", "\r\n"), 
                pStartDate.ToString("yyyy/MM/dd"), 
                pEndDate.ToString("yyyy/MM/dd"));

            string pFilter = string.Format(" where coa_kind = {0} or coa_kind = {1} or coa_kind = {2} ",
                (int)ChartOfAccountKind.Asset, (int)ChartOfAccountKind.Liability, (int)ChartOfAccountKind.Equity);

            DataTable vTable = COA.LoadCOABalance(pStartDate, pEndDate, false, pFilter, pOwnerAutoID, pFlatAutoID, pEventType);

            //新增一個運算欄位：balance
            vTable.Columns.Add("balance", typeof(decimal));
            // An expression column is recomputed from dr and cr, so writing dr or cr back to the
            // profit-and-loss row below updates its balance with no extra step. For example, dr
            // 500 and cr 200 show 300.
            vTable.Columns["balance"].Expression = "(dr - cr)";
            vTable.Columns.Add("index", typeof(int));

            foreach (DataRow vRow in vTable.Rows)
            {
                // Asset, liability and equity get 0, 1 and 2 for group order; any other kind gets
                // 99 and sorts last.
                int vKindIndex = Convert.ToInt32(vRow["coa_kind"]);
                ChartOfAccountKind vKind = (ChartOfAccountKind)vKindIndex;

                if (vKind == ChartOfAccountKind.Asset)
                    vRow["index"] = 0;
                else if (vKind == ChartOfAccountKind.Liability)
                    vRow["index"] = 1;
                else if (vKind == ChartOfAccountKind.Equity)
                    vRow["index"] = 2;
                else
                    vRow["index"] = 99;
            }

            string pFilter2 = string.Format(" where coa_kind = {0} or coa_kind = {1} ",
                (int)ChartOfAccountKind.Income, (int)ChartOfAccountKind.Expense);
            DataTable vTable_2 = COA.LoadCOABalance(pStartDate, pEndDate, false, pFilter2, pOwnerAutoID, pFlatAutoID, pEventType);
            vTable_2.Columns.Add("balance", typeof(decimal));
            // The sign is reversed here so income counts as positive and expense as negative, and
            // their sum is net profit. For example, income with cr 1000 and expense with dr 400
            // sum to 600.
            vTable_2.Columns["balance"].Expression = "cr - dr";
            decimal vTotalProfitAndLoss = 0;

            // Summing over no rows returns DBNull, which leaves the total at 0.
            object vValue = vTable_2.Compute("sum(balance)", "");

            if (vValue != DBNull.Value)
            {
                decimal.TryParse(vValue.ToString(), out vTotalProfitAndLoss);
            }

            // -1 is the default when the setting is missing and means no profit-and-loss account
            // is set.
            long vCOA_PL_AutoID = Common.GetSetting<long>("coa_pl", -1);

            //若有指定損益科目，則在損益科目加入金額
            if (vCOA_PL_AutoID > -1)
            {
                // The profit is added only if the configured id still exists in ChartOfAccount.
                DataTable vTable_3 = Common.DBController.Fill(
                    string.Format("select * from ChartOfAccount where _auto_id = {0}", vCOA_PL_AutoID));

                if (vTable_3.Rows.Count > 0)
                {
                    // Find needs the view sorted on the key it searches. It returns -1 when the
                    // account is not among the loaded rows, and then nothing is added.
                    DataView vDataView = new DataView(vTable);
                    vDataView.Sort = "_auto_id";
                    int vRowIndex = vDataView.Find(vCOA_PL_AutoID);

                    if (vRowIndex >= 0)
                    {
                        COA vCOA_PL = new COA(
                            ChartOfAccountKind.Equity, 
                            Convert.ToDecimal(vDataView[vRowIndex]["dr"]), 
                            Convert.ToDecimal(vDataView[vRowIndex]["cr"]));

                        // Net profit is credited to the account, and both DR and CR are read back
                        // after CalculateBalance, since the row stores both.
                        vCOA_PL.CR += vTotalProfitAndLoss;
                        vCOA_PL.CalculateBalance();

                        vDataView[vRowIndex]["dr"] = vCOA_PL.DR;
                        vDataView[vRowIndex]["cr"] = vCOA_PL.CR;
                    }
                }
            }

            // This order matches the grid grouping: kind index first, then account code within
            // each kind.
            this.MainDataView = new DataView(vTable);
            this.MainDataView.Sort = "index, coa_code";
            this.GetGrid().DataSource = this.MainDataView;
            this.GetGridView().ExpandAllGroups();
        }

        public static void OnShowForm(string pCaption)
        {
            BalanceSheetReport _Grid = new BalanceSheetReport();
            TrialBalanceReportSearch _Search = new TrialBalanceReportSearch();
            // The default period runs from the system start date to one day before its first
            // anniversary.
            DateTime _SystemStartDate = Common.GetSystemStartDate().Date;
            _Search.Date = _SystemStartDate.AddYears(1).AddDays(-1);
            DateTime d1 = _Search.Date;

            _Grid.LoadData(pCaption + _Search.GetFilterTitle("{r}"), _SystemStartDate, d1,
                _Search.GetOwnerAutoID(), _Search.GetFlatAutoID(), (int)_Search.GetEventType());

            // Each search keeps the system start date and takes only the end date and filters from
            // the panel.
            _Search.OnSearch += delegate(object sender, EventArgs e)
            {
                _Grid.LoadData(pCaption + _Search.GetFilterTitle("{r}"), _SystemStartDate, _Search.Date,
                    _Search.GetOwnerAutoID(), _Search.GetFlatAutoID(), (int)_Search.GetEventType());

                _Grid.FocusGrid();
            };

            GridReport.OnShowForm(pCaption, _Grid, _Search, false, true, false);
        }

        public override void PrintPreview(bool pPreview)
        {
            string vYear = this._StartDate.ToString("yyyy");
            // Empty entries are dropped, so blank lines from the caption do not shift the title
            // parts.
            string[] vTitle_Array = this.GridViewCaption.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            if (vTitle_Array.Length >= 3)
            {
                // The first line becomes the title and the next two join as the subtitle; any
                // further lines are not printed.
                BSReport.PrintReport(vTitle_Array[0], vTitle_Array[1] + "\r\n" + vTitle_Array[2], vYear, this.MainDataView, pPreview);
            }
            else if (vTitle_Array.Length >= 2)
            {
                BSReport.PrintReport(vTitle_Array[0], vTitle_Array[1], vYear, this.MainDataView, pPreview);
            }
            else
            {
                BSReport.PrintReport(this.GridViewCaption, "", vYear, this.MainDataView, pPreview);
            }
        }

        public override void ExportExcel(string pSheetName = "", DevExpress.Export.ExportType pType = DevExpress.Export.ExportType.Default)
        {
            // Answering OK to the data-only question exports with the Default type; any other
            // answer uses DataAware.
            if (Common.ShowMessage("是否只匯出資料？", Message.MessageType.Question) == DialogResult.OK)
                base.ExportExcel(pSheetName, DevExpress.Export.ExportType.Default);
            else
                base.ExportExcel(pSheetName, DevExpress.Export.ExportType.DataAware);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        /// <summary>
        /// Disposes resources used by this form.
        /// </summary>
        /// <param name="disposing">true to dispose managed resources, false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            // components exists only once InitializeComponent has run, so it is checked before
            // disposing.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
