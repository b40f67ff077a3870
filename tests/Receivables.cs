/*
 * Drives the rental app's receivable and payment screens through their own handlers and checks the
 * rows they leave in the database. Each test inserts its own accounts, units and charges, opens a
 * form (the group item menu, a payment lot listing, a contract's invoice editor or the mortgage
 * generator), and handles the dialogs it raises with the callbacks passed to Answer. The
 * constructor sets the thread culture to en-US and starts the app as admin, and Dispose restores
 * the earlier culture. Results are read back as single strings built by SQL group_concat queries.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using rental;
using rental.Master;
using Xunit;
using static Tests.App;

namespace Tests
{
    /// <summary>
    /// Receivables and payments: the group item menu's 繳款 / 繳款記錄 /
    /// 加入應收費用 / 應收 buttons, the payment lots of the account menu, and a contract's rent.
    /// </summary>
    public class Receivables : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the culture from
        /// before the switch to en-US, and Dispose restores it.
        /// </summary>
        private readonly CultureInfo _Culture = Thread.CurrentThread.CurrentCulture;

        public Receivables()
        {
            // A fixed culture makes "n2" give "600.00" and makes the year and month texts parse
            // the same way on every machine.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // xUnit builds a new instance for each test, so every test repeats this setup.
            App.StartAsAdmin();
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _Culture;
        }

        [Fact]
        public void ReceivableAddedThenPaidInPartAndInFullIsListedInPaymentRecords()
        {
            // The account is put in group 2, the group that GroupMenu opens, so the expense editor
            // can offer it.
            long lAccount = Insert("insert into Account (acc_code, acc_name, acc_grp_auto_id, acc_display) values ('R01', 'Rent', 2, '')");
            long lFlat = AddFlat("A101", 1);
            using (var lMenu = GroupMenu())
            {
                Answer(() => Click(lMenu, "加入應收費用"), pForm =>
                {
                    var lEdit = Find<ExpenseEdit>(pForm);
                    App.Get<ComboBox>(lEdit, "aFlat").SelectedValue = lFlat;
                    App.Get<ComboBox>(lEdit, "aAccount").SelectedValue = lAccount;
                    App.Get<TextBox>(lEdit, "aName").Text = "March rent";
                    App.Get<TextBox>(lEdit, "aAmount").Text = "1000";
                    Click(pForm, "確定");
                }, Ok("已加入應收費用。"));
                // A new charge has no invoice yet, which shows as -1, and takes group 2 from the
                // menu.
                Assert.Equal("1000|-1|2", Scalar("select cast(exp_amount as int) || '|' || exp_inv_auto_id || '|' || exp_grp_auto_id from FlatExpense"));

                // 400 of the 1000: the paid part stays on the charge, the rest becomes a new unpaid one.
                Answer(() => Click(lMenu, "繳款"), Pay(lFlat, "400"));
                Assert.Equal("400:1,600:-1", Scalar("select group_concat(cast(exp_amount as int) || ':' || exp_inv_auto_id) from (select * from FlatExpense order by _auto_id)"));
                // 600 matches the unpaid remainder exactly, so nothing is split and that row gets
                // invoice 2.
                Answer(() => Click(lMenu, "繳款"), Pay(lFlat, "600"));
                Assert.Equal("400:1,600:2", Scalar("select group_concat(cast(exp_amount as int) || ':' || exp_inv_auto_id) from (select * from FlatExpense order by _auto_id)"));

                Answer(() => Click(lMenu, "繳款記錄"), pForm =>
                {
                    DataView lView = Find<memdb.controls.grid>(pForm).GetDataView();
                    // Payment records are listed newest first, so the 600 payment comes before the
                    // 400 one.
                    Assert.Equal(new[] { "A101 600.00", "A101 400.00" }, lView.Cast<DataRowView>().Select(_Row => _Row["flat_code"] + " " + Convert.ToDecimal(_Row["inv_payamount"]).ToString("n2")));
                    Assert.All(lView.Cast<DataRowView>(), _Row => Assert.StartsWith("RE", _Row["inv_code"].ToString()));
                    pForm.Close();
                });
            }
        }

        [Fact]
        public void ReceivablesListNarrowsByMonthAndCode()
        {
            long lAccount = Insert("insert into Account (acc_code, acc_name, acc_grp_auto_id, acc_display) values ('R01', 'Rent', 2, '')");
            long lA = AddFlat("A101", 1), lB = AddFlat("B202", 1);
            // The first two charges fall in the current month and the third in the month before,
            // so only 100 and 200 show before any search.
            DateTime lMonth = Common.DBController.GetSystemDateTime().Date;
            AddExpense(lA, lAccount, lMonth, 100);
            AddExpense(lB, lAccount, lMonth, 200);
            AddExpense(lB, lAccount, lMonth.AddMonths(-1), 300);

            using (var lMenu = GroupMenu())
            Answer(() => Click(lMenu, "租金應收"), pForm =>
            {
                var lSearch = Find<InvoiceSearchPanel>(pForm);
                var lGrid = Find<memdb.controls.grid>(pForm);
                // Sorting the balances makes the check independent of the grid's row order.
                Func<string> lAmounts = () => string.Join(",", lGrid.GetDataView().Cast<DataRowView>().Select(_Row => Convert.ToInt32(_Row["balance"])).OrderBy(_Value => _Value));
                Assert.Equal("100,200", lAmounts());
                App.Get<TextBox>(lSearch, "aCode").Text = "B";
                // The search handler is private and is invoked directly, so no button click is
                // needed.
                App.Call(lSearch, "aSearch_Click", null, EventArgs.Empty);
                Assert.Equal("200", lAmounts());
                // The code filter "B" is still set, so the earlier month leaves only B202's 300.
                App.Get<ComboBox>(lSearch, "aYear").Text = lMonth.AddMonths(-1).Year.ToString();
                App.Get<ComboBox>(lSearch, "aMonth").Text = lMonth.AddMonths(-1).Month.ToString();
                App.Call(lSearch, "aSearch_Click", null, EventArgs.Empty);
                Assert.Equal("300", lAmounts());
                pForm.Close();
            });
        }

        [Fact]
        public void PaymentLotPaysUnitsAgainstAnExpenseAccount()
        {
            long lCOA = Insert("insert into ChartOfAccount (coa_code, coa_name, coa_othername, coa_kind, coa_enabled, coa_balance) values ('5100', 'Rates', 'Rates', 5, 1, 0)");
            long lBank = Insert("insert into Listings (lst_name, lst_index, lst_type, lst_enabled) values ('HSBC', 1, " + (int)ListingType.Bank + ", 1)");
            long lFlat = AddFlat("A101", 1);
            AddFlat("A102", 1);
            // C1 has type 2 and is edited on the car tab below, apart from the two units.
            long lCar = AddFlat("C1", 2);
            // A lot on the first day of next month is that month's, not this one's.
            DateTime lToday = Common.DBController.GetSystemDateTime();
            Insert("insert into PaymentLot (plot_code, plot_date, plot_coa_auto_id) values ('P0', @1, @2)", new DateTime(lToday.Year, lToday.Month, 1).AddMonths(1), lCOA);

            // The first callback handles the lot listing and the second handles the edit form that
            // 加入 opens. The P0 lot, dated next month, is kept out of the listing, so Single()
            // finds only the lot saved here.
            Answer(() => PaymentLotEdit.OnShowListing(new memdb.controls.button() { Caption = "付款資料" }, null), pList =>
            {
                Assert.Equal("[5100] Rates", Find<PaymentLotSearch>(pList).COAName);
                Click(pList, "加入");
                DataRowView lLot = Find<memdb.controls.grid>(pList).GetDataView().Cast<DataRowView>().Single();
                // 1500 for A101 plus 300 for C1 makes 1800. A102 was left unchanged and adds
                // nothing.
                Assert.Equal(1800m, Convert.ToDecimal(lLot["total"]));
                Assert.Equal("HSBC", lLot["lst_name"]);
                pList.Close();
            }, pEdit =>
            {
                var lEdit = Find<PaymentLotEdit>(pEdit);
                App.Get<ListingCommand>(lEdit, "aBank").SelectedValue = lBank;
                // The amount is written straight into the unit grid's backing table, and changed
                // is set so the save includes the row.
                DataRow lRow = App.Get<DataView>(lEdit, "_FlatDataView").Table.Select("flat_code = 'A101'")[0];
                lRow["amount"] = 1500m;
                lRow["changed"] = true;
                // The car's amount is still in the grid's editor when 儲存 is pressed.
                App.Get<DevExpress.XtraTab.XtraTabControl>(lEdit, "aMainTab").SelectedTabPage = App.Get<DevExpress.XtraTab.XtraTabPage>(lEdit, "aCarTabPage");
                DataGridView lCarGrid = App.Get<Control>(lEdit, "aMainCarGrid").Controls.OfType<DataGridView>().Single();
                // The amount column is found by its Tag, the acolCarAmount column object, on row
                // 0, which is C1, the only car.
                lCarGrid.CurrentCell = lCarGrid[lCarGrid.Columns.Cast<DataGridViewColumn>().Single(_C => _C.Tag == App.Get<object>(lEdit, "acolCarAmount")).Index, 0];
                Assert.True(lCarGrid.BeginEdit(true));
                lCarGrid.EditingControl.Text = "300";
                Click(pEdit, "儲存");
            });
            // The rows are expected in insert order as unit|account|amount|bank. A102 has no
            // payment row.
            Assert.Equal(lFlat + "|" + lCOA + "|1500|" + lBank + "," + lCar + "|" + lCOA + "|300|" + lBank, Scalar("select group_concat(flp_flat_auto_id || '|' || flp_coa_auto_id || '|' || cast(flp_amount as int) || '|' || flp_bank_auto_id) from (select * from FlatPayment order by _auto_id)"));
        }

        [Fact]
        public void ContractRentIsPaidOnlyInWholePeriods()
        {
            long lFloorPlan = Insert("insert into FloorPlan (flr_caption, flr_key, flr_enabled) values ('Hall', 'H', 1)");
            long lFlat = AddFlat("T1", 1);
            // Links the unit to the floor plan and sets it to monthly payment, matching the
            // expense created next.
            Common.DBController.ExecuteQuery("update Flat set flat_flr_auto_id = " + lFloorPlan + ", flat_paidtype = " + (int)PaidType.Monthly + " where _auto_id = " + lFlat);
            // From 1 January to 1 February with monthly periods this creates two charges of 500,
            // one dated each month.
            FloorPlanContractEdit.SaveFloorPlanExpense(lFlat, lFloorPlan, new DateTime(2024, 1, 1), new DateTime(2024, 2, 1), 500, "", PaidType.Monthly);

            // The contract window's 繳款. 700 would pay January and cut February: refused, then 500
            // pays January alone.
            Answer(() => InvoiceEdit.ShowEditForm(null, (long)PaidRecordType.PaymentOfRent, lFlat, EventType.Flat), pForm =>
            {
                // -1 keeps the unit the editor was opened with, and pSaved false skips the OK
                // check because this save is expected to be refused.
                Pay(-1, "700", false)(pForm);
                Assert.Equal(DialogResult.None, pForm.DialogResult);
                Pay(-1, "500")(pForm);
            }, Ok("租約款項不能部分繳付！"));
            // January is settled by invoice 1 and February stays unpaid.
            Assert.Equal("2024-01-01:1,2024-02-01:-1", Scalar("select group_concat(substr(flx_datetime, 1, 10) || ':' || flx_inv_auto_id) from (select * from FloorPlanExpense order by flx_datetime)"));
        }

        [Fact]
        public void MortgageRegeneratedAfterAPriceChangeRepaysTheNewPrice()
        {
            long lFlat = AddFlat("A101", 1);
            using (MortgageGenerateForm lForm = new MortgageGenerateForm())
            {
                lForm.LoadCOAAutoID();
                lForm.Price = 12000;
                lForm.Period = 12;
                lForm.Rate = 0;
                lForm.Date = new DateTime(2024, 1, 1);
                lForm.LoadData(lFlat);
                // 12000 over 12 periods at 0% gives twelve instalments of 1000.
                App.Call(lForm, "aGenerate_Click", null, EventArgs.Empty);
                DataTable lTable = App.Get<DataView>(lForm, "_FilterView").Table;
                // Setting flp_pay_auto_id to 0 on the first two rows marks them as paid before the
                // price changes.
                lTable.Rows[0]["flp_pay_auto_id"] = 0;
                lTable.Rows[1]["flp_pay_auto_id"] = 0;

                // Two instalments of 1000 paid; the rest of a price lowered to 6000 is spread over
                // the other ten, so the balance comes down to 0.
                lForm.Price = 6000;
                App.Call(lForm, "aGenerate_Click", null, EventArgs.Empty);
                // The two paid rows stay at 1000, and (6000 - 2000) / 10 = 400 for each remaining
                // instalment.
                Assert.Equal(new[] { 1000m, 1000m, 400m }, lTable.Rows.Cast<DataRow>().Take(3).Select(_Row => Convert.ToDecimal(_Row["flp_amount"])));
                Assert.Equal(0m, Convert.ToDecimal(lTable.Rows[lTable.Rows.Count - 1]["balance"]));
            }
        }

        #region "Helpers"
        /// <summary>The group item menu of 租金 (group 2) for units, as the unit menu opens it.</summary>
        private static rental.Menu.GroupItemMenuForm GroupMenu()
        {
            // GroupAutoID 2 matches the group of the accounts and expenses that the tests insert.
            var lMenu = new rental.Menu.GroupItemMenuForm() { Type = EventType.Flat, GroupAutoID = 2, Text = "租金項目" };
            // This builds the menu's buttons, which Click then finds by caption.
            lMenu.LoadButtion("租金項目");
            return lMenu;
        }

        /// <summary>Answers the 繳款 dialog: picks the unit (pFlat > 0), keeps every unpaid charge ticked, pays pAmount.</summary>
        private static Action<Form> Pay(long pFlat, string pAmount, bool pSaved = true)
        {
            return pForm =>
            {
                var lEdit = Find<InvoiceEdit>(pForm);
                if (pFlat > 0) App.Get<ComboBox>(lEdit, "aFlat").SelectedValue = pFlat;
                App.Get<TextBox>(lEdit, "aAmount").Text = pAmount;
                Click(pForm, "儲存");
                // Callers that expect a refused save pass false and check DialogResult themselves.
                if (pSaved) Assert.Equal(DialogResult.OK, pForm.DialogResult);
            };
        }

        private static long AddFlat(string pCode, int pType)
        {
            // Each unit gets its own customer, named after the unit code.
            long lCustomer = Insert("insert into Customer (cus_name, cus_address, cus_tel, cus_fax) values ('Tenant " + pCode + "', '1 Road', '2345', '')");
            return Insert(string.Format("insert into Flat (flat_code, flat_contract, flat_type, flat_enabled, flat_cus_auto_id, flat_own_auto_id, flat_blg_auto_id, flat_fulladdress) values ('{0}', '', {1}, 1, {2}, -1, -1, '')", pCode, pType, lCustomer));
        }

        private static void AddExpense(long pFlat, long pAccount, DateTime pDate, decimal pAmount)
        {
            // Starting from the grid's empty row gives the row the columns that
            // InvoiceEdit.AddExpense reads.
            DataRow lRow = ExpenseGridControl.GetNewRowByEmpty();
            lRow["exp_acc_auto_id"] = pAccount;
            lRow["exp_grp_auto_id"] = 2;
            lRow["exp_date"] = pDate;
            lRow["exp_amount"] = pAmount;
            lRow["exp_remark"] = "Rent";
            InvoiceEdit.AddExpense(lRow, pFlat, ExpenseType.Normal);
        }

        #endregion
    }
}
