/*
 * Builds a monthly per-property summary report for flats and vehicles. Rows come from the Flat
 * table joined with mortgage, owner, bank listing, tenant and reference data. They are then
 * extended with computed money and mortgage columns, plus configurable event columns parsed from a
 * settings string into _EventColumnList. PrepareEvent turns that list into grid and table columns
 * named col_0, col_1 and so on, and LoadEvent then fills them for each row. Both walk the list in
 * the same order, so it must not change between the two calls. OnShowForm wires a search panel
 * whose handler calls LoadData for three sections and places each result in one spreadsheet.
 */
namespace rental.Report.Account {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// Works as a single reusable grid. Each LoadData call clears and rebuilds the view's columns
    /// and replaces the data source, so a section's data stays bound only until the next LoadData
    /// call.
    /// </summary>
    public class PivotSummaryReport : GridReport {
        private IContainer components = null;
        /// <summary>
        /// Event column groups read from settings. The key is the grid position where the group's
        /// columns start. In each string, a leading ! marks an expense date, # an expense amount, @
        /// a payment amount, and no marker an event date. An optional |caption part gives the
        /// column header. InitEventList clears and refills the list on every LoadData.
        /// </summary>
        public Dictionary<int, List<string>> _EventColumnList = new Dictionary<int, List<string>>();

        /// <summary>
        /// Sets up the designer container, then enables the base report's pivot grid and
        /// spreadsheet modes.
        /// </summary>
        public PivotSummaryReport() {
            this.InitializeComponent();
            base.UsePivotGrid();
            base.UseSpreadSheet();
        }

        /// <summary>
        /// Removes every !, # and @ anywhere in the entry. When a | is present, it returns the text
        /// before the first | as the lookup name, or the text after it as the header if
        /// pReturnCaption is set. For example "#Rent|Monthly rent" gives "Rent" or "Monthly rent",
        /// while "!Licence" with no | gives "Licence" either way.
        /// </summary>
        private string CutPrefix(string pCaption, bool pReturnCaption = false) {
            string pattern = pCaption.Replace("#", "").Replace("@", "").Replace("!", "");
            if ( pattern.IndexOf( '|' ) >= 0) {
                // The | test above guarantees at least two parts, so strArray[1] always exists;
                // with more than one |, only the second segment is used as the caption.
                string[] strArray = pattern.Split( "|".ToArray<char>());
                pattern = strArray[0];
                if (pReturnCaption) {
                    pattern = strArray[1];
                }
            }
            return pattern;
        }

        /// <summary>
        /// Queries FlatExpense rows for one flat, narrowed by an optional account group, date range
        /// and paid flag, and sorted newest first. It returns the exp_amount of the first row only,
        /// or 0 when nothing matches or that amount is null. For example, matching rows dated the
        /// 3rd, 10th and 20th give the amount of the 20th.
        /// </summary>
        public decimal GetExpense(long pFlatAutoID, DateTime? pStartDate = new DateTime?(), DateTime? pEndDate = new DateTime?(), int pAccountGroup = -1, bool pPaidOnly = false) {
            decimal expenseAmount = 0M;
            string sql = string.Format("select exp_amount as total from FlatExpense where exp_flat_auto_id = {0} ", pFlatAutoID);
            // The default of -1 means any account group.
            if (pAccountGroup > -1) {
                sql = sql + string.Format(" and exp_grp_auto_id = {0} ", pAccountGroup);
            }
            if (pStartDate.HasValue) {
                sql = sql + string.Format(" and exp_date >= '{0}' ", pStartDate.Value.ToString("yyyy/MM/dd"));
            }
            if (pEndDate.HasValue) {
                // The end bound is moved to the following day and made exclusive, so a row dated
                // at any time on pEndDate is still included; an end of the 31st becomes "before
                // the 1st" of the next month.
                sql = sql + string.Format(" and exp_date < '{0}' ", pEndDate.Value.AddDays( 1.0).ToString("yyyy/MM/dd"));
            }
            if (pPaidOnly) {
                // With pPaidOnly set, only rows whose exp_inv_auto_id is 0 or more are kept.
                sql = sql + " and exp_inv_auto_id > -1 ";
            }
            sql = sql + " order by exp_date desc";
            DataTable table = Common.DBController.Fill(sql);
            if (table.Rows.Count > 0) {
                DataRow row = table.Rows[0];
                if (!row.IsNull("total")) {
                    expenseAmount = Convert.ToDecimal( row["total"]);
                }
            }
            return expenseAmount;
        }
        /// <summary>
        /// Chooses the settings key by property type and mortgage flag and parses it into
        /// _EventColumnList. Any other EventType leaves the list empty, so no event columns are
        /// produced.
        /// </summary>
        public void InitEventList(EventType pType, bool pMortgage) {
            this._EventColumnList.Clear();
            if (pType == EventType.Flat) {
                if (pMortgage) {
                    string mortgageFlatSetting = Common.GetSetting("report_sumflat_mor", "");
                    this.ReadEventFromString(mortgageFlatSetting);
                } else {
                    string flatSetting = Common.GetSetting("report_sumflat", "");
                    this.ReadEventFromString(flatSetting);
                }
            } else if (pType == EventType.Car) {
                string carSetting = Common.GetSetting("report_sumcar", "");
                this.ReadEventFromString(carSetting);
            }
        }

        /// <summary>
        /// Builds the whole report for one property type. It queries the enabled flats of that
        /// type, adds computed columns and rebuilds the grid columns. It then creates and fills the
        /// event columns and computes per-row income, expense and mortgage figures for the month
        /// containing pDate, before binding the table to the grid. A pOwnerAutoID of -1 means all
        /// owners. Each row triggers several further database queries.
        /// </summary>
        public void LoadData(EventType pType, bool pMortgage, DateTime pDate, long pOwnerAutoID = -1L) {
            Mortgage mortgage = new Mortgage();
            // Must run before the mortgage filter below, which embeds mortgage.COAAutoID.
            mortgage.LoadCOAAutoID();
            long pAccountIDChange = -1L;
            long pAccountIDMain = -1L;
            string otherAccountSetting = "";
            string mainAccountSetting = "";
            otherAccountSetting = Common.GetSetting("report_sumother", "");
            mainAccountSetting = Common.GetSetting("report_summain", "");
            // TryParse writes 0 when the setting is empty or not a number, so an unset setting
            // leaves 0 here rather than the -1 assigned above.
            long.TryParse(otherAccountSetting, out pAccountIDChange);
            long.TryParse(mainAccountSetting, out pAccountIDMain);
            string filterSql = "";
            this.InitEventList(pType, pMortgage);
            if (pOwnerAutoID > -1L) {
                filterSql = filterSql + string.Format(" and flat_own_auto_id = {0} ", pOwnerAutoID);
            }
            // Vehicle queries get no mortgage filter at all.
            if (pType == EventType.Flat) {
                // A flat counts as mortgaged when it has a bank ID above -1, at least one
                // FlatPayment under the mortgage account, and is not flagged flat_mortgage_done.
                // The else branch negates each of these three conditions, so a flat with a set
                // bank ID falls into exactly one of the two lists.
                if (pMortgage) {
                    filterSql = filterSql + string.Format(" and \r\n                                    mor_bank_auto_id > -1\r\n                                    and\r\n                                    (select count(_auto_id) as total from [FlatPayment] \r\n                                    where flp_coa_auto_id = {0}\r\n                                    and flp_flat_auto_id = Flat._auto_id) > 0\r\n                                    and isnull(flat_mortgage_done,0) != 1\r\n                                    ", mortgage.COAAutoID);
                } else {
                    filterSql = filterSql + string.Format(" and \r\n                                    (\r\n                                        (\r\n                                        mor_bank_auto_id <= -1\r\n                                        or\r\n                                        (select count(_auto_id) as total from [FlatPayment] \r\n                                        where flp_coa_auto_id = {0}\r\n                                        and flp_flat_auto_id = Flat._auto_id) <= 0\r\n                                        )\r\n                                        or isnull(flat_mortgage_done,0) = 1\r\n                                    )\r\n                                    \r\n                                    ", mortgage.COAAutoID);
                }
            }
            // Left joins keep flats that have no mortgage, owner, bank, tenant or reference row,
            // leaving those columns null; rows are sorted by owner name, then flat code.
            string sql = string.Format("select Flat.*, [mor_flat_auto_id]\r\n                              ,[mor_bank_auto_id]\r\n                              ,[mor_load]\r\n                              ,[mor_account]\r\n                              ,[mor_price]\r\n                              ,[mor_period]\r\n                              ,[mor_enddate]\r\n                              ,[mor_interest]\r\n                              ,[mor_rate]\r\n                              ,[mor_land]\r\n                              ,[mor_fee]\r\n                              ,[mor_insur_price]\r\n                              ,[mor_insur_fire]\r\n                              ,[mor_insur_no]\r\n                              ,[mor_insur_policy]\r\n                              ,[mor_insur_enddate]\r\n                              ,[mor_remark]\r\n                              ,[mor_loan]\r\n                            ,[mor_fire_price]\r\n                            ,[mor_fire_no]\r\n                            ,[mor_fire_policy]\r\n                            ,[mor_fire_enddate]\r\n                              , Owner.own_name\r\n                              , Listings.lst_name\r\n                               , Customer.cus_name\r\n                               , Customer.cus_othername\r\n                               , Customer.cus_main_contact\r\n                               , Customer.cus_tel\r\n                               , Customer.cus_email\r\n                               , Customer.cus_address\r\n                               , Customer.cus_remark\r\n                               , Customer.cus_fax\r\n                               , FlatRef.ref_remark1\r\n                               , FlatRef.ref_remark2\r\n                               , FlatRef.ref_remark3\r\n                               , FlatRef.ref_remark4\r\n                               , FlatRef.ref_remark5\r\n                            from Flat\r\n                            left join FlatMortgage on FlatMortgage.mor_flat_auto_id = Flat._auto_id\r\n                            left join Owner on Owner._auto_id = Flat.flat_own_auto_id\r\n                            left join Listings on Listings._auto_id = FlatMortgage.mor_bank_auto_id\r\n                            left join Customer on Customer._auto_id = Flat.flat_cus_auto_id\r\n                            left join FlatRef on FlatRef.ref_flat_auto_id = Flat._auto_id\r\n                            where Flat.flat_enabled=1 and Flat.flat_type = {0} \r\n                            " + filterSql + "\r\n                            order by Owner.own_name, flat_code", (int) pType);
            DataTable table = Common.DBController.Fill(sql);
            // Computed columns are added before any values are set; rentdate and mortgageperiod
            // are untyped string columns, and the rest are typed for formatting.
            table.Columns.Add("rentdate");
            table.Columns.Add("mortgageperiod");
            table.Columns.Add("mortgageenddate", typeof( DateTime));
            table.Columns.Add("mortgagebalance", typeof(decimal));
            table.Columns.Add("mortgagecapital", typeof(decimal));
            table.Columns.Add("mortgagecapitalremain", typeof(decimal));
            table.Columns.Add("mortgageinterest", typeof(decimal));
            table.Columns.Add("mortgagepaid", typeof(decimal));
            table.Columns.Add("mortgageyear", typeof(decimal));
            table.Columns.Add("mortgagemonthly", typeof(decimal));
            table.Columns.Add("monthlydeposit", typeof(decimal));
            table.Columns.Add("monthlyrent", typeof(decimal));
            table.Columns.Add("monthlyothers", typeof(decimal));
            table.Columns.Add("monthlyexpense", typeof(decimal));
            table.Columns.Add("monthlypayment", typeof(decimal));
            table.Columns.Add("paymentothers", typeof(decimal));
            table.Columns.Add("paymentmain", typeof(decimal));
            table.Columns.Add("grandexpense", typeof(decimal));
            table.Columns.Add("grandpayment", typeof(decimal));
            // mortgagebalance is never written directly: the DataTable evaluates it from the two
            // columns, so capital 800,000 and interest 150,000 show 950,000.
            table.Columns["mortgagebalance"].Expression = "mortgagecapital + mortgageinterest";
            GridView view = this.GetGridView();
            // Columns are cleared on each call, because the same view is reused for every section.
            view.Columns.Clear();
            // The leading column has no caption and no bound field.
            Common.AddNewColumn(view, "", "", 100, FormatType.None, "", HorzAlignment.Center, false, false);
            Common.AddNewColumn(view, "公司名", "own_name", 100, FormatType.None, "", HorzAlignment.Center, false, false);
            Common.AddNewColumn(view, "編號", "flat_code", 100, FormatType.None, "", HorzAlignment.Center, false, false);
            // The column set depends on the type. Flats get an address, registration and audit
            // dates, plus loan figures when mortgaged; vehicles get a purchase price and a second
            // remark.
            if (pType == EventType.Flat) {
                Common.AddNewColumn(view, "地址", "flat_fulladdress", 100, FormatType.None, "", HorzAlignment.Center, false, false);
            }
            Common.AddNewColumn(view, "租金", "flat_rental_size1", 100, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
            if (pType == EventType.Car) {
                Common.AddNewColumn(view, "買入價", "mor_loan", 180, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
            } else if (pType == EventType.Flat) {
                Common.AddNewColumn(view, "商業登記證日 (日/月)", "flat_register_date", 100, FormatType.DateTime, "dd/MM", HorzAlignment.Near, false, true);
                Common.AddNewColumn(view, "核數日 (日/月)", "flat_audit_date", 100, FormatType.DateTime, "dd/MM", HorzAlignment.Near, false, true);
                if (pMortgage) {
                    // Mortgaged flats show the month's instalment here and the purchase price
                    // further on; other flats show the purchase price here.
                    Common.AddNewColumn(view, "每月供款", "mortgagemonthly", 180, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
                } else {
                    Common.AddNewColumn(view, "買入價", "mor_loan", 180, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
                }
            }
            if (pType == EventType.Flat) {
                if (pMortgage) {
                    Common.AddNewColumn(view, "買入價", "mor_loan", 180, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
                    Common.AddNewColumn(view, "貸款額", "mortgagebalance", 180, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
                    Common.AddNewColumn(view, "供款期", "mortgageperiod", 100, FormatType.None, "", HorzAlignment.Near, false, false);
                    Common.AddNewColumn(view, "利息", "mortgageinterest", 180, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
                    Common.AddNewColumn(view, "本金", "mortgagecapital", 180, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
                    Common.AddNewColumn(view, "尚餘本金", "mortgagecapitalremain", 180, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
                }
            }
            Common.AddNewColumn(view, "收入", "monthlyexpense", 120, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
            Common.AddNewColumn(view, "支出", "monthlypayment", 120, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
            Common.AddNewColumn(view, "什項支出", "paymentothers", 120, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
            Common.AddNewColumn(view, "維修支出", "paymentmain", 120, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
            Common.AddNewColumn(view, "累積年收入", "grandexpense", 120, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
            Common.AddNewColumn(view, "累積年支出", "grandpayment", 120, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
            Common.AddNewColumn(view, "租戶名", "cus_name", 120, FormatType.None, "", HorzAlignment.Near, false, false);
            Common.AddNewColumn(view, "租戶電話", "cus_tel", 120, FormatType.None, "", HorzAlignment.Near, false, false);
            Common.AddNewColumn(view, "租戶地址", "cus_address", 120, FormatType.None, "", HorzAlignment.Near, false, false);
            Common.AddNewColumn(view, "租戶電郵", "cus_email", 120, FormatType.None, "", HorzAlignment.Near, false, false);
            Common.AddNewColumn(view, "按金", "monthlydeposit", 120, FormatType.Numeric, "n2", HorzAlignment.Far, false, false);
            if (pType == EventType.Flat) {
                Common.AddNewColumn(view, "起租日", "flat_startdate", 120, FormatType.DateTime, "yyyy/MM/dd", HorzAlignment.Near, false, false);
                Common.AddNewColumn(view, "完租日", "flat_enddate", 120, FormatType.DateTime, "yyyy/MM/dd", HorzAlignment.Near, false, false);
                Common.AddNewColumn(view, "備註1", "flat_remark", 120, FormatType.None, "", HorzAlignment.Near, false, false);
            } else if (pType == EventType.Car) {
                Common.AddNewColumn(view, "備註1", "flat_remark", 120, FormatType.None, "", HorzAlignment.Near, false, false);
                Common.AddNewColumn(view, "備註2", "ref_remark1", 120, FormatType.None, "", HorzAlignment.Near, false, false);
            }
            DateTime today = Common.DBController.GetSystemDateTime().Date;
            // Only pDate's year and month are used: any day in February of a leap year gives the
            // 1st to the 29th, and endDate is inclusive for the calls below.
            DateTime startDate = new DateTime(pDate.Year, pDate.Month, 1);
            DateTime endDate = startDate.AddMonths(1).AddDays(-1.0);
            // PrepareEvent must come first so the col_N columns exist in both the view and the
            // table before LoadEvent writes into them. LoadEvent gets no end date, so each entry
            // runs to the end of startDate's month.
            this.PrepareEvent(table, view);
            this.LoadEvent(table, startDate, null, false);
            foreach (DataRow row in table.Rows) {
                long pFlatAutoID = Convert.ToInt64(row["_auto_id"]);
                // The unbounded summary feeds the totals and paid amounts; the month-bounded one
                // feeds the monthly instalment.
                DataTable allMortgageSummary = mortgage.GetMortgageSummary(pFlatAutoID, null, null);
                DataTable monthMortgageSummary = mortgage.GetMortgageSummary(pFlatAutoID, startDate, endDate);
                // Group 1 is read with no date limit, while groups 2 and 3 are read only within
                // the month; all three pass the paid flag, so only invoice-linked rows count.
                decimal expense = this.GetExpense(pFlatAutoID, null, null, 1, true);
                decimal monthlyRent = this.GetExpense(pFlatAutoID, startDate, endDate, 2, true);
                decimal monthlyOthers = this.GetExpense(pFlatAutoID, startDate, endDate, 3, true);
                row["monthlydeposit"] = expense;
                row["monthlyrent"] = monthlyRent;
                row["monthlyothers"] = monthlyOthers;
                row["monthlyexpense"] = COA.GetCOAIncome(-1L,startDate, endDate, pFlatAutoID, -1L, ChartOfAccountKind.Income);
                row["monthlypayment"] = COA .GetCOAPayment(-1L , startDate, endDate, pFlatAutoID , false, ChartOfAccountKind.Expense );
                int apply = new COA(ChartOfAccountKind.Expense, 0M).GetDRSide() ? 1 : -1;
                // Any ID of 0 or more, including the 0 left by an unparsed setting, queries that
                // account's payments for the month; only a negative ID gives 0. The maintenance
                // account below follows the same rule.
                if (pAccountIDChange > -1L) {
                    row["paymentothers"] = COA.GetCOAPayment(pAccountIDChange, startDate, endDate, pFlatAutoID, true, null);
                } else {
                    row["paymentothers"] = 0;
                }
                if (pAccountIDMain > -1L) {
                    row["paymentmain"] = COA.GetCOAPayment(pAccountIDMain, startDate, endDate, pFlatAutoID , true, null );
                } else {
                    row["paymentmain"] = 0;
                }
                // These cumulative figures span the whole calendar year of pDate, from 1 January
                // to 31 December, regardless of the chosen month.
                row["grandexpense"] = COA.GetCOAIncome(-1L, new DateTime(pDate.Year, 1, 1), new DateTime(pDate.Year, 12, 0x1f), pFlatAutoID, -1L, ChartOfAccountKind.Income);
                row["grandpayment"] = COA.GetCOAPayment(-1L, new DateTime(pDate.Year, 1, 1), new DateTime(pDate.Year, 12, 0x1f), pFlatAutoID, false, ChartOfAccountKind.Expense);
                decimal paidCapital = 0M;
                decimal totalCapital = 0M;
                decimal paidInterest = 0M;
                decimal totalInterest = 0M;
                decimal paidInstalmentCount = 0M;
                decimal totalInstalmentCount = 0M;
                decimal monthlyInstalment = 0M;
                // Summary rows with sumtype 0 add into the totals and rows with sumtype 1 into the
                // paid amounts; other sumtype values are ignored.
                foreach (DataRow summaryRow in allMortgageSummary.Rows) {
                    if (Convert.ToInt32(summaryRow["sumtype"]) == 0) {
                        totalCapital += Convert.ToDecimal(summaryRow["totalamount"]);
                        totalInterest += Convert.ToDecimal(summaryRow["totalinterest"]);
                        totalInstalmentCount += Convert.ToDecimal(summaryRow["totalcount"]);
                        continue;
                    }
                    if (Convert.ToInt32(summaryRow["sumtype"]) == 1) {
                        paidCapital += Convert.ToDecimal(summaryRow["totalamount"]);
                        paidInterest += Convert.ToDecimal(summaryRow["totalinterest"]);
                        paidInstalmentCount += Convert.ToDecimal(summaryRow["totalcount"]);
                    }
                }
                foreach (DataRow monthSummaryRow in monthMortgageSummary.Rows) {
                    // Every row of the month summary counts, whatever its sumtype; each adds
                    // principal plus interest, so 3,000 and 1,200 add 4,200.
                    monthlyInstalment += Convert.ToDecimal(monthSummaryRow["totalamount"]) + Convert.ToDecimal(monthSummaryRow["totalinterest"]);
                }
                row["mortgagemonthly"] = monthlyInstalment;
                row["mortgagepaid"] = paidCapital + paidInterest;
                row["mortgagecapital"] = totalCapital;
                // Remaining principal is total less paid: 600,000 total and 150,000 paid leave
                // 450,000.
                row["mortgagecapitalremain"] = totalCapital - paidCapital;
                row["mortgageinterest"] = totalInterest;
                // Dividing the instalment count by 12 gives years, so 240 instalments give 20 and
                // 30 give 2.5.
                row["mortgageyear"] = totalInstalmentCount / new decimal(12, 0, 0, false, 0);
                row["mortgageperiod"] = string.Format("{0} / {1}", totalInstalmentCount, paidInstalmentCount + totalInstalmentCount);
                DataRow lastDate = mortgage.GetMortgageLastDate(pFlatAutoID, Mortgage.MortgageDateType.LastDate);
                // When no last mortgage date is found, mortgageenddate stays null.
                if (lastDate != null) {
                    row["mortgageenddate"] = lastDate["flp_date"];
                }
                // rentdate is filled only when both lease dates are present, written as start -
                // end in yyyy/MM/dd.
                if ((!row.IsNull("flat_startdate") && !row.IsNull("flat_enddate"))) {
                    row["rentdate"] = string.Format("{0} - {1}", Convert.ToDateTime(row["flat_startdate"]).ToString("yyyy/MM/dd"), Convert.ToDateTime(row["flat_enddate"]).ToString("yyyy/MM/dd"));
                }
                // For vehicles, the tenant, rent, deposit and purchase price columns are replaced
                // by values from the vehicle's first FlatRef row. When there is no such row, the
                // joined tenant and mortgage values stay.
                if (pType == EventType.Car) {
                    DataTable flatRefTable = Common.DBController.Fill(string.Format("select * from FlatRef where ref_flat_auto_id = {0}", pFlatAutoID));
                    if (flatRefTable.Rows.Count > 0) {
                        row["cus_name"] = flatRefTable.Rows[0]["ref_25"].ToString();
                        row["cus_tel"] = flatRefTable.Rows[0]["ref_27"].ToString();
                        row["cus_address"] = flatRefTable.Rows[0]["ref_28"].ToString();
                        row["cus_email"] = flatRefTable.Rows[0]["ref_38"].ToString();
                        decimal rentAmount = 0M;
                        decimal depositAmount = 0M;
                        decimal purchasePrice = 0M;
                        // Currency text has $ and commas stripped first, so "$12,500.00" parses as
                        // 12500.00. A value that still fails to parse leaves 0, because TryParse
                        // writes 0 on failure.
                        if (decimal.TryParse(flatRefTable.Rows[0]["ref_35"].ToString().Replace("$", "").Replace(",", ""), out rentAmount)) {
                        }
                        if (decimal.TryParse(flatRefTable.Rows[0]["ref_36"].ToString().Replace("$", "").Replace(",", ""), out depositAmount)) {
                        }
                        if (decimal.TryParse(flatRefTable.Rows[0]["ref_39"].ToString().Replace("$", "").Replace(",", ""), out purchasePrice)) {
                        }
                        row["flat_rental_size1"] = rentAmount;
                        row["monthlydeposit"] = depositAmount;
                        row["mor_loan"] = purchasePrice;
                    }
                }
            }
            // The table is bound only after every row has been filled.
            base.MainDataView = new DataView(table);
            this.GetGrid().DataSource = this.MainDataView;
        }
        /// <summary>
        /// Fills the col_N columns for every row. For each flat it calls Event.InitDataTable, then
        /// walks _EventColumnList in the same order as PrepareEvent, so the Nth entry lands in
        /// col_N. When pEndDate is null, pStartDate must have a value, because the end of its month
        /// is derived from it; reading Value on an empty nullable throws InvalidOperationException.
        /// </summary>
        public void LoadEvent(DataTable pDataTable, DateTime? pStartDate, DateTime? pEndDate, bool pUseLastDate) {
            foreach (DataRow row in pDataTable.Rows) {
                long pFlatAutoID = Convert.ToInt64(row["_auto_id"]);
                // Called once per flat, before that flat's entries are resolved;
                // Event.GetEventDate below is passed no flat ID.
                Event.InitDataTable(pFlatAutoID);
                // Numbering restarts for each row, so it lines up with the numbering PrepareEvent
                // used when it created the columns.
                int columnNumber = 0;
                foreach (int groupPosition in this._EventColumnList.Keys) {
                    foreach (string eventEntry in this._EventColumnList[groupPosition]) {
                        string columnName = "col_" + columnNumber.ToString();
                        DateTime? endDate;
                        // An explicit end date wins; otherwise the range runs to the last day of
                        // pStartDate's month.
                        if (pEndDate.HasValue) {
                            endDate = pEndDate;
                        } else {
                            endDate = new DateTime?(pStartDate.Value.AddMonths(1).AddDays(-1.0));
                        }
                        // Only the first character selects the branch, and CutPrefix then strips
                        // every marker to form the lookup name. An ! entry stores the expense date
                        // found by that name, or null when none is found.
                        if (eventEntry.StartsWith("!")) {
                            DateTime? expenseDate = Common.GetExpenseDateByName(pFlatAutoID, this.CutPrefix(eventEntry, false), pStartDate, endDate, null);
                            if (expenseDate.HasValue) {
                                row[columnName] = expenseDate.Value;
                            } else {
                                row[columnName] = DBNull.Value;
                            }
                        } else if (eventEntry.StartsWith("#")) {
                            // A # entry stores the expense amount for that name within the range,
                            // and an @ entry stores the payment amount.
                            decimal expenseAmount = Common.GetExpenseByName(pFlatAutoID, this.CutPrefix(eventEntry, false), pStartDate, endDate, true);
                            row[columnName] = expenseAmount;
                        } else if (eventEntry.StartsWith("@")) {
                            decimal paymentAmount = Common.GetPaymentByName(pFlatAutoID, this.CutPrefix(eventEntry, false), pStartDate, endDate);
                            row[columnName] = paymentAmount;
                        } else {
                            // Plain entries pass the raw pEndDate rather than the computed end,
                            // with the whole entry text as the event name, and store null when no
                            // date comes back.
                            DateTime? eventDate = Event.GetEventDate(pStartDate, pEndDate, eventEntry, pUseLastDate);
                            if (eventDate.HasValue && eventDate.HasValue) {
                                row[columnName] = eventDate.Value;
                            } else {
                                row[columnName] = DBNull.Value;
                            }
                        }
                        columnNumber++;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the grid column and the table column for each event entry, skipping any that
        /// already exist, so a repeat call on the same view and table adds nothing twice. The group
        /// key becomes the AbsoluteIndex of its first column, and each further entry takes the next
        /// index. For example, keys 5 and 9 with two entries and one entry place col_0 at 5, col_1
        /// at 6 and col_2 at 9.
        /// </summary>
        public void PrepareEvent(DataTable pDataTable, GridView pView) {
            int columnNumber = 0;
            foreach (int groupPosition in this._EventColumnList.Keys) {
                int columnPosition = groupPosition;
                foreach (string eventEntry in this._EventColumnList[groupPosition]) {
                    string columnName = "col_" + columnNumber.ToString();
                    if (pView.Columns.ColumnByFieldName(columnName) == null) {
                        // # and @ entries are numeric with two decimals and right-aligned; all
                        // other entries are left-aligned dates.
                        bool isAmount = eventEntry.StartsWith("#") || eventEntry.StartsWith("@");
                        GridColumn column = Common.AddNewColumn(pView, this.CutPrefix(eventEntry, true), columnName, -1, isAmount ? FormatType.Numeric : FormatType.DateTime, isAmount ? "n2" : "yyyy/MM/dd", isAmount ? HorzAlignment.Far : HorzAlignment.Near, false, false);
                        column.AbsoluteIndex = columnPosition++;
                    }
                    if (!pDataTable.Columns.Contains(columnName)) {
                        if (eventEntry.StartsWith("#") || eventEntry.StartsWith("@")) {
                            pDataTable.Columns.Add(columnName, typeof(decimal));
                            // Amount columns start at 0 for rows that have no value yet, but still
                            // accept DBNull.
                            pDataTable.Columns[columnName].DefaultValue = 0;
                            pDataTable.Columns[columnName].AllowDBNull = true;
                        } else if (eventEntry.StartsWith("!")) {
                            pDataTable.Columns.Add(columnName, typeof(DateTime));
                            pDataTable.Columns[columnName].AllowDBNull = true;
                        } else {
                            pDataTable.Columns.Add(columnName, typeof(DateTime));
                            pDataTable.Columns[columnName].AllowDBNull = true;
                        }
                    }
                    // The counter advances even when a column already existed, which keeps col_N
                    // aligned with LoadEvent.
                    columnNumber++;
                }
            }
        }

        /// <summary>
        /// Parses one group per line: an integer key followed by comma-separated entries, so
        /// "5,!Licence|Licence due,#Rent" becomes key 5 with two entries. Empty lines, lines with
        /// no comma, and lines whose first field is not an integer are skipped; a repeated key
        /// replaces the earlier line's list. Entries are kept as written, so a space after a comma
        /// becomes part of the entry and its first character.
        /// </summary>
        private void ReadEventFromString(string _Format) {
            if (!string.IsNullOrEmpty(_Format)) {
                string line;
                // ReadLine splits on \n, \r or \r\n, so settings saved with either line ending
                // parse the same way.
                System.IO.StringReader reader = new System.IO.StringReader(_Format);
                while ((line = reader.ReadLine()) != null) {
                    if (string.IsNullOrEmpty(line)) continue;
                    string[] source = line.Split(",".ToCharArray());
                    if (source.Length < 2) continue;
                    int pEventID = -1;
                    if (int.TryParse(source[0], out pEventID)) {
                        string[] destinationArray = new string[source.Length - 1];
                        System.Array.Copy(source, 1, destinationArray, 0, destinationArray.Length);
                        this._EventColumnList[pEventID] = new List<string>(destinationArray);
                    }
                }
            }
		}
		
		/// <summary>
		/// Creates the report and its search panel, fills the spreadsheet column keys from building
		/// names, and subscribes a search handler that rebuilds the whole spreadsheet. The handler
		/// is attached before PerformSearch, so the first search already runs it. The handler
		/// captures the locals declared here and overwrites them on each search.
		/// </summary>
		public static void OnShowForm(string pCaption, EventType pEventType) {
            double _IncomeTotal = 0d;
            double _ExpenseTotal = 0d;
            double _MortgageTotal = 0d;
            PivotSummaryReport _Grid = new PivotSummaryReport();
            PivotInOutReportSearch _Search = new PivotInOutReportSearch();
            _Search.SetTypeAutoID((int)pEventType);
            _Search.HideOwner();
            DateTime _SystemStartDate = new DateTime(_Search.Year, _Search.Month, 1);
            _Grid.BeginSpreadSheetUpdate();
            _Grid.ClearSpreadSheet("");
            _Grid.ResetRowIndex();
            long _OwnerAutoID = _Search.GetOwnerAutoID();
            string _OwnerName = _Search.GetOwnerName();
            // flat_type comes from the search panel, which was given pEventType just above.
            string _OwnerWhere = string.Format(" where flat_type = {0}", _Search.GetTypeAutoID());
            if (_OwnerAutoID > -1L) _OwnerWhere += string.Format(" and flat_own_auto_id = {0}", _OwnerAutoID);
            string _BuildingSql = "select\r\n                                    distinct Building.blg_name\r\n                                    from Building\r\n                                    left join Flat on Flat.flat_blg_auto_id = Building._auto_id\r\n                                    " + _OwnerWhere;
            DataTable _BuildingDataTable = Common.DBController.Fill(_BuildingSql);
            // Each distinct building name becomes a spreadsheet column key, numbered upward from
            // 4.
            int columnIndex = 4;
            _Grid.ClearSpreadSheetColumnKey();
            foreach (DataRow row in _BuildingDataTable.Rows) {
                _Grid.SetSpreadSheetColumnKey(row["blg_name"].ToString(), columnIndex++);
            }
            _Grid.HideShowSpreadSheetColumn(0, false);
            _Grid.AutoFitSpreadSheet();
            _Grid.EndSpreadSheetUpdate();
            _Search.OnSearch += delegate(object sender, EventArgs e) {
                // The wait cursor is set only when the grid is already hosted in a form; the
                // default cursor is restored the same way at the end.
                if (_Grid.FindForm() != null) _Grid.FindForm().Cursor = System.Windows.Forms.Cursors.WaitCursor;
                _SystemStartDate = new DateTime(_Search.Year, _Search.Month, 1);
                _IncomeTotal = 0d;
                _ExpenseTotal = 0d;
                _MortgageTotal = 0d;
                _Grid.BeginSpreadSheetUpdate();
                _Grid.ClearSpreadSheet("");
                _Grid.ResetRowIndex();
                _OwnerAutoID = _Search.GetOwnerAutoID();
                _OwnerName = _Search.GetOwnerName();
                _OwnerWhere = string.Format(" where flat_type = {0}", _Search.GetTypeAutoID());
                if (_OwnerAutoID > -1L) _OwnerWhere += string.Format(" and flat_own_auto_id = {0}", _OwnerAutoID);
                _BuildingSql = "select\r\n                                    distinct Building.blg_name\r\n                                    from Building\r\n                                    left join Flat on Flat.flat_blg_auto_id = Building._auto_id\r\n                                    " + _OwnerWhere;
                // For vehicles the list comes from distinct flat codes instead, aliased to
                // blg_name so the result has the same shape as the building query.
                if (_Search.GetEventType() == EventType.Car) {
                    _BuildingSql = "select\r\n                                    distinct Flat.flat_code as blg_name\r\n                                    from Flat\r\n                                    " + _OwnerWhere;
                }
                _BuildingDataTable = Common.DBController.Fill(_BuildingSql);
                // This binding is replaced by the first LoadData call below.
                _Grid.GetGrid().DataSource = new DataView(_BuildingDataTable);
                GridView view = _Grid.GetGridView();
                // The three sections always load in this fixed order, whatever type the search
                // panel holds: mortgaged flats, other flats, then vehicles. Each caption goes in
                // column 1 of the row just before the current row index. Each LoadData replaces
                // the grid's data before AddMainGrid is called for it.
                _Grid.SetCellInfo(0, 1, "有按揭物業", "rowfieldcaption");
                _Grid.LoadData(EventType.Flat, true, new DateTime(_Search.Year, _Search.Month, 1), _OwnerAutoID);
                _Grid.AddMainGrid(3);
                _Grid.SetCellInfo(_Grid.GetCurrentRowIndex() - 1, 1, "無按揭物業", "rowfieldcaption");
                _Grid.LoadData(EventType.Flat, false, new DateTime(_Search.Year, _Search.Month, 1), _OwnerAutoID);
                _Grid.AddMainGrid(3);
                _Grid.SetCellInfo(_Grid.GetCurrentRowIndex() - 1, 1, "中港車牌", "rowfieldcaption");
                _Grid.LoadData(EventType.Car, false, new DateTime(_Search.Year, _Search.Month, 1), _OwnerAutoID);
                _Grid.AddMainGrid(0);
                _Grid.AutoFitSpreadSheet();
                _Grid.EndSpreadSheetUpdate();
                if (_Grid.FindForm() != null) _Grid.FindForm().Cursor = System.Windows.Forms.Cursors.Default;
            };
            _Grid.UseSpreadSheet();
            _Search.PerformSearch();
            // Shows the form through the base class after the first search has already filled the
            // spreadsheet.
            GridReport.OnShowForm(pCaption, _Grid, _Search, false, true, true);
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: creates the component container and sets font-based scaling.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
