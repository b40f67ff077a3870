using System;
using System.Data;

namespace rental.Report
{
    /// <summary>
    /// 損益表 (profit and loss) as printed from ProfitLossReport: the balance sheet's layout, with
    /// income and expense accounts grouped by kind with subtotals (balance = cr - dr), and the net
    /// profit at the end.
    /// </summary>
    public class PLReport : BSReport
    {
        public PLReport()
        {
            xrLabel5.Text = "純利 / (虧損)";
        }

        public static new void PrintReport(string pTitle, string pSubTitle, string pDate, DataView pView, bool pPreview)
        {
            PrintReport(new PLReport(), pTitle, pSubTitle, pDate, pView, pPreview);
        }
    }
}
