using System;
using System.Data;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace rental.Report
{
    /// <summary>
    /// 資產負債表 (balance sheet) as printed from BalanceSheetReport and PivotBalanceReport: the
    /// accounts grouped by kind, each group with its subtotal, and the total of all balances.
    /// </summary>
    public partial class BSReport : XtraReport
    {
        public BSReport()
        {
            InitializeComponent();

            aCompanyName.Text = Common.GetSetting("comp_name", "DEMO Company");
            aPrintDate.Text = "列印日期: " + Common.DBController.GetSystemDateTime().ToString(Common.DateFormat);
        }

        public void LoadData(string pTitle, string pSubTitle, string pYear, DataView pView)
        {
            aTitle.Text = pTitle;
            aSubTitle.Text = pSubTitle;
            aYear.Text = "年度: " + pYear;

            LoadGroups(aMainDataTable, pView);
        }

        /// <summary>
        /// Fills pTable from the rows of pView grouped by kindname, the groups in the order their
        /// kind first appears: a heading row (rowtype 1), the accounts (rowtype 0, amount =
        /// balance) and a subtotal row (rowtype 2). Only account rows carry an amount, so the
        /// report total counts each account once.
        /// </summary>
        public static void LoadGroups(DataTable pTable, DataView pView)
        {
            pTable.Rows.Clear();

            foreach (var _Group in pView.Cast<DataRowView>().GroupBy(_Row => _Row["kindname"].ToString()))
            {
                pTable.Rows.Add(1, "", _Group.Key, "", DBNull.Value, DBNull.Value);

                decimal _SubTotal = 0;
                foreach (DataRowView _Row in _Group)
                {
                    pTable.Rows.Add(0, _Row["coa_code"], _Row["coa_name"], _Row["coa_othername"], _Row["balance"], DBNull.Value);
                    if (_Row["balance"] != DBNull.Value) _SubTotal += Convert.ToDecimal(_Row["balance"]);
                }

                pTable.Rows.Add(2, "", "合計", "", DBNull.Value, _SubTotal);
            }
        }

        public static void PrintReport(string pTitle, string pSubTitle, string pYear, DataView pView, bool pPreview)
        {
            PrintReport(new BSReport(), pTitle, pSubTitle, pYear, pView, pPreview);
        }

        protected static void PrintReport(BSReport pReport, string pTitle, string pSubTitle, string pYear, DataView pView, bool pPreview)
        {
            string failreason = "";

            BSReport rpt = ReportViewer.OpenReport(pReport, ref failreason) as BSReport;
            rpt.PrinterName = Common.GetRegisterValue("Printer", "reportprinter", "");
            rpt.Name = pTitle;

            rpt.LoadData(pTitle, pSubTitle, pYear, pView);

            using (ReportViewer viewer = new ReportViewer())
            {
                viewer.ShowReport(rpt, pTitle, pPreview, failreason);
            }
        }
    }
}
