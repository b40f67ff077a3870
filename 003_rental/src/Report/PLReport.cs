using System;
using System.Data;
using DevExpress.XtraReports.UI;

namespace rental.Report
{
    /// <summary>
    /// 損益表 (profit and loss) as printed from ProfitLossReport: income and expense accounts
    /// grouped by kind with subtotals (balance = cr - dr), and the net profit at the end.
    /// </summary>
    public partial class PLReport : XtraReport
    {
        public PLReport()
        {
            InitializeComponent();

            aCompanyName.Text = Common.GetSetting("comp_name", "DEMO Company");
            aPrintDate.Text = "列印日期: " + Common.DBController.GetSystemDateTime().ToString(Common.DateFormat);
        }

        public void LoadData(string pTitle, string pSubTitle, string pDate, DataView pView)
        {
            aTitle.Text = pTitle;
            aSubTitle.Text = pSubTitle;
            aYear.Text = "年度: " + pDate;

            BSReport.LoadGroups(aMainDataTable, pView);
        }

        public static void PrintReport(string pTitle, string pSubTitle, string pDate, DataView pView, bool pPreview)
        {
            string failreason = "";

            PLReport rpt = ReportViewer.OpenReport(new PLReport(), ref failreason) as PLReport;
            rpt.PrinterName = Common.GetRegisterValue("Printer", "reportprinter", "");
            rpt.Name = pTitle;

            rpt.LoadData(pTitle, pSubTitle, pDate, pView);

            using (ReportViewer viewer = new ReportViewer())
            {
                viewer.ShowReport(rpt, pTitle, pPreview, failreason);
            }
        }
    }
}
