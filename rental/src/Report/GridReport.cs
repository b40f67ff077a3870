/*
 * Shows report data in one of three hosts: the read-only grid by default, or the pivot grid or
 * read-only spreadsheet after UsePivotGrid or UseSpreadSheet. Those calls set flags that
 * SaveToExcel and FocusGrid later branch on. In spreadsheet mode, callers build a sheet from the
 * top down. One row cursor, _CurrentRowIndex, moves forward as AddSpreadSheetTitle,
 * AddSpreadSheet, AddMainGrid, AddSpreadSheetSummaryTotal and AddRowSpace each write a block, and
 * _ColKey maps column-key strings to sheet columns across calls. Cells are styled by looking up
 * the named styles that the constructor registers, and OnShowForm hosts the control in a modal
 * editform with export, print and close buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPivotGrid;
using rental.General;
using DevExpress.XtraPrinting;
using DevExpress.Export;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using memdb.controls;

namespace rental.Report
{
    public partial class GridReport : UserControl
    {
        /// <summary>
        /// Field initializers run before this body, so _FontSize is already 10 when the styles are
        /// built. Every named style that the Add*, Clear* and SetCellValue methods look up by name
        /// is registered here, so a new style name used elsewhere must be added here first.
        /// </summary>
        public GridReport()
        {
            InitializeComponent();
            Common.SetApperance(aMainGridView, Font);

            // Gives the workbook's Normal style black hairline borders on every side, so any cell
            // without an explicit style still shows a grid line.
            aMainSpreadSheet.Document.Styles[BuiltInStyleId.Normal].Borders.SetAllBorders(Color.Black, BorderLineStyle.Hair);
            // Passing Color.Empty makes AddStyle skip SetAllBorders, so defaultrow gets no
            // explicit border setting. defaultrownoborder passes a real colour, so its borders are
            // set explicitly to None.
            AddStyle("defaultrow", false, _FontSize, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Left, Color.Empty, BorderLineStyle.Hair);
            AddStyle("defaultrownoborder", false, _FontSize, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Left, Color.Black, BorderLineStyle.None);
            // AddStyle returns the Style, so the number format can be set in place. "#,##0.00"
            // shows 1234.5 as 1,234.50, and "#,##0" shows 1234 as 1,234.
            AddStyle("balance", false, _FontSize, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Right).NumberFormat = "#,##0.00";
            AddStyle("integer", false, _FontSize, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Right).NumberFormat = "#,##0";
            AddStyle("datetime", false, _FontSize, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Center).NumberFormat = "yyyy/MM/dd";

            // Grand totals get a thin rule above and a double rule below. The bold variant uses
            // the same rules with a font two points larger, 12 instead of 10.
            var _GrandTotal = AddStyle("grandtotal", false, _FontSize, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Right);
            _GrandTotal.NumberFormat = "#,##0.00";
            _GrandTotal.Borders.TopBorder.LineStyle = BorderLineStyle.Thin;
            _GrandTotal.Borders.BottomBorder.LineStyle = BorderLineStyle.Double;

            var _GrandTotalBold = AddStyle("grandtotalbold", true, _FontSize + 2, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Right);
            _GrandTotalBold.NumberFormat = "#,##0.00";
            _GrandTotalBold.Borders.TopBorder.LineStyle = BorderLineStyle.Thin;
            _GrandTotalBold.Borders.BottomBorder.LineStyle = BorderLineStyle.Double;

            AddStyle("columncaption", true, _FontSize, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Center);
            AddStyle("rowfieldcaption", true, _FontSize, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Left);
            AddStyle("rowcenterfieldcaption", true, _FontSize, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Left);
            AddStyle("totalcaption", true, _FontSize, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Center);
            // Title rows use _FontSize + 5, which is 15 points, and AddSpreadSheetTitle merges
            // them across the report width.
            AddStyle("titlerow", true, _FontSize + 5, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Center);
            AddStyle("titlecenter", false, _FontSize, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Center);
            AddStyle("titleright", false, _FontSize, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Right);
        }

        /// <summary>
        /// Creates the named style if it does not exist; otherwise it reuses and overwrites the
        /// existing one. Calling it again with the same name therefore updates a single style
        /// instead of adding a duplicate, which SetCellValue relies on when it calls this for every
        /// tagged cell. The font family always comes from the control's own Font. Borders change
        /// only when pBorderColor is non-empty, and default(Color) is Color.Empty, so leaving out
        /// the colour leaves borders untouched.
        /// </summary>
        public Style AddStyle(string pName, bool pBold, double pFontSize, SpreadsheetVerticalAlignment pVertical, SpreadsheetHorizontalAlignment pHorizontal, Color pBorderColor = default(Color), BorderLineStyle pBorderStyle = BorderLineStyle.Hair)
        {
            Style _Style = null;
            if (aMainSpreadSheet.Document.Styles.Contains(pName))
                _Style = aMainSpreadSheet.Document.Styles[pName];
            else
                _Style = aMainSpreadSheet.Document.Styles.Add(pName);
            _Style.Alignment.Vertical = pVertical;
            _Style.Alignment.Horizontal = pHorizontal;
            _Style.Font.Name = Font.Name;
            _Style.Font.Size = pFontSize;
            _Style.Font.Bold = pBold;
            if (!pBorderColor.IsEmpty)
            {
                _Style.Borders.SetAllBorders(pBorderColor, pBorderStyle);
            }
            return _Style;
        }

        public DataView MainDataView = null;
        /// <summary>
        /// Set only by UsePivotGrid and never cleared. SaveToExcel and FocusGrid read it to pick
        /// the pivot control.
        /// </summary>
        bool _UsePivotGrid = false;

        /// <summary>
        /// Hides the plain grid and fills the control with the pivot host. If UseSpreadSheet is
        /// also called, SaveToExcel still exports the spreadsheet, because it tests the spreadsheet
        /// flag first.
        /// </summary>
        public void UsePivotGrid()
        {
            _UsePivotGrid = true;
            aMainGrid.Visible = false;
            aMainPivotGrid.Dock = DockStyle.Fill;
            aMainPivotGrid.Visible = true;
        }

        bool _UseSpreadSheet = false;
        public void UseSpreadSheet()
        {
            _UseSpreadSheet = true;
            // Sets landscape orientation on the active worksheet's view, which governs how the
            // sheet is laid out for printing.
            aMainSpreadSheet.ActiveWorksheet.ActiveView.Orientation = PageOrientation.Landscape;
            aMainGrid.Visible = false;
            aMainSpreadSheet.Dock = DockStyle.Fill;
            aMainSpreadSheet.Visible = true;
        }

        /// <summary>
        /// _Option is used only by the pivot and grid exports. In spreadsheet mode the whole
        /// document is saved as Xls, and pSheetName and pType are ignored. An empty pSheetName
        /// leaves the exporter's default sheet name.
        /// </summary>
        public void SaveToExcel(string pFile, string pSheetName = "", ExportType pType = ExportType.Default)
        {
            XlsExportOptionsEx _Option = new XlsExportOptionsEx();
            _Option.ShowGridLines = true;
            // Text mode writes cells as their display text rather than their typed underlying
            // values.
            _Option.TextExportMode = TextExportMode.Text;
            _Option.ExportType = pType;
            if (!string.IsNullOrEmpty(pSheetName))
                _Option.SheetName = pSheetName;
            if (_UseSpreadSheet)
            {
                aMainSpreadSheet.SaveDocument(pFile, DocumentFormat.Xls);
            }
            else if (_UsePivotGrid)
            {
                aMainPivotGrid.GetPivotGrid().ExportToXls(pFile, _Option);
            }
            else
            {
                aMainGridView.ExportToXls(pFile, _Option);
            }
        }

        /// <summary>
        /// The setter turns the caption bar on only for non-empty text, so assigning null or ""
        /// hides it as well as clearing it.
        /// </summary>
        public string GridViewCaption
        {
            get
            {
                return aMainGridView.ViewCaption;
            }
            set
            {
                aMainGridView.ViewCaption = value;
                aMainGridView.OptionsView.ShowViewCaption = (String.IsNullOrEmpty(value) == false);
            }
        }

        DataView _HeaderDataView = null;
        /// <summary>
        /// Keyed by the Int64 value of the auto-id column that SetColumnDataSource reads from each
        /// row.
        /// </summary>
        Dictionary<Int64, DataRow> _HeaderRowList = new Dictionary<Int64, DataRow>();
        Dictionary<Int64, DevExpress.Spreadsheet.Cell> _HeaderCellList = new Dictionary<Int64, DevExpress.Spreadsheet.Cell>();
        /// <summary>
        /// Titles are written one row above the cursor, so with this value of 1 the first title
        /// sits in row 0 and data starts at row 1 or later.
        /// </summary>
        Int32 _InitRowIndex = 1;
        /// <summary>
        /// Maps each row-key string to its sheet row. It is cleared at the start of every
        /// AddSpreadSheet call, so it never spans blocks.
        /// </summary>
        Dictionary<string, int> _RowKey = new Dictionary<string, int>();
        Int32 _CurrentRowIndex = 1;
        /// <summary>
        /// Maps each column-key string to its sheet column. Unlike _RowKey, it is not cleared by
        /// AddSpreadSheet, so a key seen in an earlier block or preset with SetSpreadSheetColumnKey
        /// keeps its column.
        /// </summary>
        Dictionary<string, int> _ColKey = new Dictionary<string, int>();
        Int32 _CurrentColIndex = 0;
        Int32 _FontSize = 10;
        /// <summary>
        /// Row height used for the column-caption row and the grand-total row that AddSpreadSheet
        /// writes.
        /// </summary>
        Int32 _RowHeight = 70;

        string _HeaderKey = "";
        /// <summary>
        /// Stores the view and header key, then indexes each row by its auto-id. A duplicate id
        /// keeps the last row seen. Convert.ToInt64 throws InvalidCastException when the id cell is
        /// DBNull.
        /// </summary>
        public void SetColumnDataSource(DataView pDataView, string pHeaderKey, string pAutoIDKey)
        {
            _HeaderDataView = pDataView;
            _HeaderKey = pHeaderKey;
            foreach (DataRowView _Row in _HeaderDataView)
            {
                Int64 _AutoID = Convert.ToInt64(_Row[pAutoIDKey]);
                string _Caption = _Row[pHeaderKey].ToString();
                _HeaderRowList[_AutoID] = _Row.Row;
            }
        }

        /// <summary>
        /// Supplies the sort order AddSpreadSheet uses when no pSort delegate is passed. This base
        /// version returns an empty list, and subclasses override it.
        /// </summary>
        public virtual List<SortField> GetSpreadSheetSortField()
        {
            List<SortField> _List = new List<SortField>();
            return _List;
        }

        /// <summary>
        /// Hidden columns are skipped by AutoFitSpreadSheet and stepped over by DrawBorder when it
        /// places the outer frame.
        /// </summary>
        public void HideShowSpreadSheetColumn(Int32 pIndex, bool pShow)
        {
            aMainSpreadSheet.ActiveWorksheet.Columns[pIndex].Visible = pShow;
        }
        public SortField NewSortField(Int32 pColumn, Boolean pAsc = true)
        {
            SortField _SortField = new SortField();
            // ColumnOffset is relative to the start of the range being sorted. AddSpreadSheet
            // sorts from column 0, so a pColumn of 2 means worksheet column 2, the second row-field
            // column when pColOffset is 0.
            _SortField.ColumnOffset = pColumn;
            if (pAsc)
                _SortField.Comparer = aMainSpreadSheet.ActiveWorksheet.Comparers.Ascending;
            else
                _SortField.Comparer = aMainSpreadSheet.ActiveWorksheet.Comparers.Descending;

            return _SortField;
        }
        /// <summary>
        /// Clears all content from the used range, then makes each of its rows visible again, since
        /// AddSpreadSheet hides rows whose keys are all null. It restores each row's style to
        /// pStyleName, or to defaultrow when none is given. Column visibility, _CurrentRowIndex and
        /// _ColKey are left as they are, so rebuilding a sheet also needs ResetRowIndex and usually
        /// ClearSpreadSheetColumnKey.
        /// </summary>
        public void ClearSpreadSheet(string pStyleName = "")
        {
            var _UsedRange = aMainSpreadSheet.ActiveWorksheet.GetUsedRange();
            // The row bounds are taken before Clear, so the loop still covers every row that held
            // content.
            Int32 _TopRow = _UsedRange.TopRowIndex, _BottomRow = _UsedRange.BottomRowIndex;
            _UsedRange.Clear();
            for (var _P = _TopRow; _P <= _BottomRow; _P++)
            {
                aMainSpreadSheet.ActiveWorksheet.Rows[_P].Visible = true;
                aMainSpreadSheet.ActiveWorksheet.Rows[_P].Clear();
                if (string.IsNullOrEmpty(pStyleName))
                    aMainSpreadSheet.ActiveWorksheet.Rows[_P].Style = aMainSpreadSheet.Document.Styles["defaultrow"];
                else
                    aMainSpreadSheet.ActiveWorksheet.Rows[_P].Style = aMainSpreadSheet.Document.Styles[pStyleName];
            }
        }

        /// <summary>
        /// For each visible column in the used range, fits the width to the content and then raises
        /// it to at least 200 in the worksheet's width units, so short columns never shrink below
        /// that.
        /// </summary>
        public void AutoFitSpreadSheet()
        {
            for (var _P = aMainSpreadSheet.ActiveWorksheet.GetUsedRange().LeftColumnIndex; _P <= aMainSpreadSheet.ActiveWorksheet.GetUsedRange().RightColumnIndex; _P++)
            {
                if (aMainSpreadSheet.ActiveWorksheet.Columns[_P].Visible)
                {
                    aMainSpreadSheet.ActiveWorksheet.Columns[_P].AutoFit();
                    if (aMainSpreadSheet.ActiveWorksheet.Columns[_P].Width < 200)
                        aMainSpreadSheet.ActiveWorksheet.Columns[_P].Width = 200;
                }

            }
        }

        /// <summary>
        /// Puts the cursor back at row 1, the row just below the first title row.
        /// </summary>
        public void ResetRowIndex()
        {
            _CurrentRowIndex = _InitRowIndex;
        }

        /// <summary>
        /// Wraps one title in a list and uses the list overload, so both overloads place titles the
        /// same way.
        /// </summary>
        public void AddSpreadSheetTitle(string pTitle, Int32 pColumnCount = 10, Boolean pUnderLine = false, Int32 pOffset = 1)
        {
            List<String> _TitleList = new List<String>();
            _TitleList.Add(pTitle);
            AddSpreadSheetTitle(_TitleList, pColumnCount, pUnderLine, pOffset);
        }
        public void AddSpreadSheetTitle(List<String> pTitleList, Int32 pColumnCount = 10, Boolean pUnderLine = false, Int32 pOffset = 1)
        {
            // Each title is merged from pOffset to pOffset + pColumnCount inclusive, so the
            // minimum of 10 spans 11 columns. With pOffset 1, that is columns 1 through 11.
            if (pColumnCount < 10) pColumnCount = 10;
            // Restarts at _InitRowIndex and moves down one row per title, so two titles leave the
            // next row at 3. The first title is in row _InitRowIndex - 1, each further one in the
            // row below the one before.
            _CurrentRowIndex = _InitRowIndex;
            pTitleList.ForEach(delegate(string _Title)
            {
                aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex - 1, pOffset].Value = _Title;
                aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex - 1, pOffset].Style = aMainSpreadSheet.Document.Styles["titlerow"];
                aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex - 1, pOffset].RowHeight = 150;
                aMainSpreadSheet.ActiveWorksheet.Range.FromLTRB(pOffset, _CurrentRowIndex - 1, pOffset + pColumnCount, _CurrentRowIndex - 1).Merge();
                _CurrentRowIndex++;
            });
            // The underline goes only under the first title row, across the whole sheet row, not
            // under later titles.
            if (pUnderLine)
            {
                aMainSpreadSheet.ActiveWorksheet.Rows[_InitRowIndex - 1].Borders.BottomBorder.Color = Color.Black;
                aMainSpreadSheet.ActiveWorksheet.Rows[_InitRowIndex - 1].Borders.BottomBorder.LineStyle = BorderLineStyle.Medium;
            }
        }

        /// <summary>
        /// Pair with EndSpreadSheetUpdate around bulk writes, so the control defers redrawing until
        /// the matching EndUpdate.
        /// </summary>
        public void BeginSpreadSheetUpdate()
        {
            aMainSpreadSheet.BeginUpdate();
        }

        public void EndSpreadSheetUpdate()
        {
            aMainSpreadSheet.EndUpdate();
        }

        /// <summary>
        /// Draws only the outer frame of the used range, which includes any title rows. The left
        /// and right edges move inward past hidden columns, so the frame lands on the outermost
        /// visible columns. Hidden rows are not skipped, so the top and bottom edges follow the
        /// used range's rows.
        /// </summary>
        public void DrawBorder(BorderLineStyle pLineStyle = BorderLineStyle.Thin)
        {
            Int32 _Top = GetSpreadSheet().ActiveWorksheet.GetUsedRange().TopRowIndex;
            Int32 _Left = GetSpreadSheet().ActiveWorksheet.GetUsedRange().LeftColumnIndex;
            Int32 _Bottom = GetSpreadSheet().ActiveWorksheet.GetUsedRange().BottomRowIndex;
            Int32 _Right = GetSpreadSheet().ActiveWorksheet.GetUsedRange().RightColumnIndex;

            while (!GetSpreadSheet().ActiveWorksheet.Columns[_Left].Visible)
                _Left++;
            while (!GetSpreadSheet().ActiveWorksheet.Columns[_Right].Visible)
                _Right--;


            GetSpreadSheet().ActiveWorksheet.Range.FromLTRB(_Left, _Top, _Right, _Top).Borders.TopBorder.Color = Color.Black;
            GetSpreadSheet().ActiveWorksheet.Range.FromLTRB(_Left, _Top, _Right, _Top).Borders.TopBorder.LineStyle = pLineStyle;

            GetSpreadSheet().ActiveWorksheet.Range.FromLTRB(_Left, _Top, _Left, _Bottom).Borders.LeftBorder.Color = Color.Black;
            GetSpreadSheet().ActiveWorksheet.Range.FromLTRB(_Left, _Top, _Left, _Bottom).Borders.LeftBorder.LineStyle = pLineStyle;


            GetSpreadSheet().ActiveWorksheet.Range.FromLTRB(_Left, _Bottom, _Right, _Bottom).Borders.BottomBorder.Color = Color.Black;
            GetSpreadSheet().ActiveWorksheet.Range.FromLTRB(_Left, _Bottom, _Right, _Bottom).Borders.BottomBorder.LineStyle = pLineStyle;

            GetSpreadSheet().ActiveWorksheet.Range.FromLTRB(_Right, _Top, _Right, _Bottom).Borders.RightBorder.Color = Color.Black;
            GetSpreadSheet().ActiveWorksheet.Range.FromLTRB(_Right, _Top, _Right, _Bottom).Borders.RightBorder.LineStyle = pLineStyle;


        }

        /// <summary>
        /// Clear this before a new sheet so the columns of an earlier AddSpreadSheet are not reused
        /// and do not get captions again.
        /// </summary>
        public void ClearSpreadSheetColumnKey()
        {
            _ColKey.Clear();
        }

        /// <summary>
        /// Presets a key's column, so the matching pivot column lands there. AddSpreadSheet writes
        /// a caption and a grand-total cell for every key in _ColKey, preset ones included.
        /// </summary>
        public void SetSpreadSheetColumnKey(string pKey, int pColumnIndex)
        {
            _ColKey[pKey] = pColumnIndex;
        }

        /// <summary>
        /// Writes one row at the cursor: two captions in columns 1 and 2 and the amount in column
        /// 3, with grand-total rules or the plain number style. The cursor then moves down one row.
        /// </summary>
        public void AddSpreadSheetSummaryTotal(string pFirstColumn, string pSecondColumn, double pTotal, bool pIsGrandTotal = false)
        {
            aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, 1].Value = pFirstColumn;
            aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, 1].Style = aMainSpreadSheet.Document.Styles["totalcaption"];
            aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, 2].Value = pSecondColumn;
            aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, 2].Style = aMainSpreadSheet.Document.Styles["totalcaption"];
            aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, 3].Value = pTotal;
            if (pIsGrandTotal)
                aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, 3].Style = aMainSpreadSheet.Document.Styles["grandtotal"];
            else
                aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, 3].Style = aMainSpreadSheet.Document.Styles["balance"];
            _CurrentRowIndex++;
        }


        /// <summary>
        /// Lays out the pivot's summary data as a cross-tab on the sheet. Each summary record holds
        /// the row-field values, then the column-field values, then the summary value at index
        /// pRowFieldCount + pColFieldCount. There is one sheet row per distinct row key and one
        /// column per distinct column key. After writing, it sorts the block, puts column captions
        /// one row above the first data row, and puts per-column and overall totals below the data.
        /// It returns the sum of every summary value.
        /// </summary>
        public double AddSpreadSheet(Int32 pRowFieldCount, Int32 pColFieldCount = 1, Func<List<SortField>> pSort = null, Func<Int32, object, object> pFormatFieldValue = null, Int32 pColOffset = 0, List<String> pTotalRowTitle = null, List<String> pCaptionRowTitle = null)
        {
            double _TotalQty = 0;
            Int32 _SummaryIndex = pRowFieldCount + pColFieldCount;
            var _Data = aMainPivotGrid.GetPivotGrid().CreateSummaryDataSource();
            Int32 _StartRow = _CurrentRowIndex;
            // Value columns start right after the key and field columns. With 2 row fields, 1
            // column field and offset 0, column 0 holds the row key, columns 1 and 2 the row
            // fields, and values begin at column 3.
            _CurrentColIndex = pRowFieldCount + pColFieldCount + pColOffset;
            _RowKey.Clear();

            Dictionary<string, double> _GT = new Dictionary<string, double>();

            for (Int32 _I = 0; _I < _Data.RowCount; _I++)
            {
                bool _HasData = false;
                string _RowKeyString = "";
                for (Int32 _J = 0; _J < pRowFieldCount; _J++)
                {
                    // Row keys join the field values with a trailing dot, so ("A", 5) gives
                    // "A.5.". A null adds nothing but its dot. If every row field is null,
                    // _HasData stays false and the row is hidden further on.
                    _RowKeyString += _Data[_I][_J] + ".";
                    if (_Data[_I][_J] != null)
                        _HasData = true;
                }
                string _ColKeyString = "";
                for (Int32 _J = 0; _J < pColFieldCount; _J++)
                {
                    _ColKeyString += _Data[_I][pRowFieldCount + _J] + ".";
                }
                // TrimEnd removes every trailing dot, so a single field "Jan" gives "Jan". This
                // string is also the column caption written later.
                if (_ColKeyString.EndsWith("."))
                    _ColKeyString = _ColKeyString.TrimEnd('.');
                Int32 _ColIndex = -1, _RowIndex = -1;
                // The first record with a new row key claims the next free row, and later records
                // with the same key write into that row.
                if (!_RowKey.ContainsKey(_RowKeyString))
                {
                    _RowKey[_RowKeyString] = _CurrentRowIndex++;
                }
                if (!_ColKey.ContainsKey(_ColKeyString))
                {
                    _ColKey[_ColKeyString] = _CurrentColIndex++;
                }
                _ColIndex = _ColKey[_ColKeyString];
                _RowIndex = _RowKey[_RowKeyString];

                // Column 0 holds the row-key string, so a SortField with ColumnOffset 0 sorts by
                // the whole key.
                aMainSpreadSheet.ActiveWorksheet.Cells[_RowIndex, 0].Value = _RowKeyString;

                for (Int32 _J = 0; _J < pRowFieldCount; _J++)
                {
                    object _Value = _Data[_I][_J];
                    if (pFormatFieldValue != null)
                        _Value = pFormatFieldValue(_J, _Value);
                    aMainSpreadSheet.ActiveWorksheet.Cells[_RowIndex, _J + 1 + pColOffset].Value = (_Value == null ? "" : _Value.ToString());
                    // The first two row fields get rowcenterfieldcaption and any further ones get
                    // rowfieldcaption.
                    if (_J == 0 || _J == 1)
                        aMainSpreadSheet.ActiveWorksheet.Cells[_RowIndex, _J + 1 + pColOffset].Style = aMainSpreadSheet.Document.Styles["rowcenterfieldcaption"];
                    else
                        aMainSpreadSheet.ActiveWorksheet.Cells[_RowIndex, _J + 1 + pColOffset].Style = aMainSpreadSheet.Document.Styles["rowfieldcaption"];
                }

                // Records with a null summary leave their cell empty and add nothing to the
                // totals. Otherwise the value goes into the cell and is added to that column key's
                // running total in _GT.
                if (_Data[_I][_SummaryIndex] != null)
                {
                    double _Q = Convert.ToDouble(_Data[_I][_SummaryIndex].ToString());

                    if (!_GT.ContainsKey(_ColKeyString)) _GT[_ColKeyString] = 0;
                    _GT[_ColKeyString] += _Q;
                    aMainSpreadSheet.ActiveWorksheet.Cells[_RowIndex, _ColIndex].Value = _Q;
                    aMainSpreadSheet.ActiveWorksheet.Cells[_RowIndex, _ColIndex].Style = aMainSpreadSheet.Document.Styles["balance"];
                }
                if (_HasData == false)
                    aMainSpreadSheet.ActiveWorksheet.Rows[_RowIndex].Visible = false;
            }
            // The sort range runs from column 0 to one column past the last value column, and from
            // the first data row to one row past the last, so the key, field and value columns
            // move together.
            aMainSpreadSheet.ActiveWorksheet.Sort(aMainSpreadSheet.ActiveWorksheet.Range.FromLTRB(0, _StartRow, _CurrentColIndex + 1, _CurrentRowIndex), ((pSort == null) ? GetSpreadSheetSortField() : pSort()));
            // The cursor was one row past the last data row. This step leaves one blank row, and
            // the grand totals go in the row after it.
            _CurrentRowIndex++;
            // Captions go in _StartRow - 1, so callers must leave that row free. After one title
            // the cursor is 2, making row 1 the caption row. Every column key also gets a 0 in the
            // totals row first, so columns with no values still show a zero.
            foreach (string _Key in _ColKey.Keys)
            {
                aMainSpreadSheet.ActiveWorksheet.Rows[_StartRow-1].RowHeight = _RowHeight;
                aMainSpreadSheet.ActiveWorksheet.Cells[_StartRow - 1, _ColKey[_Key]].Value = _Key;
                aMainSpreadSheet.ActiveWorksheet.Cells[_StartRow - 1, _ColKey[_Key]].Style = aMainSpreadSheet.Document.Styles["columncaption"];

                var _CIndex = _ColKey[_Key];
                aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, _CIndex].Value = 0;
                aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, _CIndex].Style = aMainSpreadSheet.Document.Styles["grandtotal"];
            }

            // Finds the leftmost value column. The overall total goes one column left of it: with
            // the first value column at 3, that is column 2, the last row-field column when there
            // are two.
            Int32 _LeftMostIndex = 99;

            foreach (string _Key in _ColKey.Keys)
            {
                _LeftMostIndex = Math.Min(_LeftMostIndex, _ColKey[_Key]);
            }
            foreach (string _Key in _GT.Keys)
            {
                _TotalQty += _GT[_Key];
                var _CIndex = _ColKey[_Key];
                aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, _CIndex].Value = _GT[_Key];
                aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, _CIndex].Style = aMainSpreadSheet.Document.Styles["grandtotal"];
            }

            aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, _LeftMostIndex - 1].Value = _TotalQty;
            aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, _LeftMostIndex - 1].Style = aMainSpreadSheet.Document.Styles["grandtotalbold"];
            // Writes the titles across the totals row starting at column 1. A list long enough to
            // reach _LeftMostIndex - 1 writes over the overall-total cell.
            if (pTotalRowTitle != null)
            {
                int _FirstColumn = 1;
                pTotalRowTitle.ForEach(delegate(string _Title)
                {
                    aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, _FirstColumn].Value = _Title;
                    aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, _FirstColumn].Style = aMainSpreadSheet.Document.Styles["totalcaption"];
                    _FirstColumn++;
                });
            }

            // Writes the titles across the caption row from column 1, above the row-field columns.
            if (pCaptionRowTitle != null)
            {
                int _FirstColumn = 1;
                pCaptionRowTitle.ForEach(delegate(string _Title)
                {
                    aMainSpreadSheet.ActiveWorksheet.Cells[_StartRow-1, _FirstColumn].Value = _Title;
                    aMainSpreadSheet.ActiveWorksheet.Cells[_StartRow - 1, _FirstColumn].Style = aMainSpreadSheet.Document.Styles["totalcaption"];
                    _FirstColumn++;
                });
            }
            aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex].RowHeight = _RowHeight;
            // After the totals row, the cursor moves one row and then three more, so the next
            // block starts four rows below the totals. Totals in row 10 put the cursor at 14.
            _CurrentRowIndex++;
            aMainSpreadSheet.ActiveWorksheet.Columns.AutoFit(0, _CurrentColIndex);
            _CurrentRowIndex += 3;
            return _TotalQty;
        }

        /// <summary>
        /// Copies the grid's bound DataView to the sheet from the cursor, starting at column 0, and
        /// does nothing when DataSource is not a DataView. It writes a caption row, then one row
        /// per DataView row in the view's own order and filter, then the grid's footer summaries
        /// right below the last data row. With the cursor at 5 and three rows: header at 5, data at
        /// 6 to 8, summaries at 9, and the cursor ends at 11, plus pAddFooterRowCount when there
        /// was at least one row.
        /// </summary>
        public void AddMainGrid(Int32 pAddFooterRowCount)
        {
            DataView _Main = aMainGrid.DataSource as DataView;
            if (_Main != null)
            {
                Dictionary<GridColumn, Int32> _ColumnIndex = new Dictionary<GridColumn, int>();
                Int32 _StartColumn = 0;
                // GridView.Columns holds every column, visible or not, so hidden grid columns are
                // exported too, in AbsoluteIndex order.
                var _ColList = aMainGridView.Columns.OrderBy(_Column => _Column.AbsoluteIndex);
                foreach (GridColumn _Column in _ColList)
                {
                    Cell _Cell = null;
                    _Cell = SetCellValue(_CurrentRowIndex, _StartColumn, null, _Column, true);
                    _ColumnIndex[_Column] = _Cell.ColumnIndex;
                    _StartColumn++;
                }
                _CurrentRowIndex++;
                Int32 _RowCount = 0;
                foreach (DataRowView _Row in _Main)
                {
                    _StartColumn = 0;
                    foreach (GridColumn _Column in _ColList)
                    {
                        Cell _Cell = null;
                        _Cell = SetCellValue(_CurrentRowIndex, _StartColumn, _Row.Row, _Column);
                        _StartColumn++;
                    }
                    _RowCount++;
                    _CurrentRowIndex++;
                }

                foreach (GridColumn _Column in _ColList)
                {
                    // Only columns with a real summary type get a value, taken from what the grid
                    // has already computed for its footer.
                    if (_Column.SummaryItem != null)
                    {
                        if (_Column.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None)
                        {
                            Object _Value = _Column.SummaryItem.SummaryValue;
                            aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, _ColumnIndex[_Column]].SetValue(_Value);
                            aMainSpreadSheet.ActiveWorksheet.Cells[_CurrentRowIndex, _ColumnIndex[_Column]].Style = aMainSpreadSheet.Document.Styles["grandtotal"];
                        }
                    }
                }
                aMainSpreadSheet.ActiveWorksheet.Rows[_CurrentRowIndex].AutoFitRows();
                _CurrentRowIndex += 2;
                if (_Main.Count > 0)
                {
                    _CurrentRowIndex += pAddFooterRowCount;
                }
            }
        }

        public void AddRowSpace(int pNumber)
        {
            _CurrentRowIndex += pNumber;
        }

        /// <summary>
        /// In header mode it writes the column caption. In data mode it returns the cell with no
        /// value or style when the field is not a column of the row's table or the value is null.
        /// Otherwise it picks the number format by data type: Decimal as double in balance, Int16,
        /// Int32 and Int64 as Int64 in integer, and DateTime in datetime. Boolean values stay in
        /// defaultrow, and every other type, Double and Single included, is written as text.
        /// </summary>
        private Cell SetCellValue(Int32 _RowIndex, Int32 _ColumnIndex, DataRow _Row, GridColumn _Column, bool pUseHeader = false)
        {
            Cell _SpreadCell = aMainSpreadSheet.ActiveWorksheet.Cells[_RowIndex, _ColumnIndex];
            if (pUseHeader)
            {
                _SpreadCell.Value = _Column.Caption;
                _SpreadCell.Style = aMainSpreadSheet.Document.Styles["columncaption"];
            }
            else
            {
                if (!_Row.Table.Columns.Contains(_Column.FieldName))
                {
                    return _SpreadCell;
                }
                if (_Row.IsNull(_Column.FieldName))
                {
                    return _SpreadCell;
                }

                _SpreadCell.Style = aMainSpreadSheet.Document.Styles["defaultrow"];
                Type _ValueType = _Row.Table.Columns[_Column.FieldName].DataType;
                if (_ValueType == typeof(Decimal))
                {
                    _SpreadCell.Value = (Convert.ToDouble(_Row[_Column.FieldName]));
                    _SpreadCell.Style = aMainSpreadSheet.Document.Styles["balance"];
                }
                else if (_ValueType == typeof(Int16) || _ValueType == typeof(Int32) || _ValueType == typeof(Int64))
                {
                    _SpreadCell.Value = (Convert.ToInt64(_Row[_Column.FieldName]));
                    _SpreadCell.Style = aMainSpreadSheet.Document.Styles["integer"];
                }
                else if (_ValueType == typeof(DateTime))
                {
                    _SpreadCell.Value = (Convert.ToDateTime(_Row[_Column.FieldName]));
                    _SpreadCell.Style = aMainSpreadSheet.Document.Styles["datetime"];
                }
                else if (_ValueType == typeof(Boolean))
                {
                    _SpreadCell.Value = (Convert.ToBoolean(_Row[_Column.FieldName]));
                }
                else
                {
                    _SpreadCell.Value = _Row[_Column.FieldName].ToString();
                }
            }
            // A column whose Tag is true is restyled after either branch, header cells included.
            // It gets a centred per-field style whose number format is the grid column's format
            // string, and the cell value is replaced by its display text, so the sheet holds
            // formatted text rather than the raw value.
            if (_Column.Tag is bool)
                if (Convert.ToBoolean(_Column.Tag))
                {
                    if (_SpreadCell.Style != null)
                    {
                        var _Style=AddStyle("style_" + _Column.FieldName, false, _FontSize, SpreadsheetVerticalAlignment.Center, SpreadsheetHorizontalAlignment.Center);
                        _Style.NumberFormat = _Column.DisplayFormat.FormatString;
                        _SpreadCell.Style = aMainSpreadSheet.Document.Styles["style_" + _Column.FieldName];
                        _SpreadCell.Value = _SpreadCell.DisplayText;
                    }
                }
            return _SpreadCell;
        }

        /// <summary>
        /// Lets callers write their own cells at the current position with SetCellInfo, then move
        /// on with AddRowSpace.
        /// </summary>
        public int GetCurrentRowIndex()
        {
            return _CurrentRowIndex;
        }
        public Cell GetCells(int pRow, int pCol)
        {
            return GetSpreadSheet().ActiveWorksheet.Cells[pRow, pCol];
        }
        /// <summary>
        /// The style is applied only when the name is registered. An unknown or empty name leaves
        /// the cell's existing style as it is.
        /// </summary>
        public Cell SetCellInfo(int pRow, int pCol, object pValue, string pStyleName = "")
        {
            Cell _Cell = GetCells(pRow, pCol);
            _Cell.SetValue(pValue);
            if (!string.IsNullOrEmpty(pStyleName) && aMainSpreadSheet.Document.Styles.Contains(pStyleName))
            {
                _Cell.Style = aMainSpreadSheet.Document.Styles[pStyleName];
            }
            return _Cell;
        }

        public DevExpress.XtraSpreadsheet.SpreadsheetControl GetSpreadSheet()
        {
            return aMainSpreadSheet;
        }

        public rental.General.GridFooterControl GetPivodFooterGrid()
        {
            return aMainPivotGrid;
        }

        public DevExpress.XtraPivotGrid.PivotGridControl GetPivodGrid()
        {
            return aMainPivotGrid.GetPivotGrid();
        }

        public DevExpress.XtraGrid.GridControl GetGrid()
        {
            return aMainGrid;
        }

        public DevExpress.XtraGrid.Views.Grid.GridView GetGridView()
        {
            return aMainGridView;
        }

        /// <summary>
        /// Focuses the pivot host in pivot mode and the grid control in every other mode.
        /// </summary>
        public void FocusGrid()
        {
            if (_UsePivotGrid)
                aMainPivotGrid.Focus();
            else
                aMainGrid.Focus();
        }
        /// <summary>
        /// Both branches fill the search panel with the control. The non-dock branch first sizes
        /// the panel to the control's height, while the dock branch keeps the panel's designer
        /// height of 40. The panel starts hidden and is shown on the first call.
        /// </summary>
        public void AddSearch(Control pSearch, bool pDock = true)
        {
            aSearchPanel.Controls.Add(pSearch);
            if (pDock)
            {
                pSearch.Dock = DockStyle.Fill;
            }
            else
            {
                aSearchPanel.Height = pSearch.Height;
                pSearch.Dock = DockStyle.Fill;
            }
            aSearchPanel.Visible = true;
        }
        /// <summary>
        /// Offers only .xls, matching the formats SaveToExcel writes. Any existing file is deleted
        /// before saving, and a wait cursor is shown while saving. If the user answers OK, the
        /// saved file is opened with the shell's default handler. Exceptions from the delete, the
        /// save or the open are caught and shown as a warning message.
        /// </summary>
        public virtual void ExportExcel(string pSheetName = "", ExportType pType = ExportType.Default)
        {
            using (SaveFileDialog _SaveFile = new SaveFileDialog())
            {
                _SaveFile.Filter = "Excel File (*.xls)|*.xls";
                if (_SaveFile.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        if (File.Exists(_SaveFile.FileName))
                        {
                            File.Delete(_SaveFile.FileName);
                        }

                        if (FindForm() != null) FindForm().Cursor = Cursors.WaitCursor;
                        SaveToExcel(_SaveFile.FileName, pSheetName, pType);
                        if (FindForm() != null) FindForm().Cursor = Cursors.Default;
                        if (Common.ShowMessage("檔案已儲存。是否開啟檔案？", IxraFen.General.Message.MessageType.Question) == DialogResult.OK)
                        {
                            System.Diagnostics.Process.Start(_SaveFile.FileName);
                        }
                    }
                    catch (Exception _Ex)
                    {
                        Common.ShowMessage("發生錯誤︰" + _Ex.Message, IxraFen.General.Message.MessageType.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a modal editform sized 980 by 600 with buttons on top. Export on F2 passes the
        /// caption as the sheet name. The optional print and preview buttons on F3 and F4 call
        /// PrintPreview with false and true. Close is on F12. The search control goes in before the
        /// grid is added as content, and on Shown the form maximises and focuses the active grid.
        /// The using block disposes the form once ShowDialog returns.
        /// </summary>
        public static void OnShowForm(string pCaption, GridReport pGrid, Control pSearch = null, bool pDock = true, bool pShowPrintButton = false, bool pShowPreviewButton = false)
        {
            using (editform _DetailForm = new editform())
            {
                _DetailForm.ButtonPanelDockStyle = DockStyle.Top;
                _DetailForm.Width = 980;
                _DetailForm.Height = 600;
                _DetailForm.Text = pCaption;

                _DetailForm.AddButton("匯出 Excel", "save", Keys.F2, true, delegate(object sender3, ButtonClickArgs e3)
                {
                    pGrid.ExportExcel(pCaption);
                });
                if (pShowPrintButton)
                {
                    _DetailForm.AddButton("列印", "save", Keys.F3, true, delegate(object sender3, ButtonClickArgs e3)
                    {
                        pGrid.PrintPreview(false);
                    });
                }
                if (pShowPreviewButton)
                {
                    _DetailForm.AddButton("預覽列印", "save", Keys.F4, true, delegate(object sender3, ButtonClickArgs e3)
                    {
                        pGrid.PrintPreview(true);
                    });
                }

                _DetailForm.AddButton("關閉", "cancel", Keys.F12, true, delegate(object sender3, ButtonClickArgs e3)
                {
                    _DetailForm.Close();
                });
                _DetailForm.RefreshButton();
                if (pSearch != null) pGrid.AddSearch(pSearch, pDock);
                _DetailForm.AddContent(pGrid, false);

                _DetailForm.Shown += new EventHandler(delegate(object sender3, EventArgs e3)
                {
                    _DetailForm.WindowState = FormWindowState.Maximized;
                    pGrid.FocusGrid();
                });
                _DetailForm.ShowDialog();
            }
        }

        /// <summary>
        /// This base version ignores pPreview and always opens the plain grid view's print preview.
        /// Subclasses override it to print the pivot or spreadsheet, or to tell print from preview.
        /// </summary>
        public virtual void PrintPreview(bool pPreview)
        {
            aMainGridView.ShowPrintPreview();
        }
    }
}
