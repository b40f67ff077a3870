// Part of the DevExpress stand-in (no DevExpress counterpart): the internal cell-table model that the
// grid, pivot grid and spreadsheet stand-ins fill to export (.xls, XlsWriter) or print (TablePrinter).
//
// API (internal, namespace DevExpress.Internal; all sizes in screen pixels at 96 dpi):
//   CellTable t = new CellTable { SheetName = "...", DefaultFont = font, ShowGridLines = true,
//                                 HeaderRows = 1 /* rows repeated at the top of each printed page */,
//                                 ValuesAsText = false /* true: .xls cells get Text, not Value */ };
//   TableCell c = t.Set(row, col, value, text, style);   // grows the table; text null -> the value as text
//   t[row, col] -> TableCell or null;  t.RowCount / t.ColumnCount
//   t.Merge(row, col, rowSpan, colSpan);                 // cell (row,col) covers the span
//   t.SetColumnWidth(col, px) / t.GetColumnWidth(col) (default 80); t.SetRowHeight(row, px) (0 = fit the text)
//   t.HiddenRows / t.HiddenColumns (HashSet<int>) -> left out of printing, hidden in .xls
//   CellStyle: Font (null = DefaultFont), ForeColor/BackColor (Empty = none), HAlign/VAlign (StringAlignment),
//              Wrap, NumberFormat (.NET or Excel format, e.g. "n2", "#,##0.00", "yyyy/MM/dd"),
//              Top/Bottom/Left/Right (CellBorder { Line = CellLine.None/Hair/Thin/Medium/Double, Color }), Clone().
//   CellTable.ToExcelFormat(format) -> Excel number format.
//   XlsWriter.Write(file, params CellTable[] sheets)     // BIFF8 .xls through NPOI, one sheet per table
//   new TablePrinter(t) { Margins (1/100 inch), Landscape, PaperKind, PrinterName, DocumentName }
//       .CreateDocument() / .Print() / .RenderPages() (page bitmaps, no printer needed) / .ShowPreview(owner)
//       // scaled to one page wide, paginated by rows
//   PagePreviewForm.Show(owner, pages, printAction, title)  // modal preview of page bitmaps with a print button
//   IPrintableTable { CellTable GetPrintTable(); }          // what PrintableComponentLink.Component must implement
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Internal
{
    internal enum CellLine { None, Hair, Thin, Medium, Double }

    internal sealed class CellBorder
    {
        public CellLine Line = CellLine.Thin;
        public Color Color = Color.Black;
        public CellBorder Clone() { return new CellBorder { Line = Line, Color = Color }; }
    }

    internal sealed class CellStyle
    {
        public Font Font;
        public Color ForeColor = Color.Empty;
        public Color BackColor = Color.Empty;
        public StringAlignment HAlign = StringAlignment.Near;
        public StringAlignment VAlign = StringAlignment.Center;
        public bool Wrap;
        public string NumberFormat;
        public CellBorder Top, Bottom, Left, Right;

        public CellStyle Clone()
        {
            CellStyle _style = (CellStyle)MemberwiseClone();
            _style.Top = Top?.Clone();
            _style.Bottom = Bottom?.Clone();
            _style.Left = Left?.Clone();
            _style.Right = Right?.Clone();
            return _style;
        }

        /// <summary>Sets all four borders.</summary>
        public void SetAllBorders(CellLine pLine, Color pColor)
        {
            Top = new CellBorder { Line = pLine, Color = pColor };
            Bottom = new CellBorder { Line = pLine, Color = pColor };
            Left = new CellBorder { Line = pLine, Color = pColor };
            Right = new CellBorder { Line = pLine, Color = pColor };
        }
    }

    internal sealed class TableCell
    {
        public object Value;
        public string Text;
        public CellStyle Style;
        public int RowSpan = 1;
        public int ColSpan = 1;
        /// <summary>The cell whose merge covers this one; null for a cell that isn't covered.</summary>
        public TableCell Origin;
        public bool Covered { get { return Origin != null; } }
    }

    internal interface IPrintableTable
    {
        CellTable GetPrintTable();
    }

    internal sealed class CellTable
    {
        public const int DefaultColumnWidth = 80;

        readonly List<List<TableCell>> _rows = new List<List<TableCell>>();
        readonly Dictionary<int, int> _columnWidths = new Dictionary<int, int>();
        readonly Dictionary<int, int> _rowHeights = new Dictionary<int, int>();
        int _columnCount;

        public string SheetName = "Sheet1";
        public Font DefaultFont = Control.DefaultFont;
        public bool ShowGridLines;
        public int HeaderRows;
        public bool ValuesAsText;
        public readonly HashSet<int> HiddenRows = new HashSet<int>();
        public readonly HashSet<int> HiddenColumns = new HashSet<int>();

        public int RowCount { get { return _rows.Count; } }
        public int ColumnCount { get { return _columnCount; } }

        public TableCell this[int pRow, int pColumn]
        {
            get
            {
                if (pRow < 0 || pRow >= _rows.Count || pColumn < 0 || pColumn >= _rows[pRow].Count)
                    return null;
                return _rows[pRow][pColumn];
            }
        }

        public TableCell Set(int pRow, int pColumn, object pValue, string pText = null, CellStyle pStyle = null)
        {
            TableCell _cell = Ensure(pRow, pColumn);
            _cell.Value = pValue;
            _cell.Style = pStyle;
            _cell.Text = pText ?? Convert.ToString(pValue, CultureInfo.CurrentCulture);
            return _cell;
        }

        public void Merge(int pRow, int pColumn, int pRowSpan, int pColumnSpan)
        {
            TableCell _cell = Ensure(pRow, pColumn);
            _cell.RowSpan = pRowSpan;
            _cell.ColSpan = pColumnSpan;
            for (int r = pRow; r < pRow + pRowSpan; r++)
                for (int c = pColumn; c < pColumn + pColumnSpan; c++)
                    if (r != pRow || c != pColumn)
                        Ensure(r, c).Origin = _cell;
        }

        TableCell Ensure(int pRow, int pColumn)
        {
            while (_rows.Count <= pRow)
                _rows.Add(new List<TableCell>());
            List<TableCell> _row = _rows[pRow];
            while (_row.Count <= pColumn)
                _row.Add(null);
            _columnCount = Math.Max(_columnCount, pColumn + 1);
            return _row[pColumn] ?? (_row[pColumn] = new TableCell());
        }

        public void SetColumnWidth(int pColumn, int pWidth) { _columnWidths[pColumn] = pWidth; }
        public int GetColumnWidth(int pColumn) { return _columnWidths.TryGetValue(pColumn, out int _w) ? _w : DefaultColumnWidth; }
        public void SetRowHeight(int pRow, int pHeight) { _rowHeights[pRow] = pHeight; }
        public int GetRowHeight(int pRow) { return _rowHeights.TryGetValue(pRow, out int _h) ? _h : 0; }

        /// <summary>An Excel number format for a .NET format string; Excel formats pass through unchanged.</summary>
        public static string ToExcelFormat(string pFormat)
        {
            if (string.IsNullOrEmpty(pFormat))
                return null;
            string _format = pFormat;
            if (_format.StartsWith("{0:") && _format.EndsWith("}"))
                _format = _format.Substring(3, _format.Length - 4);
            if (_format.Length >= 1 && _format.Length <= 3 && "nNfFdDcCpP".IndexOf(_format[0]) >= 0
                && (_format.Length == 1 || char.IsDigit(_format[1])) && (_format.Length < 3 || char.IsDigit(_format[2])))
            {
                int _digits = _format.Length > 1 ? int.Parse(_format.Substring(1)) : 2;
                string _decimals = _digits > 0 ? "." + new string('0', _digits) : "";
                switch (char.ToLowerInvariant(_format[0]))
                {
                    case 'n': case 'c': return "#,##0" + _decimals;
                    case 'f': return "0" + _decimals;
                    case 'd': return _format.Length > 1 ? new string('0', _digits) : "0";
                    case 'p': return "0" + _decimals + "%";
                }
            }
            if (_format.IndexOfAny(new[] { 'y', 'M', 'd', 'H', 'h', 's' }) >= 0 && _format.IndexOf('#') < 0 && _format.IndexOf('0') < 0)
            {
                // .NET date format: MM month, mm minute -> Excel mm (minute after h), HH -> hh
                StringBuilder _result = new StringBuilder();
                foreach (char _c in _format)
                    _result.Append(_c == 'M' ? 'm' : _c == 'H' ? 'h' : _c);
                return _result.ToString();
            }
            return _format;
        }
    }
}
