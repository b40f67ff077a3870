/*
 * Builds a monthly income-and-expense spreadsheet with one column per building, as a pivot over
 * date, property and remark rows with amounts summed. OnShowForm creates the report and a search
 * panel and reads a building list to key the spreadsheet columns. It then calls LoadData three
 * times (income, expense, mortgage), and after each call AddSpreadSheet appends a section whose
 * returned total feeds a closing net summary. LoadData fills the pivot from several SQL queries
 * merged into one table and sorted through MainDataView. The OnSearch handler repeats the same
 * sequence and overwrites the totals, dates and owner values it shares with the first build.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;

namespace rental.Report.Account
{
    public partial class PivotInOutReport : GridReport
    {
        /// <summary>
        /// Field initializers set both dates to today. This widens them to the whole current year,
        /// then defines the pivot fields and loads the building list.
        /// </summary>
        public PivotInOutReport()
        {
            InitializeComponent();
            // _StartDate becomes day 1 of month 1 of the current year. The next line reads this
            // updated year, so the end becomes 12/31 of that same year.
            _StartDate = new DateTime(_StartDate.Year, 1, 1);
            _EndDate = new DateTime(_StartDate.Year, 12, 31);
            // Pivot fields are defined before any data is bound, and LoadData later produces rows
            // whose column names match them.
            InitGrid();
            LoadBuilding();
        }

        /// <summary>
        /// exp_date, flat_code and exp_remark become row fields, blg_name the column field so each
        /// building gets its own column, and exp_amount the summed field. The search handler in
        /// OnShowForm restores this same row order 0, 1, 2 with SetFieldOrder after re-adding two
        /// of them.
        /// </summary>
        public void InitGrid()
        {
            GetPivodFooterGrid().AddRow("exp_date", "日期", 100, "yyyy/MM/dd", typeof(DateTime));
            GetPivodFooterGrid().AddRow("flat_code", "物業", 100, "");
            GetPivodFooterGrid().AddRow("exp_remark", "內容", 100, "");
            GetPivodFooterGrid().AddColumn("blg_name", "大廈", 130, "-");
            GetPivodFooterGrid().AddCalculate("exp_amount", "金額", 100);
            UsePivotGrid();
        }

        /// <summary>
        /// Reads every building name, sorted, into the _BuildingDataTable field; GetBuildingCount
        /// is the reader of that field.
        /// </summary>
        public void LoadBuilding()
        {
            string strSQL = string.Format(@"select
                                        Building.blg_name
                                        from Building
                                        order by blg_name");
            _BuildingDataTable = Common.DBController.Fill(strSQL);
        }

        /// <summary>
        /// Returns 0 before LoadBuilding has filled the table or when Fill gave null; otherwise the
        /// row count, e.g. 12 buildings give 12.
        /// </summary>
        public int GetBuildingCount()
        {
            if (_BuildingDataTable != null)
                return _BuildingDataTable.Rows.Count;
            return 0;
        }

        /// <summary>
        /// OnShowForm removes exp_date and flat_code before the mortgage section, and the search
        /// handler adds them back before the next build.
        /// </summary>
        public void RemoveField(string pField)
        {
            GetPivodFooterGrid().RemoveField(pField);
        }

        /// <summary>
        /// Loads one month of rows into the pivot. pMortgage is tested before pIncome, so (true,
        /// true) loads mortgage sums, (true, false) income and (false, false) expenses; OnShowForm
        /// uses exactly these three pairs. An owner id of -1 or lower means no owner filter, and
        /// pEventType is matched against Flat.flat_type.
        /// </summary>
        public void LoadData(string pCaption, DateTime pYearMonth, bool pIncome, bool pMortgage, long pOwnerAutoID, int pEventType)
        {
            string strFlatCode = "";
            string strPaymentRemark = "";

            // Any day of pYearMonth maps to the first of that month, and the end is the day before
            // the first of the next month. A 30-day month gives days 1 to 30, and a leap-year
            // February gives 1 to 29.
            _StartDate = new DateTime(pYearMonth.Year, pYearMonth.Month, 1);
            _EndDate = _StartDate.AddMonths(1).AddDays(-1);
            // Line breaks inside pCaption become spaces, followed by a newline and the start-end
            // range in yyyy/MM/dd.
            GridViewCaption = string.Format("{0}\r\n{1} - {2}", pCaption.Replace("\r\n", " "), _StartDate.ToString("yyyy/MM/dd"), _EndDate.ToString("yyyy/MM/dd"));

            string flatSQL = string.Format(@"select
                                        Building.blg_name
                                        , Flat._auto_id
                                        , Flat.flat_code
                                        from Building
                                        left join Flat on Flat.flat_blg_auto_id = Building._auto_id
                                        where flat_type = {0}", pEventType);

            // This local table hides the field of the same name, so the building list from the
            // constructor is untouched and GetBuildingCount keeps returning its count. The seven
            // typed columns give Merge a fixed schema, and each query result is appended to it by
            // column name.
            System.Data.DataTable _BuildingDataTable = new System.Data.DataTable();
            _BuildingDataTable.Columns.Add("blg_name", typeof(string));
            _BuildingDataTable.Columns.Add("_auto_id", typeof(long));
            _BuildingDataTable.Columns.Add("flat_code", typeof(string));
            _BuildingDataTable.Columns.Add("exp_date", typeof(DateTime));
            _BuildingDataTable.Columns.Add("exp_remark", typeof(string));
            _BuildingDataTable.Columns.Add("inv_paydate", typeof(DateTime));
            _BuildingDataTable.Columns.Add("exp_amount", typeof(decimal));

            // Shared filter appended to every query below. It starts with "and" because each query
            // already has a where clause, and an owner id of -1 skips the owner condition.
            string s_Criteria = string.Format(" and Flat.flat_type = {0} ", pEventType);
            if (pOwnerAutoID > -1)
                s_Criteria += string.Format(" and Flat.flat_own_auto_id = {0}", pOwnerAutoID);

            // By default rows are grouped by the real Building table. For event type 2, Flat is
            // joined a second time under the alias Building on its own id, so each flat stands in
            // for a building and its flat_code becomes blg_name, giving one pivot column per flat.
            string strJoinBuilding = "Building on Building._auto_id = Flat.flat_blg_auto_id";
            string strDynamicBuilding = "Building.blg_name";
            string strGroupBuilding = "Building.blg_name";
            if (pEventType == 2)
            {
                strJoinBuilding = "Flat Building on Building._auto_id = Flat._auto_id";
                strDynamicBuilding = "Building.flat_code as blg_name";
                strGroupBuilding = "Building.flat_code";
            }

            // This branch sums FlatPayment.flp_total per building (or per flat for type 2) over
            // rows whose flp_pay_auto_id is 0, one row per group. Date, id and code columns get
            // typed placeholders (null datetimes, bigint -1, empty string) so the rows fit the
            // table schema on Merge.
            if (pMortgage)
            {
                // Each query's window is the start date inclusive and end date plus one day
                // exclusive, so records at any time on the month's last day are still counted.
                string strSQL = string.Format(@"select
                                                CONVERT(datetime, null) as exp_date
                                                , '供款' as exp_remark
                                                , CONVERT(datetime, null) as inv_paydate
                                                , " + strDynamicBuilding + @"
                                                , CONVERT(bigint, -1) as _auto_id
                                                , '' as flat_code
                                                , sum(FlatPayment.flp_total) as exp_amount
                                                from FlatPayment
                                                inner join Flat on Flat._auto_id = FlatPayment.flp_flat_auto_id
                                                inner join " + strJoinBuilding + @"
                                                inner join ChartOfAccount on ChartOfAccount._auto_id = FlatPayment.flp_coa_auto_id
                                        where FlatPayment.flp_date >= '{0}' and FlatPayment.flp_date < '{1}' 
                                        and FlatPayment.flp_pay_auto_id = 0
                                        " + s_Criteria + @"
                                        group by " + strGroupBuilding, _StartDate.ToString("yyyy/MM/dd"), _EndDate.AddDays(1).ToString("yyyy/MM/dd"));

                System.Data.DataTable incomeDataTable = Common.DBController.Fill(strSQL);
                _BuildingDataTable.Merge(incomeDataTable);
            }
            else
                if (pIncome)
                {
                    // Income merges two sources into the same table. First come FlatExpense rows
                    // dated within the month that have an Invoice, since the inner join drops
                    // those without one; general-ledger lines follow below.
                    string strSQL = string.Format(@"select
                                        FlatExpense.exp_date
                                        , FlatExpense.exp_remark
                                        , Invoice.inv_paydate
                                        , " + strDynamicBuilding + @"
                                        , Flat._auto_id
                                        , Flat.flat_code
                                        , FlatExpense.exp_amount
                                        from FlatExpense
                                        inner join Invoice on Invoice._auto_id = FlatExpense.exp_inv_auto_id
                                        inner join Flat on Flat._auto_id = FlatExpense.exp_flat_auto_id
                                        inner join " + strJoinBuilding + @"
                                        where FlatExpense.exp_date >= '{0}' and  FlatExpense.exp_date < '{1}' 
                                        " + s_Criteria, _StartDate.ToString("yyyy/MM/dd"), _EndDate.AddDays(1).ToString("yyyy/MM/dd"));

                    System.Data.DataTable incomeDataTable = Common.DBController.Fill(strSQL);
                    _BuildingDataTable.Merge(incomeDataTable);

                    // Ledger lines whose chart account has coa_kind 4, dated by the ledger master
                    // for both exp_date and inv_paydate. The amount is credit minus debit, so a
                    // credit of 500 with no debit adds 500 to income.
                    string strSQL2 = string.Format(@"select
                                GLDetails.gd_remark as exp_remark
                                , GLMaster.gl_date as exp_date
                                , GLMaster.gl_date as inv_paydate
                                , " + strDynamicBuilding + @"
                                , Flat._auto_id
                                , Flat.flat_code
                                , (GLDetails.gd_cr - GLDetails.gd_dr) as exp_amount
                                from GLDetails
                                inner join GLMaster on GLMaster._auto_id = GLDetails.gd_gl_auto_id
                                inner join Flat on Flat._auto_id = GLMaster.gl_flat_auto_id
                                inner join " + strJoinBuilding + @"
                                inner join ChartOfAccount on ChartOfAccount._auto_id = GLDetails.gd_coa_auto_id
                                where ChartOfAccount.coa_kind = " + 4.ToString() + @"
                                and GLMaster.gl_date >= '{0}' and  GLMaster.gl_date < '{1}' 
                                " + s_Criteria, _StartDate.ToString("yyyy/MM/dd"), _EndDate.AddDays(1).ToString("yyyy/MM/dd"));

                    System.Data.DataTable incomeDataTable2 = Common.DBController.Fill(strSQL2);
                    _BuildingDataTable.Merge(incomeDataTable2);
                }
                else
                {
                    // Expenses also merge two sources. First come FlatPayment rows tied to a
                    // PaymentLot and dated by the lot. Flat code plus account name go into
                    // exp_remark, and flp_remark goes into the flat_code field, which the expense
                    // section heads as 支票.
                    string strSQL = string.Format(@"select
                                        PaymentLot.plot_date as exp_date
                                        , Flat.flat_code + ' - ' + ChartOfAccount.coa_othername as exp_remark
                                        , PaymentLot.plot_date as inv_paydate
                                        , " + strDynamicBuilding + @"
                                        , Flat._auto_id
                                        , FlatPayment.flp_remark as flat_code
                                        , FlatPayment.flp_total as exp_amount
                                        from FlatPayment
                                        inner join PaymentLot on PaymentLot._auto_id = FlatPayment.flp_pay_auto_id
                                        inner join Flat on Flat._auto_id = FlatPayment.flp_flat_auto_id
                                        inner join " + strJoinBuilding + @"
                                        inner join ChartOfAccount on ChartOfAccount._auto_id = FlatPayment.flp_coa_auto_id
                                        where PaymentLot.plot_date >= '{0}' and PaymentLot.plot_date < '{1}' 
                                        " + s_Criteria, _StartDate.ToString("yyyy/MM/dd"), _EndDate.AddDays(1).ToString("yyyy/MM/dd"));

                    System.Data.DataTable incomeDataTable = Common.DBController.Fill(strSQL);
                    _BuildingDataTable.Merge(incomeDataTable);

                    // Ledger lines with coa_kind 5, where the amount is debit minus credit, so a
                    // debit of 300 adds 300 to expenses. Remark and code columns are swapped the
                    // same way as in the payment query above.
                    string strSQL2 = string.Format(@"select
                                 Flat.flat_code + ' - ' + ChartOfAccount.coa_othername as exp_remark
                                , GLMaster.gl_date as exp_date
                                , GLMaster.gl_date as inv_paydate
                                , " + strDynamicBuilding + @"
                                , Flat._auto_id
                                , GLDetails.gd_remark as flat_code
                                , (GLDetails.gd_dr - GLDetails.gd_cr) as exp_amount
                                from GLDetails
                                inner join GLMaster on GLMaster._auto_id = GLDetails.gd_gl_auto_id
                                inner join Flat on Flat._auto_id = GLMaster.gl_flat_auto_id
                                inner join " + strJoinBuilding + @"
                                inner join ChartOfAccount on ChartOfAccount._auto_id = GLDetails.gd_coa_auto_id
                                where ChartOfAccount.coa_kind = " + 5.ToString() + @"
                                and GLMaster.gl_date >= '{0}' and  GLMaster.gl_date < '{1}' 
                                " + s_Criteria, _StartDate.ToString("yyyy/MM/dd"), _EndDate.AddDays(1).ToString("yyyy/MM/dd"));

                    System.Data.DataTable incomeDataTable2 = Common.DBController.Fill(strSQL2);
                    _BuildingDataTable.Merge(incomeDataTable2);
                }

            // Rows are sorted by building, then flat code, date and remark, and each LoadData call
            // binds a new view to the pivot grid.
            MainDataView = new System.Data.DataView(_BuildingDataTable);
            MainDataView.Sort = "blg_name, flat_code, exp_date, exp_remark";

            GetPivodFooterGrid().SetDataTable(MainDataView);
        }

        /// <summary>
        /// Two sort fields, built by NewSortField from indexes 2 and then 1, each with true as the
        /// second argument.
        /// </summary>
        public override List<DevExpress.Spreadsheet.SortField> GetSpreadSheetSortField()
        {
            List<DevExpress.Spreadsheet.SortField> pSortFields = new List<DevExpress.Spreadsheet.SortField>();
            pSortFields.Add(NewSortField(2, true));
            pSortFields.Add(NewSortField(1, true));
            return pSortFields;
        }

        /// <summary>
        /// Value formatter passed to AddSpreadSheet. A DateTime at index 0 becomes a yyyy/MM/dd
        /// string, and any other index or type, null included, is returned unchanged.
        /// </summary>
        private static object FormatFieldValue(int pIndex, object pValue)
        {
            object pReturn = pValue;
            if (pIndex == 0)
            {
                if (pReturn is System.DateTime)
                    pReturn = Convert.ToDateTime(pReturn).ToString("yyyy/MM/dd");
            }
            return pReturn;
        }

        /// <summary>
        /// Creates the report and its search panel and renders the whole spreadsheet once from the
        /// panel's current year, month, owner and type. It then wires OnSearch to rebuild it the
        /// same way and shows both through GridReport.OnShowForm. The handler lambda captures the
        /// locals declared here, so each search overwrites them.
        /// </summary>
        public static void OnShowForm(string pCaption, EventType pEventType)
        {
            double _IncomeTotal = 0;
            double _ExpenseTotal = 0;
            double _MortgageTotal = 0;
            PivotInOutReport _Grid = new PivotInOutReport();
            PivotInOutReportSearch _Search = new PivotInOutReportSearch();
            _Search.SetTypeAutoID((int)pEventType);

            // Only the year and month of the search are used; the day is fixed at 1.
            DateTime _SystemStartDate = new DateTime(_Search.Year, _Search.Month, 1);
            // Every sheet change in this build sits between Begin and EndSpreadSheetUpdate. The
            // sheet is cleared and its row index reset before any section is written.
            _Grid.BeginSpreadSheetUpdate();
            _Grid.ClearSpreadSheet("");
            _Grid.ResetRowIndex();

            long _OwnerAutoID = _Search.GetOwnerAutoID();
            string _OwnerName = _Search.GetOwnerName();

            // Buildings are filtered by the search's flat type and, when an owner is chosen (id
            // above -1), by owner.
            string _OwnerWhere = string.Format(" where flat_type = {0}", _Search.GetTypeAutoID());
            if (_OwnerAutoID > -1)
                _OwnerWhere += string.Format(" and flat_own_auto_id = {0}", _OwnerAutoID);

            string _BuildingSql = @"select
                                    distinct Building.blg_name
                                    from Building
                                    left join Flat on Flat.flat_blg_auto_id = Building._auto_id
                                    " + _OwnerWhere;

            System.Data.DataTable _BuildingDataTable = Common.DBController.Fill(_BuildingSql);
            // Building columns are keyed from spreadsheet column 4 upward in query order, e.g.
            // buildings A, B, C get columns 4, 5 and 6. The key list is cleared first so keys from
            // a previous run do not remain.
            int _ColumnIndex = 4;
            _Grid.ClearSpreadSheetColumnKey();
            foreach (System.Data.DataRow r in _BuildingDataTable.Rows)
            {
                _Grid.SetSpreadSheetColumnKey(r["blg_name"].ToString(), _ColumnIndex++);
            }

            // Two-digit month then the year, e.g. month 3 gives 03/ followed by the year. It is
            // reused in the title, the section headings and the summary.
            string _DateFormat = string.Format("{0:00}/{1}", _SystemStartDate.Month, _SystemStartDate.Year);
            // The width argument comes from GetBuildingCount, which counts every building read in
            // the constructor, not the filtered list just loaded.
            _Grid.AddSpreadSheetTitle(string.Format("{1} 收入及支出 {0}", _DateFormat, _OwnerName),
                _Grid.GetBuildingCount(), false, 1);

            // For income, LoadData runs first and AddSpreadSheet's return value is kept as the
            // income total. The first argument 3 equals the number of row fields at this point,
            // and the last list gives headers for those fields.
            _Grid.LoadData(pCaption, _SystemStartDate, true, false, _OwnerAutoID, (int)_Search.GetTypeAutoID());

            _IncomeTotal = _Grid.AddSpreadSheet(3, 1, null, FormatFieldValue, 0,
                new List<string> { _DateFormat, "總收入" },
                new List<string> { "日期", "物業", "內容" });

            // Same layout as income. The second header reads 支票 because LoadData puts payment
            // remarks into flat_code for expenses.
            _Grid.LoadData(pCaption, _SystemStartDate, false, false, _OwnerAutoID, (int)_Search.GetTypeAutoID());

            _ExpenseTotal = _Grid.AddSpreadSheet(3, 1, null, FormatFieldValue, 0,
                new List<string> { _DateFormat, "總支出" },
                new List<string> { "日期", "支票", "內容" });

            // For mortgage, exp_date and flat_code are removed because mortgage rows hold only
            // placeholders in them. That leaves exp_remark as the single row field, equal to the 1
            // passed to AddSpreadSheet.
            _Grid.LoadData(pCaption, _SystemStartDate, true, true, _OwnerAutoID, (int)_Search.GetTypeAutoID());

            _Grid.RemoveField("exp_date");
            _Grid.RemoveField("flat_code");
            _MortgageTotal = _Grid.AddSpreadSheet(1, 1, null, null, 2,
                new List<string> { _DateFormat, "總供款" });

            // Summary lines are income, then expense plus mortgage, then the net. Income 1000,
            // expense 300 and mortgage 200 give 500 on the last line, the only one that passes
            // true.
            _Grid.AddSpreadSheetSummaryTotal(_DateFormat, "收入", _IncomeTotal, false);
            _Grid.AddSpreadSheetSummaryTotal("", "支出", _ExpenseTotal + _MortgageTotal, false);
            _Grid.AddSpreadSheetSummaryTotal("", "", _IncomeTotal - (_ExpenseTotal + _MortgageTotal), true);

            _Grid.HideShowSpreadSheetColumn(0, false);
            _Grid.AutoFitSpreadSheet();

            _Grid.DrawBorder(DevExpress.Spreadsheet.BorderLineStyle.Thin);

            _Grid.EndSpreadSheetUpdate();

            // A wait cursor is shown while the grid sits on a form. The two row fields removed for
            // the mortgage section are added back, and all three are reordered to 0, 1, 2, so
            // income and expense get the same layout as in the first build.
            _Search.OnSearch += (sender, e) =>
            {
                if (_Grid.FindForm() != null)
                    _Grid.FindForm().Cursor = System.Windows.Forms.Cursors.WaitCursor;

                _SystemStartDate = new DateTime(_Search.Year, _Search.Month, 1);
                _IncomeTotal = 0;
                _ExpenseTotal = 0;
                _MortgageTotal = 0;
                _Grid.GetPivodFooterGrid().AddRow("exp_date", "日期", 100, "yyyy/MM/dd", typeof(DateTime));
                _Grid.GetPivodFooterGrid().AddRow("flat_code", "物業", 100, "");
                _Grid.GetPivodFooterGrid().SetFieldOrder("exp_date", 0);
                _Grid.GetPivodFooterGrid().SetFieldOrder("flat_code", 1);
                _Grid.GetPivodFooterGrid().SetFieldOrder("exp_remark", 2);

                _Grid.BeginSpreadSheetUpdate();
                _Grid.ClearSpreadSheet("");
                _Grid.ResetRowIndex();

                _OwnerAutoID = _Search.GetOwnerAutoID();
                _OwnerName = _Search.GetOwnerName();
                _OwnerWhere = string.Format(" where flat_type = {0}", _Search.GetTypeAutoID());
                if (_OwnerAutoID > -1)
                    _OwnerWhere += string.Format(" and flat_own_auto_id = {0}", _OwnerAutoID);

                _BuildingSql = @"select
                                    distinct Building.blg_name
                                    from Building
                                    left join Flat on Flat.flat_blg_auto_id = Building._auto_id
                                    " + _OwnerWhere;

                // For Car, columns are keyed by distinct flat codes instead of building names.
                if (_Search.GetEventType() == EventType.Car)
                {
                    _BuildingSql = @"select
                                    distinct Flat.flat_code as blg_name
                                    from Flat
                                    " + _OwnerWhere;
                }

                _BuildingDataTable = Common.DBController.Fill(_BuildingSql);
                _ColumnIndex = 4;
                _Grid.ClearSpreadSheetColumnKey();
                foreach (System.Data.DataRow r in _BuildingDataTable.Rows)
                {
                    _Grid.SetSpreadSheetColumnKey(r["blg_name"].ToString(), _ColumnIndex++);
                }

                _DateFormat = string.Format("{0:00}/{1}", _SystemStartDate.Month, _SystemStartDate.Year);
                _Grid.AddSpreadSheetTitle(string.Format("{1} 收入及支出 {0}", _DateFormat, _OwnerName),
                    _Grid.GetBuildingCount(), false, 1);

                _Grid.LoadData(pCaption, _SystemStartDate, true, false, _OwnerAutoID, (int)_Search.GetTypeAutoID());

                // The second header comes from Common.GetEventCaption for the selected event type
                // rather than the fixed 物業 of the first build.
                _IncomeTotal = _Grid.AddSpreadSheet(3, 1, null, FormatFieldValue, 0,
                    new List<string> { _DateFormat, "總收入" },
                    new List<string> { "日期", Common.GetEventCaption(_Search.GetEventType()), "內容" });

                _Grid.LoadData(pCaption, _SystemStartDate, false, false, _OwnerAutoID, (int)_Search.GetTypeAutoID());

                _ExpenseTotal = _Grid.AddSpreadSheet(3, 1, null, FormatFieldValue, 0,
                    new List<string> { _DateFormat, "總支出" },
                    new List<string> { "日期", "支票", "內容" });

                _Grid.LoadData(pCaption, _SystemStartDate, true, true, _OwnerAutoID, (int)_Search.GetTypeAutoID());

                _Grid.RemoveField("exp_date");
                _Grid.RemoveField("flat_code");
                // The mortgage section is added only for Flat. For other types _MortgageTotal
                // stays at the 0 set above, so both expenses and net exclude it.
                if (_Search.GetEventType() == EventType.Flat)
                {
                    _MortgageTotal = _Grid.AddSpreadSheet(1, 1, null, null, 2,
                        new List<string> { _DateFormat, "總供款" });
                }

                _Grid.AddSpreadSheetSummaryTotal(_DateFormat, "收入", _IncomeTotal, false);
                _Grid.AddSpreadSheetSummaryTotal("", "支出", _ExpenseTotal + _MortgageTotal, false);
                _Grid.AddSpreadSheetSummaryTotal("", "", _IncomeTotal - (_ExpenseTotal + _MortgageTotal), true);

                _Grid.HideShowSpreadSheetColumn(0, false);
                _Grid.AutoFitSpreadSheet();

                _Grid.DrawBorder(DevExpress.Spreadsheet.BorderLineStyle.Thin);

                _Grid.EndSpreadSheetUpdate();

                if (_Grid.FindForm() != null)
                    _Grid.FindForm().Cursor = System.Windows.Forms.Cursors.Default;
            };

            // Only Car calls PerformSearch before the form is shown. The first build above always
            // keys columns by building name and always adds the mortgage section, while the search
            // handler does neither for Car.
            if (_Search.GetEventType() == EventType.Car)
                _Search.PerformSearch();
            // UseSpreadSheet runs after the sheet is filled and before GridReport.OnShowForm shows
            // the grid with the search panel.
            _Grid.UseSpreadSheet();
            GridReport.OnShowForm(pCaption, _Grid, _Search, false, true, true);
        }

        /// <summary>
        /// Prints or previews the spreadsheet on A4 landscape, one page wide, with gridlines. Left
        /// and right margins are 80, top and bottom 60, set on both the worksheet view and the
        /// printing link. The printer name comes from registry value reportprinter under Printer,
        /// empty if missing, and is also assigned to PaperName.
        /// </summary>
        public override void PrintPreview(bool pPreview)
        {
            int margin = 60;
            string print = Common.GetRegisterValue("Printer", "reportprinter", "");

            GetSpreadSheet().Options.Print.ShowMarginsWarning = false;
            GetSpreadSheet().ActiveWorksheet.ActiveView.Orientation = DevExpress.Spreadsheet.PageOrientation.Landscape;
            GetSpreadSheet().ActiveWorksheet.ActiveView.PaperKind = System.Drawing.Printing.PaperKind.A4;
            GetSpreadSheet().ActiveWorksheet.ActiveView.Margins.Left = margin + 20;
            GetSpreadSheet().ActiveWorksheet.ActiveView.Margins.Right = margin + 20;
            GetSpreadSheet().ActiveWorksheet.ActiveView.Margins.Top = margin;
            GetSpreadSheet().ActiveWorksheet.ActiveView.Margins.Bottom = margin;
            GetSpreadSheet().ActiveWorksheet.PrintOptions.FitToWidth = 1;
            GetSpreadSheet().ActiveWorksheet.PrintOptions.PrintGridlines = true;

            var reportTitle = new DevExpress.XtraPrinting.PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem()) { Component = GetSpreadSheet() };
            reportTitle.Margins = new System.Drawing.Printing.Margins(margin + 20, margin + 20, margin, margin);
            reportTitle.PaperName = print;
            reportTitle.PaperKind = System.Drawing.Printing.PaperKind.A4;
            reportTitle.Landscape = true;
            reportTitle.PrintingSystem.PageSettings.Landscape = true;
            reportTitle.PrintingSystem.PageMargins.Left = margin + 20;
            reportTitle.PrintingSystem.PageMargins.Right = margin + 20;
            reportTitle.PrintingSystem.PageMargins.Top = margin;
            reportTitle.PrintingSystem.PageMargins.Bottom = margin;
            // true opens the preview dialog; false prints to the registry printer through
            // PlayReceipt.Print.
            if (pPreview)
            {
                reportTitle.ShowPreviewDialog();
            }
            else
            {
                PlayReceipt.Print(() => reportTitle.Print(print));
            }
        }

        /// <summary>
        /// Adds nothing; both arguments go straight to GridReport.ExportExcel.
        /// </summary>
        public override void ExportExcel(string pSheetName = "", DevExpress.Export.ExportType pType = DevExpress.Export.ExportType.Default)
        {

            base.ExportExcel(pSheetName, pType);
        }
    }
}
