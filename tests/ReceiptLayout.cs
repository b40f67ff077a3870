using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using rental;
using rental.Report;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The receipt of a flat's payments laid out on its page by the report engine.
    /// </summary>
    public class ReceiptLayout
    {
        [Fact]
        public void ReceiptForTwoInvoicesListsEachLineAndTheirTotal()
        {
            App.StartAsAdmin();
            // A fixed date keeps the expected month labels and received-on dates constant.
            DateTime lStart = new DateTime(2024, 3, 1);
            long lCustomer = App.Insert("insert into Customer (cus_name, cus_tel, cus_address) values (@1, @2, @3)", "陳大文", "2345 6789", "九龍彌敦道 1 號");
            long lFlat = App.Insert("insert into Flat (flat_code, flat_type, flat_cus_auto_id, flat_fulladdress) values (@1, @2, @3, @4)", "A-101", 1, lCustomer, "A 座 101 室");
            long lRent = App.Insert("insert into Account (acc_display) values (@1)", "{m}/{y} 租金");
            // Paid on 03/03/2024 and, below, 10/03/2024. These dates are what each note prints.
            long lFirst = App.Insert("insert into Invoice (inv_code, inv_flat_auto_id, inv_cus_auto_id, inv_paydate) values (@1, @2, @3, @4)", "R001", lFlat, lCustomer, lStart.AddDays(2));
            long lSecond = App.Insert("insert into Invoice (inv_code, inv_flat_auto_id, inv_cus_auto_id, inv_paydate) values (@1, @2, @3, @4)", "R002", lFlat, lCustomer, lStart.AddDays(9));
            App.Insert("insert into FlatExpense (exp_flat_auto_id, exp_inv_auto_id, exp_acc_auto_id, exp_date, exp_amount) values (@1, @2, @3, @4, @5)", lFlat, lFirst, lRent, lStart, 12000m);
            App.Insert("insert into FlatExpense (exp_flat_auto_id, exp_inv_auto_id, exp_acc_auto_id, exp_date, exp_amount) values (@1, @2, @3, @4, @5)", lFlat, lSecond, lRent, lStart.AddMonths(1), 12000m);
            // With no account (-1), the line's particular falls back to the remark 雜費.
            App.Insert("insert into FlatExpense (exp_flat_auto_id, exp_inv_auto_id, exp_acc_auto_id, exp_remark, exp_date, exp_amount) values (@1, @2, @3, @4, @5, @6)", lFlat, lSecond, -1L, "雜費", lStart.AddMonths(1), 50.5m);

            // 預覽 of the receipt for the flat's payments of March.
            List<ReportPage> lPages = null;
            // The range runs from 1 March to 31 March. The April charge is still listed because it
            // belongs to an invoice paid in March.
            App.Answer<ReportViewer>(() => Receipt.PrintReportByFlat(lFlat, lStart, lStart.AddMonths(1).AddDays(-1), "收據", "", null, true), _Viewer =>
            {
                lPages = App.Get<XtraReport>(_Viewer, "_Report").Pages;
                _Viewer.Close();
            });

            ReportPage lPage = Assert.Single(lPages);
            List<ReportBrick> lTexts = lPage.Bricks.Where(_Brick => !string.IsNullOrEmpty(_Brick.Text)).OrderBy(_Brick => _Brick.Bounds.Top).ThenBy(_Brick => _Brick.Bounds.Left).ToList();
            // Exactly one brick may carry each text, so a duplicated field fails here.
            Func<string, ReportBrick> lAt = _Text => Assert.Single(lTexts, _Brick => _Brick.Text == _Text);
            lAt("陳大文");
            lAt("A 座 101 室");
            lAt("Tel: 2345 6789");

            // Each line: particular on the left, "- $" and the amount on the right; each payment's note below its lines.
            string[] lLines = { "03/2024 租金", "Received on 03/03/2024, thank you!", "04/2024 租金", "雜費", "Received on 10/03/2024, thank you!" };
            List<ReportBrick> lRows = lLines.Select(lAt).ToList();
            for (int i = 1; i < lRows.Count; i++)
                Assert.True(lRows[i].Bounds.Top >= lRows[i - 1].Bounds.Bottom, lLines[i] + " overlaps the line above");
            // Indices 0, 2 and 3 are charges; 1 and 4 are the notes.
            Assert.Equal(new[] { "12,000.00", "12,000.00", "50.50" }, new[] { 0, 2, 3 }.Select(i => RightOf(lTexts, lRows[i]).Last().Text));
            Assert.All(new[] { 0, 2, 3 }, i => Assert.Equal("- $", RightOf(lTexts, lRows[i]).First().Text));
            // The notes carry no amount, and no "- $" either.
            Assert.Empty(RightOf(lTexts, lRows[1]));
            Assert.Equal(3, lTexts.Count(_Brick => _Brick.Text == "- $"));

            // The total of both invoices in the group footer, under the amounts.
            ReportBrick lTotal = lAt("24,050.50");
            Assert.True(lTotal.Bounds.Top >= lRows.Last().Bounds.Bottom);
            // The total's right edge must match the amount column to one decimal place.
            Assert.Equal(RightOf(lTexts, lRows[0]).Last().Bounds.Right, lTotal.Bounds.Right, 1);
        }

        /// <summary>The texts on the same line as pBrick, right of it, left to right.</summary>
        private static List<ReportBrick> RightOf(List<ReportBrick> pTexts, ReportBrick pBrick)
        {
            float lMiddle = (pBrick.Bounds.Top + pBrick.Bounds.Bottom) / 2;
            // A one-unit allowance lets a brick touching pBrick's right edge count. "Same line"
            // means spanning pBrick's vertical middle.
            return pTexts.Where(_Brick => _Brick.Bounds.Left >= pBrick.Bounds.Right - 1 && _Brick.Bounds.Top <= lMiddle && _Brick.Bounds.Bottom >= lMiddle)
                .OrderBy(_Brick => _Brick.Bounds.Left).ToList();
        }
    }
}
