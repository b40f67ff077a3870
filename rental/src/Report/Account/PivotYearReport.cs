/*
 * Builds a yearly income spreadsheet for flats or cars and shows it in a report form with a year
 * search. OnShowForm pairs the grid with a search form, and on first load and on every search it
 * clears the sheet, writes a title and calls LoadData. LoadData runs three queries: the flats of
 * the type, their expense lines for the year and the reference rows. It then writes a header row
 * and a three-row block per flat, with twelve month columns showing pay date, summed amount and
 * remark. Other members set the pivot footer fields, the sort fields and the print layout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Export;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Functions;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using memdb;

namespace rental.Report.Account
{
    public class PivotYearReport : GridReport
    {
        /// <summary>
        /// _StartDate and _EndDate bound the reported calendar year; the constructor moves them to
        /// January 1 and December 31 of the current year, and LoadData resets them from the chosen
        /// year.
        /// </summary>
        DateTime _StartDate = DateTime.Now.Date;
        DateTime _EndDate = DateTime.Now.Date;
        /// <summary>
        /// Read only by GetBuildingCount, which returns zero while the table is null.
        /// </summary>
        DataTable _BuildingDataTable = null;
        private System.ComponentModel.IContainer components = null;

        public PivotYearReport()
        {
            InitializeComponent();

            // Both bounds take _StartDate's year, so any day in year Y gives Y/01/01 to Y/12/31.
            _StartDate = new DateTime(_StartDate.Year, 1, 1);
            _EndDate = new DateTime(_StartDate.Year, 12, 31);
        }

        /// <summary>
        /// Registers the pivot footer fields: date, code and remark as row fields, blg_name as the
        /// column field and exp_amount as the calculated value. Car and Flat differ only in
        /// captions; any other type adds no fields but still switches to the pivot grid.
        /// </summary>
        public void InitGrid(EventType pEventType)
        {
            if (pEventType == EventType.Car)
            {
                GetPivodFooterGrid().AddRow("exp_date", "日期", 100, "yyyy/MM/dd", typeof(DateTime));
                GetPivodFooterGrid().AddRow("flat_code", "車牌", 100);
                GetPivodFooterGrid().AddRow("exp_remark", "內容", 100);
                GetPivodFooterGrid().AddColumn("blg_name", "車牌", 130, "-");
                GetPivodFooterGrid().AddCalculate("exp_amount", "金額", 100);
            }
            else if (pEventType == EventType.Flat)
            {
                GetPivodFooterGrid().AddRow("exp_date", "日期", 100, "yyyy/MM/dd", typeof(DateTime));
                GetPivodFooterGrid().AddRow("flat_code", "物業", 100);
                GetPivodFooterGrid().AddRow("exp_remark", "內容", 100);
                GetPivodFooterGrid().AddColumn("blg_name", "大廈", 130, "-");
                GetPivodFooterGrid().AddCalculate("exp_amount", "金額", 100);
            }
            UsePivotGrid();
        }

        public int GetBuildingCount()
        {
            if (_BuildingDataTable != null)
                return _BuildingDataTable.Rows.Count;

            return 0;
        }

        public void RemoveField(string pField)
        {
            GetPivodFooterGrid().RemoveField(pField);
        }

        /// <summary>
        /// Only pYearMonth's year is used. pEventType filters Flat.flat_type in both queries and,
        /// cast to EventType, picks the layout; a value matching neither Car nor Flat still writes
        /// month headers, codes and month cells but leaves columns 1 and 2 empty.
        /// </summary>
        public void LoadData(String pCaption, DateTime pYearMonth, int pEventType)
        {
            EventType et = (EventType)pEventType;

            _StartDate = new DateTime(pYearMonth.Year, 1, 1);
            _EndDate = new DateTime(pYearMonth.Year, 12, 31);

            string buildingJoinCondition = "Building on Building._auto_id = Flat.flat_blg_auto_id";
            string buildingNameSelect = "Building.blg_name";
            string buildingNameGroupBy = "Building.blg_name";

            // For type value 2, Flat is joined to itself under the alias Building on the same
            // _auto_id, so each row's own flat_code is returned as blg_name and both queries keep
            // the same join text.
            if (pEventType == 2)
            {
                buildingJoinCondition = "Flat Building on Building._auto_id = Flat._auto_id";
                buildingNameSelect = "Building.flat_code as blg_name";
                buildingNameGroupBy = "Building.flat_code";
            }

            // Line breaks in the caption become spaces so it fits on one line above the date
            // range, e.g. "A\r\nB" for 2024 gives "A B" then "2024/01/01 - 2024/12/31".
            GridViewCaption = string.Format("{0}\r\n{1} - {2}", pCaption.Replace("\r\n", " "), _StartDate.ToString("yyyy/MM/dd"), _EndDate.ToString("yyyy/MM/dd"));
            // One row per flat of the type, enabled flats first, then by code. Mortgage values are
            // wrapped in isnull because the left join yields nulls for flats without a
            // FlatMortgage row, and Convert.ToDecimal below needs a number.
            String _SQL = string.Format(@"select Flat.*
                                            , " + buildingNameSelect + @"
                                            , Owner.own_name
                                            , Owner.own_contact
                                            , Owner.own_tel
                                            , Owner.own_fax
                                            , Owner.own_email
                                            , Owner.own_address
                                            , Owner.own_remark
                                            , Owner.own_account
                                            , Owner.own_enabled
                                            , Owner.own_othername
                                            , Owner.own_type
                                            , Owner.own_payable
                                            , isnull(mor_rate,0) as mor_rate
                                            , isnull(mor_land,0) as mor_land
                                            , isnull(mor_fee,0) as mor_fee
                                            , Customer.cus_name
                                            , Customer.cus_tel
                                            , Customer.cus_fax
                                            , Customer.cus_email
                                            , Customer.cus_address
                                        from [Flat]
                                        left join " + buildingJoinCondition + @"
                                        left join [Owner] on Owner._auto_id = Flat.flat_own_auto_id
                                        left join [FlatMortgage] on FlatMortgage.mor_flat_auto_id = Flat._auto_id
                                        left join [Customer] on Customer._auto_id = Flat.flat_cus_auto_id
                                        where Flat.flat_type = {0}
                                        order by Flat.flat_enabled desc, Flat.flat_code", pEventType);
            DataTable _dtFlat = Common.DBController.Fill(_SQL);

            // Expense lines inside the year whose chart-of-account kind is 4, with year and month
            // split out for per-month filtering. The upper bound is the day after _EndDate and
            // exclusive, so 2024 reads >= 2024/01/01 and < 2025/01/01, keeping December 31 entries
            // that carry a time. Inner joins drop lines lacking an invoice, flat, building,
            // account or chart entry.
            string _SQLTrans = string.Format(@"select
                                        Flat._auto_id, Flat.flat_enabled
                                        , FlatExpense.exp_date, FlatExpense.exp_amount
                                        , Invoice.inv_paydate, Invoice.inv_remark
                                        , datepart(year, FlatExpense.exp_date) as exp_year
                                        , datepart(month, FlatExpense.exp_date) as exp_month
                                        from FlatExpense
                                        inner join Invoice on Invoice._auto_id = FlatExpense.exp_inv_auto_id
                                        inner join Flat on Flat._auto_id = FlatExpense.exp_flat_auto_id
                                        inner join " + buildingJoinCondition + @"
                                        inner join Account on Account._auto_id = FlatExpense.exp_acc_auto_id
                                        inner join ChartOfAccount on ChartOfAccount._auto_id = Account.acc_coa_auto_id
                                        where FlatExpense.exp_date >= '{0}' and FlatExpense.exp_date < '{1}' 
                                        and ChartOfAccount.coa_kind = {2}
                                        and Flat.flat_type = {3}"
                                        , _StartDate.ToString("yyyy/MM/dd"), _EndDate.AddDays(1).ToString("yyyy/MM/dd"), 4, pEventType);
            DataTable _dtTrans = Common.DBController.Fill(_SQLTrans);
            DataView _dw = new DataView(_dtTrans);

            // The month loop keeps the last row's pay date and remark, so sorting by pay date
            // within each month makes the cell show that month's latest paid invoice.
            _dw.Sort = "exp_year, exp_month, inv_paydate";


            // All reference rows load once; for cars the view is filtered per flat, and only its
            // first row feeds the contract, rent, deposit, expiry and tenant cells.
            string _SQLRef = "select * from FlatRef";
            DataTable _dtRef = Common.DBController.Fill(_SQLRef);
            DataView _dwRef = new DataView(_dtRef);

            _dwRef.Sort = "ref_flat_auto_id";

            // Used as the first month column: January lands in column 3 and December in 14,
            // matching the headers written at 2 + month.
            int _TitleRow = 3;

            if (et == EventType.Flat)
            {
                SetCellInfo(1, 0, "物業/租約", "titlecenter");
                SetCellInfo(1, 1, string.Format("租金/管/差 ({0}年)", _StartDate.Year), "titlecenter");
                SetCellInfo(1, 2, "租客資料", "titlecenter");
            }
            else if (et == EventType.Car)
            {
                SetCellInfo(1, 0, "車牌", "titlecenter");
                SetCellInfo(1, 1, string.Format("租金/按金/租約到期日", _StartDate.Year), "titlecenter");
                SetCellInfo(1, 2, "租客資料", "titlecenter");
            }

            for (int month = 1; month <= 12; month++)
            {
                SetCellInfo(1, 2 + month, string.Format("{1}年{0}月", month, _StartDate.Year), "titlecenter");
            }

            // Maps each flat's first sheet row to its code cell.
            Dictionary<long, Cell> _Values = new Dictionary<long, Cell>();
            // Row 1 holds the headers, so flat blocks start at row 2 and take three rows each:
            // rows 2-4, then 5-7, and so on.
            int _CurRow = 2;

            foreach (DataRow _Row in _dtFlat.Rows)
            {
                long _AutoID = Convert.ToInt64(_Row["_auto_id"]);
                string _FlatCode = _Row["flat_code"].ToString();
                string _FlatRemark = _Row["flat_remark"].ToString();
                decimal _FlatRental = Convert.ToDecimal(_Row["flat_rental_price"]);
                decimal _FlatManage = Convert.ToDecimal(_Row["flat_manage_price"]);
                decimal _FlatElectric = Convert.ToDecimal(_Row["flat_electric_price"]);
                decimal _FlatWater = Convert.ToDecimal(_Row["flat_water_price"]);
                decimal _MorRate = Convert.ToDecimal(_Row["mor_rate"]);
                decimal _MorLand = Convert.ToDecimal(_Row["mor_land"]);
                decimal _MorFee = Convert.ToDecimal(_Row["mor_fee"]);

                string _OwnName = _Row["own_name"].ToString();
                string _OwnContact = _Row["own_contact"].ToString();
                string _OwnTel = _Row["own_tel"].ToString();
                string _OwnFax = _Row["own_fax"].ToString();
                string _OwnRemark = _Row["own_remark"].ToString();

                string _CusName = _Row["cus_name"].ToString();
                string _CusTel = _Row["cus_tel"].ToString();
                string _CusFax = _Row["cus_fax"].ToString();
                string _CusEmail = _Row["cus_email"].ToString();
                string _CusAddress = _Row["cus_address"].ToString();

                string _OptionalTel = "";
                string _OptionalFax = "";

                // The filter must be set before the contract and column cells below read _dwRef;
                // for flats the view is neither filtered nor read.
                if (et == EventType.Car)
                {
                    _dwRef.RowFilter = string.Format("ref_flat_auto_id = {0}", _AutoID);
                }

                if (!string.IsNullOrEmpty(_OwnTel))
                    _OptionalTel += _OwnTel;

                if (!string.IsNullOrEmpty(_OwnFax))
                {
                    if (string.IsNullOrEmpty(_OptionalTel))
                        _OptionalTel += _OwnFax;
                    else
                        _OptionalTel += " / " + _OwnFax;
                }

                // _OptionalFax joins the customer's phone and fax with " / " and drops whichever
                // is empty: tel 2345 and fax 6789 give "2345 / 6789", fax alone gives "6789".
                if (!string.IsNullOrEmpty(_CusTel))
                    _OptionalFax += _CusTel;

                if (!string.IsNullOrEmpty(_CusFax))
                {
                    if (string.IsNullOrEmpty(_OptionalFax))
                        _OptionalFax += _CusFax;
                    else
                        _OptionalFax += " / " + _CusFax;
                }

                string _FlatContract = "";

                if (et == EventType.Flat)
                {
                    // A contract range is shown only when both dates are present; otherwise the
                    // second line of column 0 stays empty.
                    if (!_Row.IsNull("flat_startdate") && !_Row.IsNull("flat_enddate"))
                    {
                        _FlatContract = string.Format("{0} - {1}", Convert.ToDateTime(_Row["flat_startdate"]).ToString("yyyy/MM/dd"), Convert.ToDateTime(_Row["flat_enddate"]).ToString("yyyy/MM/dd"));
                    }
                }
                else if (et == EventType.Car)
                {
                    if (_dwRef.Count > 0)
                    {
                        _FlatContract = _dwRef[0]["ref_34"].ToString();
                    }
                }

                Cell _TitelCell = SetCellInfo(_CurRow, 0, _FlatCode, "titlecenter");

                // Any flat_enabled other than 1 marks the flat as no longer rented, and that mark
                // replaces the contract text.
                if (!(Convert.ToInt32(_Row["flat_enabled"]) == 1))
                {
                    SetCellInfo(_CurRow + 1, 0, "[已停租]", "titlecenter");
                }
                else
                {
                    SetCellInfo(_CurRow + 1, 0, _FlatContract, "titlecenter");
                }

                if (et == EventType.Flat)
                {
                    SetCellInfo(_CurRow, 1, string.Format("租: {0}", _FlatRental.ToString("n0")), "defaultrownoborder");

                    string _FlatRemark2 = "";

                    // Fee and rate appear only when above zero and are joined with " / ": fee 1200
                    // and rate 800 give "管: 1,200 / 差: 800", rate alone gives "差: 800", and
                    // neither leaves the cell empty.
                    if (_MorFee > 0)
                    {
                        _FlatRemark2 += string.Format("管: {0}", _MorFee.ToString("n0"));
                    }

                    if (_MorRate > 0)
                    {
                        if (string.IsNullOrEmpty(_FlatRemark2))
                            _FlatRemark2 += string.Format("差: {0}", _MorRate.ToString("n0"));
                        else
                            _FlatRemark2 += string.Format(" / 差: {0}", _MorRate.ToString("n0"));
                    }

                    SetCellInfo(_CurRow + 1, 1, _FlatRemark2, "defaultrownoborder");
                    SetCellInfo(_CurRow + 2, 1, _FlatRemark, "defaultrownoborder");
                }
                else if (et == EventType.Car)
                {
                    if (_dwRef.Count > 0)
                    {
                        SetCellInfo(_CurRow, 1, string.Format("租: {0}", _dwRef[0]["ref_35"]), "defaultrownoborder");
                        SetCellInfo(_CurRow + 1, 1, string.Format("按: {0}", _dwRef[0]["ref_36"]), "defaultrownoborder");

                        DateTime _enddate = DateTime.MinValue;
                        // The expiry line is written only when ref_37 parses as a date; otherwise
                        // that cell stays blank.
                        if (DateTime.TryParse(_dwRef[0]["ref_37"].ToString(), out _enddate))
                            SetCellInfo(_CurRow + 2, 1, string.Format("到期日: {0}", _enddate.ToString("yyyy/MM/dd")), "defaultrownoborder");
                    }
                }

                if (et == EventType.Flat)
                {
                    SetCellInfo(_CurRow, 2, string.Format("{0}", _CusName), "titlecenter");
                    SetCellInfo(_CurRow + 1, 2, string.Format("{0}", _OptionalFax), "titlecenter");
                }
                else if (et == EventType.Car)
                {
                    if (_dwRef.Count > 0)
                    {
                        SetCellInfo(_CurRow, 2, string.Format("{0}", _dwRef[0]["ref_25"]), "titlecenter");
                        SetCellInfo(_CurRow + 1, 2, string.Format("{0}", _dwRef[0]["ref_27"]), "titlecenter");
                    }
                }

                for (int month = 1; month <= 12; month++)
                {
                    int _CurColumn = _TitleRow + month - 1;

                    // Narrows the sorted expense view to this flat and month on each pass; the
                    // year term repeats the query's range.
                    _dw.RowFilter = string.Format("_auto_id = {0} and exp_year = {1} and exp_month = {2}", _AutoID, _StartDate.Year, month);

                    if (_dw.Count > 0)
                    {
                        DateTime _PayDate = DateTime.MinValue;
                        String _Remark = "";
                        decimal _Balance = 0;

                        // Amounts of all matching lines are summed while pay date and remark are
                        // overwritten, e.g. January lines of 1,000 and 500 paid 2024/01/03 and
                        // 2024/01/20 show 2024/01/20, "$ 1,500" and the later line's remark.
                        foreach (DataRowView _RowView in _dw)
                        {
                            _PayDate = Convert.ToDateTime(_RowView["inv_paydate"]);
                            _Remark = _RowView["inv_remark"].ToString();
                            _Balance += Convert.ToDecimal(_RowView["exp_amount"]);
                        }

                        if (_PayDate != DateTime.MinValue)
                            SetCellInfo(_CurRow, _CurColumn, string.Format("{0}", _PayDate.ToString("yyyy/MM/dd")), "titleright");

                        SetCellInfo(_CurRow + 1, _CurColumn, string.Format("$ {0}", _Balance.ToString("n0")), "titleright");
                        SetCellInfo(_CurRow + 2, _CurColumn, _Remark, "titleright");
                    }
                }

                // A medium black bottom border on the block's third row separates one flat from
                // the next.
                GetSpreadSheet().ActiveWorksheet.Rows[_CurRow + 2].Borders.BottomBorder.Color = Color.Black;
                GetSpreadSheet().ActiveWorksheet.Rows[_CurRow + 2].Borders.BottomBorder.LineStyle = BorderLineStyle.Medium;


                _Values[_CurRow] = _TitelCell;

                // Advances by the three rows the block used.
                _CurRow += 3;
            }
        }

        /// <summary>
        /// Sort fields for the spreadsheet: column 2, which holds the tenant, first, then column 1,
        /// both with the flag set to true.
        /// </summary>
        public override List<SortField> GetSpreadSheetSortField()
        {
            List<SortField> _SortFields = new List<SortField>();
            _SortFields.Add(NewSortField(2, true));
            _SortFields.Add(NewSortField(1, true));
            return _SortFields;
        }

        /// <summary>
        /// Turns a DateTime at index 0 into a yyyy/MM/dd string; any other index or value type is
        /// returned unchanged.
        /// </summary>
        static object FormatFieldValue(int pIndex, object pValue)
        {
            object _Value = pValue;

            if (pIndex == 0)
            {
                if (_Value is DateTime)
                    _Value = Convert.ToDateTime(_Value).ToString("yyyy/MM/dd");
            }

            return _Value;
        }

        /// <summary>
        /// The search form gets the event type and hides its month picker, since only the year
        /// counts. The first load and each search run the same steps in order: begin update, clear
        /// with the default style, reset the row index, add the title, load, autofit, border and
        /// end update. The type passed to LoadData comes from the search form's GetTypeAutoID
        /// rather than from pEventType directly.
        /// </summary>
        public static void OnShowForm(String pCaption, EventType pEventType)
        {
            PivotYearReport _Grid = new PivotYearReport();
            PivotInOutReportSearch _Search = new PivotInOutReportSearch();

            _Search.SetTypeAutoID((int)pEventType);
            _Search.HideMonth();

            // Day 1 of the search's year and month; LoadData reads only the year.
            DateTime _SystemStartDate = new DateTime(_Search.Year, _Search.Month, 1);

            _Grid.InitGrid(pEventType);
            _Grid.BeginSpreadSheetUpdate();
            _Grid.ClearSpreadSheet("defaultrownoborder");
            _Grid.ResetRowIndex();

            string _DateFormat = string.Format("{0}", _SystemStartDate.Year);
            _Grid.AddSpreadSheetTitle(string.Format("全年收入 {0}", _DateFormat), 14, true, 0);

            _Grid.LoadData(pCaption, _SystemStartDate, (int)_Search.GetTypeAutoID());

            _Grid.AutoFitSpreadSheet();
            _Grid.DrawBorder(BorderLineStyle.Thin);
            _Grid.EndSpreadSheetUpdate();

            // Reassigns the captured _SystemStartDate and _DateFormat, rebuilds the sheet from
            // scratch and shows a wait cursor on the grid's form while it runs.
            _Search.OnSearch += (sender, e) =>
            {
                _Grid.FindForm().Cursor = Cursors.WaitCursor;
                _SystemStartDate = new DateTime(_Search.Year, _Search.Month, 1);

                _Grid.BeginSpreadSheetUpdate();
                _Grid.ClearSpreadSheet("defaultrownoborder");
                _Grid.ResetRowIndex();

                _DateFormat = string.Format("{0}", _SystemStartDate.Year);
                _Grid.AddSpreadSheetTitle(string.Format("全年收入 {0}", _DateFormat), 14, true, 0);

                _Grid.LoadData(pCaption, _SystemStartDate, (int)_Search.GetTypeAutoID());

                _Grid.AutoFitSpreadSheet();
                _Grid.DrawBorder(BorderLineStyle.Thin);
                _Grid.EndSpreadSheetUpdate();

                _Grid.FindForm().Cursor = Cursors.Default;
            };

            _Grid.UseSpreadSheet();

            OnShowForm(pCaption, _Grid, _Search, false, true, true);
        }

        /// <summary>
        /// Applies the same landscape A4 layout to the worksheet's own print settings and to the
        /// printing link: margins of 80 left and right and 60 top and bottom. The printer name
        /// comes from the registry and defaults to an empty string.
        /// </summary>
        public override void PrintPreview(bool pPreview)
        {
            int _Margin = 60;

            string _PrinterName = Common.GetRegisterValue("Printer", "reportprinter", "");
            GetSpreadSheet().Options.Print.ShowMarginsWarning = false;
            GetSpreadSheet().ActiveWorksheet.ActiveView.Orientation = PageOrientation.Landscape;
            GetSpreadSheet().ActiveWorksheet.ActiveView.PaperKind = System.Drawing.Printing.PaperKind.A4;
            GetSpreadSheet().ActiveWorksheet.ActiveView.Margins.Left = _Margin + 20;
            GetSpreadSheet().ActiveWorksheet.ActiveView.Margins.Right = _Margin + 20;
            GetSpreadSheet().ActiveWorksheet.ActiveView.Margins.Top = _Margin;
            GetSpreadSheet().ActiveWorksheet.ActiveView.Margins.Bottom = _Margin;

            // FitToWidth 1 with FitToHeight 0 fits every column onto one page width and lets the
            // rows run over as many pages as needed.
            GetSpreadSheet().ActiveWorksheet.PrintOptions.FitToPage = true;
            GetSpreadSheet().ActiveWorksheet.PrintOptions.FitToHeight = 0;
            GetSpreadSheet().ActiveWorksheet.PrintOptions.FitToWidth = 1;
            GetSpreadSheet().ActiveWorksheet.PrintOptions.PrintGridlines = true;

            DevExpress.XtraPrinting.PrintableComponentLink _Component = new DevExpress.XtraPrinting.PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem());
            _Component.Component = GetSpreadSheet();
            _Component.Margins = new System.Drawing.Printing.Margins(_Margin + 20, _Margin + 20, _Margin, _Margin);
            _Component.PaperName = _PrinterName;
            _Component.PaperKind = System.Drawing.Printing.PaperKind.A4;
            _Component.Landscape = true;
            _Component.PrintingSystem.PageSettings.Landscape = true;
            _Component.PrintingSystem.PageMargins.Left = _Margin + 20;
            _Component.PrintingSystem.PageMargins.Right = _Margin + 20;
            _Component.PrintingSystem.PageMargins.Top = _Margin;
            _Component.PrintingSystem.PageMargins.Bottom = _Margin;

            // Preview opens the dialog; otherwise printing goes through PlayReceipt.Print with the
            // registry printer name.
            if (pPreview)
            {
                _Component.ShowPreviewDialog();
            }
            else
            {
                PlayReceipt.Print(() => _Component.Print(_PrinterName));
            }
        }

        public override void ExportExcel(string pSheetName = "", ExportType pType = ExportType.Default)
        {
            base.ExportExcel(pSheetName, pType);
        }

        /// <summary>
        /// Disposes the designer container before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
