using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using rental;
using rental.Master;
using Xunit;
using static Tests.App;

namespace Tests
{
    /// <summary>
    /// The printed reports through their report viewer, and the event
    /// calendar window.
    /// </summary>
    public class Reports : IDisposable
    {
        /// <summary>
        /// Captured by the field initializer before the constructor body runs, so this holds the
        /// thread's culture as it was before en-US was set.
        /// </summary>
        private readonly CultureInfo _Culture = Thread.CurrentThread.CurrentCulture;

        public Reports()
        {
            // The asserted texts assume en-US formatting: "1,700.00" with a comma and a point, and
            // "29, February 2024" with an English month name.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            App.StartAsAdmin();
        }

        public void Dispose()
        {
            // Puts the thread's culture back so the en-US setting does not carry over to whatever
            // runs next on this thread.
            Thread.CurrentThread.CurrentCulture = _Culture;
        }

        [Fact]
        public void ReceiptAndDebitNoteCoverTheDateRange()
        {
            long lFlat = Insert("insert into Flat (flat_code, flat_contract, flat_type, flat_enabled, flat_cus_auto_id, flat_own_auto_id, flat_blg_auto_id, flat_fulladdress) values ('A101', '', 1, 1, -1, -1, -1, '8 Hill Road')");
            long lAccount = Insert("insert into Account (acc_code, acc_name, acc_grp_auto_id, acc_display) values ('R01', 'Rent', 2, 'Rent {m}/{y}')");
            Charge(lFlat, lAccount, "2024-01-05", 800, Invoice(lFlat, "RE1", "2024-01-06", 800));
            Charge(lFlat, lAccount, "2024-02-05", 900, Invoice(lFlat, "RE2", "2024-02-06", 900));
            Charge(lFlat, lAccount, "2024-03-05", 950, Invoice(lFlat, "RE3", "2024-03-06", 950));
            // A charge with no account and no invoice (-1), dated inside the range. It is the only
            // unpaid charge, so only it counts toward the debit note's total.
            Charge(lFlat, -1, "2024-02-20", 300, -1);

            List<XtraReport> lReports = new List<XtraReport>();
            // The handlers after the list answer the windows the two clicks open, in order: a
            // confirmation, the date range, then the viewer, once for each report.
            Answer(() => FlatEdit.OnShowListing(new memdb.controls.button() { Caption = "物業" }, null, EventType.Flat), pList =>
            {
                Click(pList, "列印收據");
                Click(pList, "列印 Debit Note");
                pList.Close();
            }, Ok("是否列印收據？"), Range("2024-01-01", "2024-02-29"), Viewer(lReports),
               Ok("是否列印 Debit Note？"), Range("2024-01-01", "2024-02-29"), Viewer(lReports));

            // The receipt lists the payments of the range and totals them.
            Assert.Equal("收據 - A101", lReports[0].Name);
            // Each charge prints its account's display text with {m}/{y} filled from the charge
            // date, then a line with its invoice's pay date in day/month order. March's payment is
            // dated after the range, so it is left out.
            Assert.Equal(new[] { "Rent 01/2024", "Received on 06/01/2024, thank you!", "Rent 02/2024", "Received on 06/02/2024, thank you!" }, Texts(lReports[0], "xrLabel1", "xrLabel11"));
            // 800 + 900 = 1,700. The 950 paid on 2024-03-06 falls outside the range.
            Assert.Equal("1,700.00", Texts(lReports[0], "xrLabel5").Single());
            // The debit note shows those payments too, but demands only the charges still unpaid.
            Assert.Equal(new[] { "800.00", "900.00" }, Texts(lReports[1], "xrLabel12"));
            // Only the -1 charge has no invoice, so 300 is the sum demanded.
            Assert.Equal("300.00", Texts(lReports[1], "xrLabel5").Single());
            // The owner date is the range's end, the 29th because 2024 is a leap year.
            Assert.Equal("29, February 2024", Texts(lReports[1], "aOwnerDate").Single());
        }

        [Fact]
        public void ExpiryReportListsContractsEndingSoonestFirst()
        {
            // Uses the database's system date rather than the machine clock, so the end dates are
            // relative to the date the report compares against.
            DateTime lToday = Common.DBController.GetSystemDateTime().Date;
            // Code, contract and days until the term ends. F40 ends too late for the report, FOLD
            // has already ended and FFREE has no contract, so only F10 and F25 are expected.
            foreach (var lFlat in new[] { Tuple.Create("F40", "C1", 40), Tuple.Create("F25", "C2", 25), Tuple.Create("F10", "C3", 10), Tuple.Create("FOLD", "C4", -5), Tuple.Create("FFREE", "", 20) })
                Insert(string.Format("insert into Flat (flat_code, flat_contract, flat_type, flat_enabled, flat_own_auto_id, flat_blg_auto_id, flat_startdate, flat_enddate) values ('{0}', '{1}', 1, 1, -1, -1, '{2:yyyy-MM-dd} 00:00:00', '{3:yyyy-MM-dd} 00:00:00')",
                    lFlat.Item1, lFlat.Item2, lToday.AddYears(-1), lToday.AddDays(lFlat.Item3)));

            List<XtraReport> lReports = new List<XtraReport>();
            Answer(() => FlatEdit.OnShowExpiryReport(new memdb.controls.button() { Caption = "租約到期" }, null), pList =>
            {
                Assert.DoesNotContain("設計", ((memdb.controls.editform)pList).GetButtonList().Select(_Button => _Button.Caption));
                Click(pList, "預覽");
                Click(pList, "列印");
                pList.Close();
            }, pViewer =>
            {
                // Printing from the viewer answers the first Printed(), and the list's 列印 answers
                // the second.
                App.Call(pViewer, "aPrint_Click", null, EventArgs.Empty);
                Viewer(lReports)(pViewer);
            }, Printed(), Printed());

            List<string> lTexts = Texts(lReports[0]);
            Assert.Contains("租約到期", lTexts);
            // Sorted soonest first: F10 ends in 10 days and F25 in 25.
            Assert.Equal(new[] { "F10", "F25" }, Texts(lReports[0], "aFlatCode"));
        }

        [Fact]
        public void ContractPrintsTheBorrowerAndTheRentSchedule()
        {
            long lBuilding = Insert("insert into Building (blg_name, blg_enabled) values ('Tower', 1)");
            long lFloorPlan = Insert("insert into FloorPlan (flr_caption, flr_key, flr_floor, flr_block, flr_address, flr_blg_auto_id, flr_enabled, flr_index) values ('Hall A', 'H', '3/F', 'B', '8 Hill Road', " + lBuilding + ", 1, 1)");
            // The section's base columns 'A,B' give the two units T1.A and T1.B.
            long lSection = Insert("insert into FloorPlanSection (fls_flr_auto_id, fls_index, fls_key, fls_basecolumn) values (" + lFloorPlan + ", 0, 'T1', 'A,B')");
            Insert(string.Format("insert into FloorPlanSectionPrice (flp_fls_auto_id, flp_paid_type, flp_price, flp_deposit) values ({0}, {1}, 500, 1000)", lSection, (int)PaidType.Monthly));

            // 合約管理 adds the contract of a unit of the hall's plan, lists it and prints it; a second
            // contract of the unit whose term overlaps it is refused.
            List<XtraReport> lReports = new List<XtraReport>();
            Answer(() => FloorPlanContractEdit.OnShowListing(new memdb.controls.button() { Caption = "合約管理" }, null, EventType.Flat), pList =>
            {
                Click(pList, "加入");
                DataRowView lRow = Find<memdb.controls.grid>(pList).GetDataView().Cast<DataRowView>().Single();
                Assert.Equal("Hall A T1.B Chan Tai Man 500", string.Format("{0} {1} {2} {3:0}", lRow["flr_caption"], lRow["flat_code"], lRow["cus_name"], lRow["flat_rental_size1"]));
                // Gives the January rent line an invoice, so it prints as 已繳. The deposit and the
                // February rent keep no invoice and print 未繳.
                Common.DBController.ExecuteQuery("update FloorPlanExpense set flx_inv_auto_id = 7 where flx_type = 1 and flx_datetime < '2024-01-02'");
                Click(pList, "列印借用書");
                Click(pList, "加入");
                // The second 加入 is refused for overlap, so the one contract saved earlier is still
                // the only Flat row.
                Assert.Equal("1", Scalar("select count(*) from Flat"));
                pList.Close();
            }, Unit(), Contract("2024-01-01", "2024-02-29"), Ok("是否確定儲存？"), Viewer(lReports),
               Unit(), pEdit =>
            {
                // 2024-02-01 to 2024-03-31 shares February with the saved 2024-01-01 to 2024-02-29
                // term.
                Contract("2024-02-01", "2024-03-31")(pEdit);
                pEdit.Close();
            }, _Message => Assert.StartsWith("T1.B 在 2024/02/01 - 2024/03/31 期間已有租約！", Ok(_Message)));

            Assert.Equal("借用書 - CO10000001", lReports[0].Name);
            List<string> lTexts = Texts(lReports[0]);
            Assert.Contains("Chan Tai Man", lTexts);
            Assert.Contains("Hall A", lTexts);
            // Deposit first, then the rent periods by date, each with its payment state.
            Assert.Equal(new[] { "按金", "租金", "租金" }, lTexts.Where(_Text => _Text == "按金" || _Text == "租金").ToArray());
            Assert.Equal(new[] { "未繳", "已繳", "未繳" }, lTexts.Where(_Text => _Text.EndsWith("繳")).ToArray());
        }

        [Fact]
        public void StatementsAgreeWithTheJournal()
        {
            // The journals are dated on the start date, so they fall in the year the statements
            // report.
            DateTime lStart = new DateTime(Common.DBController.GetSystemDateTime().Year, 1, 1);
            Common.SetSystemStartDate(lStart);
            long lBank = Account("1000", "Bank", ChartOfAccountKind.Asset);
            long lCapital = Account("3000", "Capital", ChartOfAccountKind.Equity);
            long lIncome = Account("4000", "Rent income", ChartOfAccountKind.Income);
            long lExpense = Account("5000", "Repairs", ChartOfAccountKind.Expense);
            // Set before any Journal call, because Journal writes _Flat into gl_flat_auto_id.
            _Flat = Insert("insert into Flat (flat_code, flat_type, flat_enabled) values ('A101', 1, 1)");
            Journal(lStart, lBank, lCapital, 10000);
            Journal(lStart, lBank, lIncome, 3000);
            Journal(lStart, lExpense, lBank, 1200);
            // A disabled journal stays out.
            Common.DBController.ExecuteQuery("update GLMaster set gl_enabled = 0 where _auto_id = " + Journal(lStart, lExpense, lBank, 99));

            XtraReport lTB = Statement(() => rental.Report.Account.TrialBalanceReport.OnShowForm("試算表"));
            // Bank: 10,000 + 3,000 - 1,200 = 11,800 debit. Repairs: 1,200 debit. The disabled 99
            // is not in these figures.
            Assert.Equal(new[] { "11,800.00", "0.00", "0.00", "1,200.00" }, Texts(lTB, "aDR"));
            Assert.Equal(new[] { "0.00", "10,000.00", "3,000.00", "0.00" }, Texts(lTB, "aCR"));
            // Both sides balance: 11,800 + 1,200 = 10,000 + 3,000 = 13,000.
            Assert.Equal(new[] { "13,000.00", "13,000.00" }, Texts(lTB, "aTotalDR", "aTotalCR"));
            // With no printer, 列印 says so and the window goes on.
            Answer(() => rental.Report.Account.TrialBalanceReport.OnShowForm("試算表"), pForm =>
            {
                Click(pForm, "列印");
                pForm.Close();
            }, Printed());

            // Assets less equity leave the year's profit, which the profit and loss shows.
            XtraReport lBS = Statement(() => rental.Report.Account.BalanceSheetReport.OnShowForm("資產負債表"));
            // Assets 11,800 less capital 10,000 leave 1,800.
            Assert.Equal("1,800.00", Texts(lBS, "aTotal").Single());
            XtraReport lPL = Statement(() => rental.Report.Account.ProfitLossReport.OnShowForm("損益表"));
            // Income 3,000 less repairs 1,200 gives the same 1,800 as the balance sheet.
            Assert.Equal("1,800.00", Texts(lPL, "aTotal").Single());
            Assert.Contains("年度: " + lStart.Year, Texts(lPL));
        }

        [Fact]
        public void EventCalendarShowsTheMonthAndMarksAnEventDone()
        {
            // The events are dated from the machine's date, because the calendar opens on the
            // current month.
            DateTime lFirst = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            long lFlat = Insert("insert into Flat (flat_code, flat_type, flat_enabled) values ('A101', 1, 1)");
            // The 10th is open, the 15th is already done, and the next month's 15th must not show
            // until that month is paged to.
            long lOpen = AddEvent(lFlat, lFirst.AddDays(9), "Renew", 0);
            AddEvent(lFlat, lFirst.AddDays(14), "Inspect", 1);
            AddEvent(lFlat, lFirst.AddMonths(1).AddDays(14), "Next", 0);

            Answer(() => rental.General.EventCalendar.OnShowForm(new memdb.controls.button() { Caption = "事件" }, null), pForm =>
            {
                var lCalendar = Find<rental.General.EventCalendar>(pForm);
                Assert.Equal(new[] { "Inspect", "Renew" }, lCalendar.EventCellList.Select(_Cell => _Cell.Remark).OrderBy(_Text => _Text).ToArray());
                // The click below needs the cell's Area laid out, and the assert after the Single
                // checks that it is.
                lCalendar.Refresh();
                var lCell = lCalendar.EventCellList.Single(_Cell => _Cell.AutoID == lOpen);
                Assert.False(lCell.Area.IsEmpty);
                // A point 2 px inside the cell's corner hits the open event and opens its window,
                // which the second handler answers with 完成.
                App.Call(lCalendar, "EventCalendar_MouseDown", lCalendar, new MouseEventArgs(MouseButtons.Left, 1, (int)lCell.Area.X + 2, (int)lCell.Area.Y + 2, 0));
                Assert.True(lCell.IsDone);
                Find<rental.General.EventCalendarSearch>(pForm).DoNextMonth();
                // The 15th, since that event was dated AddDays(14) from the 1st.
                Assert.Equal("Next", lCalendar.EventCellList.Single(_Cell => _Cell.Date.Month == lFirst.AddMonths(1).Month && _Cell.Date.Day == 15).Remark);
                pForm.Close();
            }, pShow =>
            {
                Assert.Equal("[A101]", "[" + App.Get<Control>(pShow, "aCode").Text + "]");
                Assert.Equal("未完成", App.Get<Control>(pShow, "aStatus").Text);
                App.Call(pShow, "aDone_Click", null, EventArgs.Empty);
            });
            Assert.Equal("1", Scalar("select eve_done from Event where _auto_id = " + lOpen));

            // Changed in its editor and saved, the done event stays done.
            using (EventEdit lEdit = new EventEdit())
            {
                lEdit.LoadData(Common.DBController.Fill("select Event.*, flat_contract from Event left join Flat on Flat._auto_id = eve_type_auto_id where Event._auto_id = " + lOpen).Rows[0]);
                long lSaved = -1;
                Assert.True(lEdit.SaveData(ref lSaved));
            }
            Assert.Equal("1", Scalar("select eve_done from Event where _auto_id = " + lOpen));
        }

        #region "Helpers"
        /// <summary>The unit the journals are kept for: the statements cover one kind of unit.</summary>
        private long _Flat = -1;

        private static long Invoice(long pFlat, string pCode, string pDate, decimal pAmount)
        {
            // The amount goes into the SQL through the current culture. Under the en-US set by the
            // constructor, any fraction would print with a point.
            return Insert(string.Format("insert into Invoice (inv_bank_auto_id, inv_code, inv_cus_auto_id, inv_flat_auto_id, inv_payamount, inv_paydate, inv_remark) values (-1, '{0}', -1, {1}, {2}, '{3} 00:00:00', '')", pCode, pFlat, pAmount, pDate));
        }

        private static void Charge(long pFlat, long pAccount, string pDate, decimal pAmount, long pInvoice)
        {
            // pInvoice -1 leaves the charge unpaid, while an invoice id makes it paid by that
            // invoice.
            Insert(string.Format("insert into FlatExpense (exp_flat_auto_id, exp_acc_auto_id, exp_inv_auto_id, exp_grp_auto_id, exp_remark, exp_date, exp_amount, exp_deduct, exp_type, exp_enabled, exp_flr_auto_id, exp_cost, exp_description, exp_pro_auto_id) values ({0}, {1}, {2}, 2, 'Repairs', '{3} 00:00:00', {4}, 0, 1, 1, -1, 0, '', -1)", pFlat, pAccount, pInvoice, pDate, pAmount));
        }

        private static long Account(string pCode, string pName, ChartOfAccountKind pKind)
        {
            return Insert(string.Format("insert into ChartOfAccount (coa_code, coa_name, coa_othername, coa_kind, coa_enabled, coa_balance) values ('{0}', '{1}', '{1}', {2}, 1, 0)", pCode, pName, (int)pKind));
        }

        /// <summary>An open journal of pAmount, debit pDebit and credit pCredit.</summary>
        private long Journal(DateTime pDate, long pDebit, long pCredit, decimal pAmount)
        {
            // Open (gl_posted 0) and enabled. The caller disables one afterwards to show it is
            // left out.
            long lGL = Insert(string.Format("insert into GLMaster (gl_code, gl_date, gl_remark, gl_kind, gl_posted, gl_enabled, gl_flat_auto_id) values ('GL', '{0:yyyy-MM-dd} 00:00:00', '', 1, 0, 1, {1})", pDate, _Flat));
            // One debit line and one credit line of the same amount keep the journal balanced.
            Insert(string.Format("insert into GLDetails (gd_gl_auto_id, gd_index, gd_coa_auto_id, gd_dr, gd_cr) values ({0}, 1, {1}, {2}, 0)", lGL, pDebit, pAmount));
            Insert(string.Format("insert into GLDetails (gd_gl_auto_id, gd_index, gd_coa_auto_id, gd_dr, gd_cr) values ({0}, 2, {1}, 0, {2})", lGL, pCredit, pAmount));
            return lGL;
        }

        private static long AddEvent(long pFlat, DateTime pDate, string pRemark, int pDone)
        {
            return Insert(string.Format("insert into Event (eve_done, eve_type_auto_id, eve_startdate, eve_enddate, eve_remark, eve_enabled, eve_forecolor, eve_backcolor, eve_type) values ({0}, {1}, '{2:yyyy-MM-dd} 00:00:00', '{2:yyyy-MM-dd} 00:00:00', '{3}', 1, -16777216, -1, 1)", pDone, pFlat, pDate, pRemark));
        }

        /// <summary>
        /// Opens a statement window and previews its printout (the window's 列印 goes to the
        /// printer, which this machine lacks); returns the report previewed.
        /// </summary>
        private static XtraReport Statement(Action pShow)
        {
            List<XtraReport> lReports = new List<XtraReport>();
            Answer(pShow, pForm =>
            {
                // Previewing opens a ReportViewer, which the Viewer handler answers.
                Find<rental.Report.GridReport>(pForm).PrintPreview(true);
                pForm.Close();
            }, Viewer(lReports));
            // Exactly one viewer must have been opened, or Single throws.
            return lReports.Single();
        }

        /// <summary>Answers DateRangeForm with the range.</summary>
        private static Action<Form> Range(string pStart, string pEnd)
        {
            return pForm =>
            {
                App.Get<DateTimePicker>(pForm, "aStart").Value = DateTime.Parse(pStart);
                App.Get<DateTimePicker>(pForm, "aEnd").Value = DateTime.Parse(pEnd);
                App.Call(pForm, "aOk_Click", null, EventArgs.Empty);
            };
        }

        /// <summary>Picks the hall's unit T1.B in 合約管理's 選擇單位.</summary>
        private static Action<Form> Unit()
        {
            return pUnits =>
            {
                var lUnits = (rental.General.GridListForm)pUnits;
                // One step down from the first row lands on T1.B, the second of the section's base
                // columns.
                App.Call(lUnits, "aDown_Click", null, EventArgs.Empty);
                Assert.Equal("Hall A T1.B", lUnits.GetDataRow()["flr_caption"] + " " + lUnits.GetDataRow()["key"]);
                App.Get<Button>(pUnits, "aOk").PerformClick();
            };
        }

        /// <summary>Fills the new contract's tenant and monthly term in the contract editor, and saves it.</summary>
        private static Action<Form> Contract(string pStart, string pEnd)
        {
            return pEdit =>
            {
                FloorPlanContractEdit lEdit = Find<FloorPlanContractEdit>(pEdit);
                lEdit.Controls.Find("aCustomerName", true)[0].Text = "Chan Tai Man";
                App.Get<ComboBox>(lEdit, "aPaidType").SelectedValue = (long)PaidType.Monthly;
                App.Get<DateTimePicker>(lEdit, "aStartDate").Value = DateTime.Parse(pStart);
                App.Get<DateTimePicker>(lEdit, "aEndDate").Value = DateTime.Parse(pEnd);
                Click(pEdit, "儲存");
            };
        }

        /// <summary>Takes the report a ReportViewer previews, and closes the viewer.</summary>
        private static Action<Form> Viewer(List<XtraReport> pReports)
        {
            return pForm =>
            {
                // The viewer's private _Report field is the report it previews.
                pReports.Add(App.Get<XtraReport>(pForm, "_Report"));
                pForm.Close();
            };
        }

        /// <summary>The printed texts of the report (of the named labels only, when given), in page order.</summary>
        private static List<string> Texts(XtraReport pReport, params string[] pLabels)
        {
            // Bricks with empty text are dropped. Bricks made by no control have a null Control
            // and are kept only when no labels are given.
            return pReport.Pages.SelectMany(_Page => _Page.Bricks)
                .Where(_Brick => !string.IsNullOrEmpty(_Brick.Text) && (pLabels.Length == 0 || (_Brick.Control != null && pLabels.Contains(_Brick.Control.Name))))
                .Select(_Brick => _Brick.Text).ToList();
        }
        #endregion
    }
}
