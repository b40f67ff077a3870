// Part of the DevExpress stand-in (no DevExpress counterpart): writes CellTables as a BIFF8 .xls
// workbook through NPOI (HSSF), one sheet per table, keeping values, number formats, fonts, colours,
// alignment, borders, merges, widths, heights and hidden rows/columns. API: see Core/CellTable.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace DevExpress.Internal
{
    internal static class XlsWriter
    {
        public static void Write(string pFile, params CellTable[] pTables)
        {
            HSSFWorkbook _book = new HSSFWorkbook();
            StyleCache _styles = new StyleCache(_book);
            HashSet<string> _names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (CellTable _table in pTables)
                WriteSheet(_book, _styles, _table, SheetName(_table.SheetName, _names));
            using (FileStream _stream = new FileStream(pFile, FileMode.Create, FileAccess.Write))
                _book.Write(_stream);
        }

        static string SheetName(string pName, HashSet<string> pUsed)
        {
            string _name = string.IsNullOrWhiteSpace(pName) ? "Sheet" : pName;
            foreach (char _c in new[] { '\\', '/', '?', '*', '[', ']', ':', '\r', '\n' })
                _name = _name.Replace(_c, ' ');
            _name = _name.Trim();
            if (_name.Length > 31)
                _name = _name.Substring(0, 31);
            string _unique = _name;
            for (int i = 2; !pUsed.Add(_unique); i++)
                _unique = (_name.Length > 27 ? _name.Substring(0, 27) : _name) + " (" + i + ")";
            return _unique;
        }

        static void WriteSheet(HSSFWorkbook pBook, StyleCache pStyles, CellTable pTable, string pName)
        {
            ISheet _sheet = pBook.CreateSheet(pName);
            _sheet.DisplayGridlines = pTable.ShowGridLines;
            _sheet.IsPrintGridlines = pTable.ShowGridLines;
            for (int c = 0; c < pTable.ColumnCount; c++)
            {
                // Excel column width is in 1/256 of a character (about 7 pixels)
                _sheet.SetColumnWidth(c, Math.Min(255 * 256, pTable.GetColumnWidth(c) * 256 / 7 + 128));
                if (pTable.HiddenColumns.Contains(c))
                    _sheet.SetColumnHidden(c, true);
            }
            for (int r = 0; r < pTable.RowCount; r++)
            {
                IRow _row = _sheet.CreateRow(r);
                if (pTable.GetRowHeight(r) > 0)
                    _row.HeightInPoints = pTable.GetRowHeight(r) * 0.75F;
                if (pTable.HiddenRows.Contains(r))
                    _row.ZeroHeight = true;
                for (int c = 0; c < pTable.ColumnCount; c++)
                {
                    TableCell _cell = pTable[r, c];
                    if (_cell == null)
                        continue;
                    ICell _xls = _row.CreateCell(c);
                    CellStyle _style = _cell.Style;
                    if (_cell.Covered)
                    {
                        // borders of a merged area are drawn from its covered cells
                        CellStyle _origin = _cell.Origin.Style;
                        if (_origin != null)
                            _xls.CellStyle = pStyles.Get(_origin, null, pTable.DefaultFont);
                        continue;
                    }
                    string _excelFormat = null;
                    if (!pTable.ValuesAsText)
                        _excelFormat = WriteValue(_xls, _cell);
                    else
                        WriteText(_xls, _cell.Text);
                    if (_style != null || _excelFormat != null)
                        _xls.CellStyle = pStyles.Get(_style, _excelFormat, pTable.DefaultFont);
                    if (_cell.RowSpan > 1 || _cell.ColSpan > 1)
                        _sheet.AddMergedRegion(new CellRangeAddress(r, r + _cell.RowSpan - 1, c, c + _cell.ColSpan - 1));
                }
            }
        }

        static void WriteText(ICell pCell, string pText)
        {
            if (!string.IsNullOrEmpty(pText))
                pCell.SetCellValue(pText);
        }

        /// <summary>Writes the typed value; returns the Excel format numbers/dates need, or null.</summary>
        static string WriteValue(ICell pCell, TableCell pSource)
        {
            object _value = pSource.Value;
            string _format = CellTable.ToExcelFormat(pSource.Style?.NumberFormat);
            switch (_value)
            {
                case null:
                case DBNull _:
                    WriteText(pCell, pSource.Text);
                    return null;
                case DateTime _date:
                    pCell.SetCellValue(_date);
                    return _format ?? (_date.TimeOfDay == TimeSpan.Zero ? "yyyy/mm/dd" : "yyyy/mm/dd hh:mm:ss");
                case bool _flag:
                    pCell.SetCellValue(_flag);
                    return null;
                case string _text:
                    WriteText(pCell, pSource.Text ?? _text);
                    return null;
                case byte _: case sbyte _: case short _: case ushort _: case int _: case uint _:
                case long _: case ulong _: case float _: case double _: case decimal _:
                    pCell.SetCellValue(Convert.ToDouble(_value));
                    return _format;
                default:
                    WriteText(pCell, pSource.Text ?? _value.ToString());
                    return null;
            }
        }

        /// <summary>One HSSF style per distinct (style, format): .xls allows about 4000 styles.</summary>
        sealed class StyleCache
        {
            readonly HSSFWorkbook _book;
            readonly Dictionary<string, ICellStyle> _styles = new Dictionary<string, ICellStyle>();
            readonly Dictionary<string, IFont> _fonts = new Dictionary<string, IFont>();

            public StyleCache(HSSFWorkbook pBook) { _book = pBook; }

            public ICellStyle Get(CellStyle pStyle, string pFormat, Font pDefaultFont)
            {
                CellStyle _s = pStyle ?? new CellStyle();
                Font _font = _s.Font ?? pDefaultFont;
                string _key = string.Join("|", _font.Name, _font.SizeInPoints, _font.Style, _s.ForeColor.ToArgb(), _s.BackColor.ToArgb(),
                    _s.HAlign, _s.VAlign, _s.Wrap, pFormat, Key(_s.Top), Key(_s.Bottom), Key(_s.Left), Key(_s.Right));
                if (_styles.TryGetValue(_key, out ICellStyle _cached))
                    return _cached;
                ICellStyle _style = _book.CreateCellStyle();
                _style.SetFont(GetFont(_font, _s.ForeColor));
                _style.Alignment = _s.HAlign == StringAlignment.Center ? HorizontalAlignment.Center
                    : _s.HAlign == StringAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
                _style.VerticalAlignment = _s.VAlign == StringAlignment.Near ? VerticalAlignment.Top
                    : _s.VAlign == StringAlignment.Far ? VerticalAlignment.Bottom : VerticalAlignment.Center;
                _style.WrapText = _s.Wrap;
                if (pFormat != null)
                    _style.DataFormat = _book.CreateDataFormat().GetFormat(pFormat);
                if (!_s.BackColor.IsEmpty && _s.BackColor.A > 0)
                {
                    _style.FillForegroundColor = ColorIndex(_s.BackColor);
                    _style.FillPattern = FillPattern.SolidForeground;
                }
                if (_s.Top != null) { _style.BorderTop = Line(_s.Top.Line); _style.TopBorderColor = ColorIndex(_s.Top.Color); }
                if (_s.Bottom != null) { _style.BorderBottom = Line(_s.Bottom.Line); _style.BottomBorderColor = ColorIndex(_s.Bottom.Color); }
                if (_s.Left != null) { _style.BorderLeft = Line(_s.Left.Line); _style.LeftBorderColor = ColorIndex(_s.Left.Color); }
                if (_s.Right != null) { _style.BorderRight = Line(_s.Right.Line); _style.RightBorderColor = ColorIndex(_s.Right.Color); }
                _styles.Add(_key, _style);
                return _style;
            }

            IFont GetFont(Font pFont, Color pColor)
            {
                string _key = string.Join("|", pFont.Name, pFont.SizeInPoints, pFont.Style, pColor.ToArgb());
                if (_fonts.TryGetValue(_key, out IFont _cached))
                    return _cached;
                IFont _font = _book.CreateFont();
                _font.FontName = pFont.Name;
                _font.FontHeight = (short)Math.Round(pFont.SizeInPoints * 20);
                _font.IsBold = pFont.Bold;
                _font.IsItalic = pFont.Italic;
                _font.Underline = pFont.Underline ? FontUnderlineType.Single : FontUnderlineType.None;
                if (!pColor.IsEmpty && pColor.A > 0)
                    _font.Color = ColorIndex(pColor);
                _fonts.Add(_key, _font);
                return _font;
            }

            short ColorIndex(Color pColor)
            {
                if (pColor.IsEmpty || pColor.ToArgb() == Color.Black.ToArgb())
                    return HSSFColor.Black.Index;
                HSSFColor _color = _book.GetCustomPalette().FindSimilarColor(pColor.R, pColor.G, pColor.B);
                return _color == null ? HSSFColor.Black.Index : _color.Indexed;
            }

            static string Key(CellBorder pBorder) { return pBorder == null ? "" : pBorder.Line + ":" + pBorder.Color.ToArgb(); }

            static BorderStyle Line(CellLine pLine)
            {
                switch (pLine)
                {
                    case CellLine.Hair: return BorderStyle.Hair;
                    case CellLine.Thin: return BorderStyle.Thin;
                    case CellLine.Medium: return BorderStyle.Medium;
                    case CellLine.Double: return BorderStyle.Double;
                    default: return BorderStyle.None;
                }
            }
        }
    }
}
