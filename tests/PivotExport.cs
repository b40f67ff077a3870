using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using memdb.controls;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using rental;
using rental.Report;
using rental.Report.Account;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The income and expense report (C7): pivot rows laid out on the spreadsheet, and the .xls its
    /// export writes (issue 7).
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
            long lRent = Data.Insert("ChartOfAccount", "coa_code", "4001", "coa_name", "租金", "coa_othername", "租金", "coa_kind", 4);
            long lRepair = Data.Insert("ChartOfAccount", "coa_code", "5001", "coa_name", "維修", "coa_othername", "維修", "coa_kind", 5);
            long lFlatA = Data.Insert("Flat", "flat_code", "A-101", "flat_type", 1, "flat_blg_auto_id", Data.Insert("Building", "blg_name", "甲座"));
            long lFlatB = Data.Insert("Flat", "flat_code", "B-201", "flat_type", 1, "flat_blg_auto_id", Data.Insert("Building", "blg_name", "乙座"));
            // Income: rent invoiced on each flat; expenses: a cheque of a payment lot; mortgage: payments outside a lot.
            foreach (var lMonth in new[] { new { Date = lThis, Factor = 1m }, new { Date = lLast, Factor = 2m } })
            {
                long lInvoice = Data.Insert("Invoice", "inv_code", "INV", "inv_flat_auto_id", lFlatA, "inv_paydate", lMonth.Date);
                Data.Insert("FlatExpense", "exp_flat_auto_id", lFlatA, "exp_inv_auto_id", lInvoice, "exp_date", lMonth.Date.AddDays(4), "exp_remark", "租金", "exp_amount", 1000m * lMonth.Factor);
                Data.Insert("FlatExpense", "exp_flat_auto_id", lFlatB, "exp_inv_auto_id", lInvoice, "exp_date", lMonth.Date.AddDays(9), "exp_remark", "管理費", "exp_amount", 800m * lMonth.Factor);
                long lLot = Data.Insert("PaymentLot", "plot_code", "P1", "plot_date", lMonth.Date.AddDays(14));
                Data.Insert("FlatPayment", "flp_pay_auto_id", lLot, "flp_flat_auto_id", lFlatB, "flp_coa_auto_id", lRepair, "flp_remark", "支票001", "flp_total", 300m * lMonth.Factor);
                Data.Insert("FlatPayment", "flp_pay_auto_id", 0L, "flp_flat_auto_id", lFlatA, "flp_coa_auto_id", lRent, "flp_date", lMonth.Date, "flp_total", 400m * lMonth.Factor);
            }

            string lFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xls");
            List<string> lShown = null;
            Modal.Answer<editform>(() => PivotInOutReport.OnShowForm("收入及支出", EventType.Flat), _Form =>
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
                _Form.Close();
            });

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
