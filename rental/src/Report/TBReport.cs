using System;
using System.Data;
using DevExpress.XtraReports.UI;

namespace rental.Report
{
    /// <summary>
    /// 試算表 (trial balance) as printed from TrialBalanceReport: one line per account with its
    /// debit and credit, and the two totals at the end.
    /// </summary>
    public partial class TBReport : XtraReport
    {
        public TBReport()
        {
            InitializeComponent();

            aCompanyName.Text = Common.GetSetting("comp_name", "DEMO Company");
            aPrintDate.Text = "列印日期: " + Common.DBController.GetSystemDateTime().ToString(Common.DateFormat);
        }

        /// <summary>
        /// Copies the accounts in the order of pView (coa_code, coa_name, coa_othername, dr, cr).
        /// </summary>
        public void LoadData(string pTitle, string pSubTitle, DataView pView)
        {
            aTitle.Text = pTitle;
            aSubTitle.Text = pSubTitle;

            aMainDataTable.Rows.Clear();
            foreach (DataRowView _Row in pView)
            {
                aMainDataTable.Rows.Add(_Row["coa_code"], _Row["coa_name"], _Row["coa_othername"], _Row["dr"], _Row["cr"]);
            }
        }

        public static void PrintReport(string pTitle, string pSubTitle, DataView pView, bool pPreview)
        {
            string failreason = "";

            TBReport rpt = ReportViewer.OpenReport(new TBReport(), ref failreason) as TBReport;
            rpt.PrinterName = Common.GetRegisterValue("Printer", "reportprinter", "");
            rpt.Name = pTitle;

            rpt.LoadData(pTitle, pSubTitle, pView);

            using (ReportViewer viewer = new ReportViewer())
            {
                viewer.ShowReport(rpt, pTitle, pPreview, failreason);
            }
        }
    }
}
