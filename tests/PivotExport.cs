using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using rental;
using rental.Report;
using rental.Report.Account;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The income and expense report: pivot rows laid out on the spreadsheet, and the .xls its
    /// export writes.
    /// </summary>
    public class PivotExport
    {
        [Fact]
        public void InOutReportSumsEachMonthByBuildingAndExportsTheSameFigures()
        {
            App.StartAsAdmin();
            DateTime lThis = Common.DBController.GetSystemDateTime().Date;
            lThis = lThis.AddDays(1 - lThis.Day);
            DateTime lLast = lThis.AddMonths(-1);
            long lRent = App.Insert("insert into ChartOfAccount (coa_code, coa_name, coa_othername, coa_kind) values (@1, @2, @3, @4)", "4001", "租金", "租金", 4);
            long lRepair = App.Insert("insert into ChartOfAccount (coa_code, coa_name, coa_othername, coa_kind) values (@1, @2, @3, @4)", "5001", "維修", "維修", 5);
            long lFlatA = App.Insert("insert into Flat (flat_code, flat_type, flat_blg_auto_id) values (@1, @2, @3)", "A-101", 1, App.Insert("insert into Building (blg_name) values (@1)", "甲座"));
            long lFlatB = App.Insert("insert into Flat (flat_code, flat_type, flat_blg_auto_id) values (@1, @2, @3)", "B-201", 1, App.Insert("insert into Building (blg_name) values (@1)", "乙座"));
            // Income: rent invoiced on each flat; expenses: a cheque of a payment lot; mortgage: payments outside a lot.
            foreach (var lMonth in new[] { new { Date = lThis, Factor = 1m }, new { Date = lLast, Factor = 2m } })
            {
                long lInvoice = App.Insert("insert into Invoice (inv_code, inv_flat_auto_id, inv_paydate) values (@1, @2, @3)", "INV", lFlatA, lMonth.Date);
                App.Insert("insert into FlatExpense (exp_flat_auto_id, exp_inv_auto_id, exp_date, exp_remark, exp_amount) values (@1, @2, @3, @4, @5)", lFlatA, lInvoice, lMonth.Date.AddDays(4), "租金", 1000m * lMonth.Factor);
                App.Insert("insert into FlatExpense (exp_flat_auto_id, exp_inv_auto_id, exp_date, exp_remark, exp_amount) values (@1, @2, @3, @4, @5)", lFlatB, lInvoice, lMonth.Date.AddDays(9), "管理費", 800m * lMonth.Factor);
                long lLot = App.Insert("insert into PaymentLot (plot_code, plot_date) values (@1, @2)", "P1", lMonth.Date.AddDays(14));
                App.Insert("insert into FlatPayment (flp_pay_auto_id, flp_flat_auto_id, flp_coa_auto_id, flp_remark, flp_total) values (@1, @2, @3, @4, @5)", lLot, lFlatB, lRepair, "支票001", 300m * lMonth.Factor);
                App.Insert("insert into FlatPayment (flp_pay_auto_id, flp_flat_auto_id, flp_coa_auto_id, flp_date, flp_total) values (@1, @2, @3, @4, @5)", 0L, lFlatA, lRent, lMonth.Date, 400m * lMonth.Factor);
            }

            string lFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xls");
            List<string> lShown = null;
            App.Answer(() => PivotInOutReport.OnShowForm("收入及支出", EventType.Flat), _Form =>
            {
                PivotInOutReport lReport = (PivotInOutReport)App.Get<Panel>(_Form, "aControlPanel").Controls[0];
                string lMonth = lThis.ToString("MM/yyyy");
                // Rows of the month by date, one column per building, the totals of each section, then the net.
                Assert.Equal(new[] {
                    "1=[所有業主] 收入及支出 " + lMonth,
                    "1=日期 2=物業 3=內容 4=甲座 5=乙座",
                    "1=" + lThis.AddDays(4).ToString("yyyy/MM/dd") + " 2=A-101 3=租金 4=1,000.00",
                    "1=" + lThis.AddDays(9).ToString("yyyy/MM/dd") + " 2=B-201 3=管理費 5=800.00",
                    "1=" + lMonth + " 2=總收入 3=1,800.00 4=1,000.00 5=800.00",
                    "1=日期 2=支票 3=內容 4=甲座 5=乙座",
                    "1=" + lThis.AddDays(14).ToString("yyyy/MM/dd") + " 2=支票001 3=B-201 - 維修 5=300.00",
                    "1=" + lMonth + " 2=總支出 3=300.00 4=0.00 5=300.00",
                    "4=甲座 5=乙座",
                    "3=供款 4=400.00",
                    "1=" + lMonth + " 2=總供款 3=400.00 4=400.00 5=0.00",
                    "1=" + lMonth + " 2=收入 3=1,800.00",
                    "2=支出 3=700.00",
                    "3=1,100.00" }, Lines(lReport));

                // The month before, through the search bar.
                Panel lSearchPanel = (Panel)typeof(GridReport).GetField("aSearchPanel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lReport);
                PivotInOutReportSearch lSearch = (PivotInOutReportSearch)lSearchPanel.Controls[0];
                lSearch.Year = lLast.Year;
                lSearch.Month = lLast.Month;
                lSearch.PerformSearch();
                lShown = Lines(lReport);
                Assert.Contains("1=" + lLast.AddDays(4).ToString("yyyy/MM/dd") + " 2=A-101 3=租金 4=2,000.00", lShown);
                Assert.Equal(new[] { "1=" + lLast.ToString("MM/yyyy") + " 2=收入 3=3,600.00", "2=支出 3=1,400.00", "3=2,200.00" }, lShown.Skip(lShown.Count - 3));

                lReport.SaveToExcel(lFile);
                // Two titles take a row each.
                lReport.AddSpreadSheetTitle(new List<string> { "甲", "乙" });
                Assert.Equal(new[] { "1=甲", "1=乙" }, Lines(lReport).Take(2));
                App.Click(_Form, "列印");
                _Form.Close();
            }, App.Printed());

            // The .xls holds the same figures in the same cells.
            using (FileStream lStream = File.OpenRead(lFile))
            {
                ISheet lSheet = new HSSFWorkbook(lStream).GetSheetAt(0);
                List<string> lLines = new List<string>();
                for (int r = 0; r <= lSheet.LastRowNum; r++)
                {
                    IRow lRow = lSheet.GetRow(r);
                    if (lRow == null || lRow.ZeroHeight) continue;
                    var lCells = lRow.Cells.Where(_Cell => !lSheet.IsColumnHidden(_Cell.ColumnIndex) && _Cell.CellType != CellType.Blank)
                        .Select(_Cell => _Cell.ColumnIndex + "=" + (_Cell.CellType == CellType.Numeric ? _Cell.NumericCellValue.ToString("#,##0.00") : _Cell.StringCellValue)).ToList();
                    if (lCells.Count > 0) lLines.Add(string.Join(" ", lCells));
                }
                Assert.Equal(lShown, lLines);
            }
            File.Delete(lFile);
        }

        /// <summary>The shown rows of the report's sheet, one line each: its non-empty visible cells.</summary>
        private static List<string> Lines(GridReport pReport)
        {
            var lSheet = pReport.GetSpreadSheet().ActiveWorksheet;
            var lUsed = lSheet.GetUsedRange();
            List<string> lLines = new List<string>();
            for (int r = lUsed.TopRowIndex; r <= lUsed.BottomRowIndex; r++)
            {
                if (!lSheet.Rows[r].Visible) continue;
                var lCells = Enumerable.Range(lUsed.LeftColumnIndex, lUsed.RightColumnIndex - lUsed.LeftColumnIndex + 1)
                    .Where(c => lSheet.Columns[c].Visible && lSheet.Cells[r, c].Value != null)
                    .Select(c => c + "=" + lSheet.Cells[r, c].DisplayText).ToList();
                if (lCells.Count > 0) lLines.Add(string.Join(" ", lCells));
            }
            return lLines;
        }
    }
}
