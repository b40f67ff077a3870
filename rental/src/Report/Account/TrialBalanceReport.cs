/*
 * Shows chart-of-accounts balances with debit and credit columns over a date range, optionally
 * narrowed by owner, flat and event type. The constructor defines the grid columns once. LoadData
 * builds a multi-line caption, fetches balances through COA.LoadCOABalance and rebinds the grid.
 * OnShowForm loads once from the search control's defaults and reloads on every search, always
 * starting at the system start date. PrintPreview splits that caption back into lines for
 * TBReport.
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
    /// TrialBalanceReport 的摘要描述。
    /// </summary>
    public class TrialBalanceReport : GridReport
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TrialBalanceReport()
        {
            //
            // Windows Form 設計工具支援所需的
            //
            InitializeComponent();

            // Columns are added once here, so each LoadData call only swaps the data source.
            InitGrid();
        }

        public void InitGrid()
        {
            GridView aView = GetGridView();

            Common.AddNewColumn(aView, "編號", "coa_code", 120, FormatType.None, "", HorzAlignment.Near);
            Common.AddNewColumn(aView, "名稱", "coa_name", 200, FormatType.None, "", HorzAlignment.Near);
            Common.AddNewColumn(aView, "其他名稱", "coa_othername", 200, FormatType.None, "", HorzAlignment.Near);
            Common.AddNewColumn(aView, "類別名稱", "kindname", 100, FormatType.None, "", HorzAlignment.Near);
            Common.AddNewColumn(aView, "借項 (DR)", "dr", 150, FormatType.Numeric, "n2", HorzAlignment.Far);
            Common.AddNewColumn(aView, "貸項 (CR)", "cr", 150, FormatType.Numeric, "n2", HorzAlignment.Far);
        }

        public void LoadData(string pCaption, DateTime pStartDate, DateTime pEndDate, long pOwnerAutoID, long pFlatAutoID, int pEventType)
        {
            _StartDate = pStartDate;
            _EndDate = pEndDate;

            // Line breaks already in pCaption become spaces, then each {r} marker becomes a line
            // break, and the date range is added as the last line. So "Trial Balance" with filter
            // title "{r}Owner - F1" yields three lines: title, filter, range.
            GridViewCaption = string.Format("{0}\r\n{1} - {2}", pCaption.Replace("\r\n", " ").Replace("{r}", "\r\n"), pStartDate.ToString("yyyy/MM/dd"), pEndDate.ToString("yyyy/MM/dd"));
            
            DataTable aSource = COA.LoadCOABalance(pStartDate, pEndDate, true, "", pOwnerAutoID, pFlatAutoID, pEventType);

            MainDataView = new DataView(aSource);
            GetGrid().DataSource = MainDataView;
        }

        private DateTime _StartDate = DateTime.Now.Date;
        private DateTime _EndDate = DateTime.Now.Date;

        static public void OnShowForm(string pCaption)
        {
            TrialBalanceReport aGrid = new TrialBalanceReport();
            TrialBalanceReportSearch aSearch = new TrialBalanceReportSearch();

            // The search date defaults to the database date; the start date is read once here and
            // reused for every later search.
            aSearch.Date = Common.DBController.GetSystemDateTime().Date;

            DateTime aSystemStartDate = Common.GetSystemStartDate().Date;

            aGrid.LoadData(pCaption + aSearch.GetFilterTitle("{r}"), aSystemStartDate, aSearch.Date, aSearch.GetOwnerAutoID(), aSearch.GetFlatAutoID(), (int)aSearch.GetEventType());

            aSearch.OnSearch += delegate(object sender, EventArgs e)
            {
                // Unlike a filter, each search runs the balance query again with the current
                // owner, flat, type and end date.
                aGrid.LoadData(pCaption + aSearch.GetFilterTitle("{r}"), aSystemStartDate, aSearch.Date, aSearch.GetOwnerAutoID(), aSearch.GetFlatAutoID(), (int)aSearch.GetEventType());
                aGrid.FocusGrid();
            };

            GridReport.OnShowForm(pCaption, aGrid, aSearch, false, true, false);
        }

        public override void PrintPreview(bool pPreview)
        {
            // Empty lines are dropped when splitting. Three or more lines print as the title plus
            // the filter and date range together, and two print as title plus date range. Anything
            // else prints the whole caption with an empty subtitle; lines past the third are not
            // printed.
            string[] aTitle = GridViewCaption.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            if (aTitle.Length >= 3)
            {
                TBReport.PrintReport(aTitle[0], aTitle[1] + "\r\n" + aTitle[2], MainDataView, pPreview);
            }
            else if (aTitle.Length >= 2)
            {
                TBReport.PrintReport(aTitle[0], aTitle[1], MainDataView, pPreview);
            }
            else
            {
                TBReport.PrintReport(GridViewCaption, "", MainDataView, pPreview);
            }
        }

        public override void ExportExcel(string pSheetName = "", DevExpress.Export.ExportType pType = DevExpress.Export.ExportType.Default)
        {
            // The requested export type is ignored and DataAware is always used; the sheet name is
            // passed through.
            base.ExportExcel(pSheetName, DevExpress.Export.ExportType.DataAware);
        }
        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">true 表示應處置受控資源和非受控資源，false 則僅處置非受控資源。</param>
        protected override void Dispose( bool disposing )
        {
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
            // TrialBalanceReport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
