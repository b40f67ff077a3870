// Part of the DevExpress.Spreadsheet stand-in: projects a worksheet onto the shared cell table of
// Core/CellTable.cs (pixels at 96 dpi, effective styles, borders, merges, hidden rows/columns), which
// the .xls writer and the page printer take, and paints such a table for SpreadsheetControl.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Internal;

namespace DevExpress.Spreadsheet
{
    internal static class SheetTable
    {
        const double PixelsPerUnit = 96.0 / 300.0;
        static int Pixels(double pUnits) { return (int)Math.Round(pUnits * PixelsPerUnit); }

        static Font FontOf(Style pStyle)
        {
            return pStyle.Font.GetFont();
        }

        internal static CellTable Build(Worksheet pSheet, bool pGridLines)
        {
            // The sheet is always named Sheet1 whatever the worksheet is called, unlike
            // DevExpress, whose saved and printed output keeps the worksheet's own name.
            CellTable _Table = new CellTable { SheetName = "Sheet1", ShowGridLines = pGridLines, DefaultFont = FontOf(pSheet.Book.Styles.Normal) };
            CellRange _Used = pSheet.GetUsedRange();
            int _Bottom = _Used.BottomRowIndex, _Right = _Used.RightColumnIndex;

            for (int _Column = 0; _Column <= _Right; _Column++)
            {
                _Table.SetColumnWidth(_Column, Pixels(pSheet.ColumnWidthOf(_Column)));
                if (!pSheet.IsColumnVisible(_Column)) _Table.HiddenColumns.Add(_Column);
            }
            for (int _Row = 0; _Row <= _Bottom; _Row++)
            {
                // Rows without their own height fit their tallest font.
                _Table.SetRowHeight(_Row, Math.Max(1, Pixels(pSheet.RowHeightOf(_Row))));
                if (!pSheet.IsRowVisible(_Row)) _Table.HiddenRows.Add(_Row);

                for (int _Column = 0; _Column <= _Right; _Column++)
                {
                    Cell _Cell = new Cell(pSheet, _Row, _Column);
                    object _Value = _Cell.Value;
                    _Table.Set(_Row, _Column, _Value, _Cell.DisplayText, StyleOf(pSheet, _Row, _Column, _Value));
                }
            }
            foreach (Rectangle _Merge in pSheet.Merges)
                _Table.Merge(_Merge.Top, _Merge.Left, _Merge.Height, _Merge.Width);
            return _Table;
        }

        static CellStyle StyleOf(Worksheet pSheet, int pRow, int pColumn, object pValue)
        {
            Style _Style = pSheet.StyleOf(pRow, pColumn);
            CellStyle _Result = new CellStyle { Font = FontOf(_Style), NumberFormat = _Style.NumberFormat };
            switch (_Style.Alignment.Horizontal)
            {
                case SpreadsheetHorizontalAlignment.Left: _Result.HAlign = StringAlignment.Near; break;
                case SpreadsheetHorizontalAlignment.Center: _Result.HAlign = StringAlignment.Center; break;
                case SpreadsheetHorizontalAlignment.Right: _Result.HAlign = StringAlignment.Far; break;
                default:
                    _Result.HAlign = (pValue is double || pValue is DateTime) ? StringAlignment.Far : pValue is bool ? StringAlignment.Center : StringAlignment.Near;
                    break;
            }
            _Result.VAlign = _Style.Alignment.Vertical == SpreadsheetVerticalAlignment.Top ? StringAlignment.Near
                : _Style.Alignment.Vertical == SpreadsheetVerticalAlignment.Center ? StringAlignment.Center : StringAlignment.Far;
            _Result.Left = BorderOf(pSheet, pRow, pColumn, EdgeSide.Left);
            _Result.Top = BorderOf(pSheet, pRow, pColumn, EdgeSide.Top);
            _Result.Right = BorderOf(pSheet, pRow, pColumn, EdgeSide.Right);
            _Result.Bottom = BorderOf(pSheet, pRow, pColumn, EdgeSide.Bottom);
            return _Result;
        }

        static CellBorder BorderOf(Worksheet pSheet, int pRow, int pColumn, EdgeSide pSide)
        {
            BorderLineStyle _Line;
            Color _Color;
            pSheet.BorderOf(pRow, pColumn, pSide, out _Line, out _Color);
            if (_Line == BorderLineStyle.None) return null;
            return new CellBorder { Line = (CellLine)(int)_Line, Color = _Color };
        }
    }

    /// <summary>Draws a cell table at 96 dpi from the top-left corner (the spreadsheet's screen view).</summary>
    internal static class SheetPainter
    {
        internal static Size GetSize(CellTable pTable)
        {
            int _Width = 0, _Height = 0;
            for (int _Column = 0; _Column < pTable.ColumnCount; _Column++)
                if (!pTable.HiddenColumns.Contains(_Column)) _Width += pTable.GetColumnWidth(_Column);
            for (int _Row = 0; _Row < pTable.RowCount; _Row++)
                if (!pTable.HiddenRows.Contains(_Row)) _Height += pTable.GetRowHeight(_Row);
            return new Size(_Width + 1, _Height + 1);
        }

        internal static void Paint(Graphics g, CellTable pTable)
        {
            int[] _Lefts = new int[pTable.ColumnCount + 1], _Tops = new int[pTable.RowCount + 1];
            for (int _Column = 0; _Column < pTable.ColumnCount; _Column++)
                _Lefts[_Column + 1] = _Lefts[_Column] + (pTable.HiddenColumns.Contains(_Column) ? 0 : pTable.GetColumnWidth(_Column));
            for (int _Row = 0; _Row < pTable.RowCount; _Row++)
                _Tops[_Row + 1] = _Tops[_Row] + (pTable.HiddenRows.Contains(_Row) ? 0 : pTable.GetRowHeight(_Row));

            List<KeyValuePair<Rectangle, CellStyle>> _Borders = new List<KeyValuePair<Rectangle, CellStyle>>();
            using (Pen _Grid = new Pen(Color.Gainsboro))
                for (int _Row = 0; _Row < pTable.RowCount; _Row++)
                {
                    if (pTable.HiddenRows.Contains(_Row)) continue;
                    for (int _Column = 0; _Column < pTable.ColumnCount; _Column++)
                    {
                        TableCell _Cell = pTable[_Row, _Column];
                        if (pTable.HiddenColumns.Contains(_Column) || (_Cell != null && _Cell.Covered)) continue;
                        int _RowSpan = _Cell == null ? 1 : _Cell.RowSpan, _ColSpan = _Cell == null ? 1 : _Cell.ColSpan;
                        Rectangle _Bounds = Rectangle.FromLTRB(_Lefts[_Column], _Tops[_Row],
                            _Lefts[Math.Min(_Column + _ColSpan, pTable.ColumnCount)], _Tops[Math.Min(_Row + _RowSpan, pTable.RowCount)]);
                        if (!g.ClipBounds.IntersectsWith(_Bounds)) continue;
                        if (pTable.ShowGridLines) g.DrawRectangle(_Grid, _Bounds);
                        if (_Cell == null) continue;
                        CellStyle _Style = _Cell.Style ?? new CellStyle();
                        if (!string.IsNullOrEmpty(_Cell.Text))
                            using (StringFormat _Format = new StringFormat(StringFormatFlags.NoWrap) { Alignment = _Style.HAlign, LineAlignment = _Style.VAlign })
                            {
                                Rectangle _Text = Rectangle.Inflate(_Bounds, -3, -1);
                                g.DrawString(_Cell.Text, _Style.Font ?? pTable.DefaultFont, Brushes.Black, _Text, _Format);
                            }
                        _Borders.Add(new KeyValuePair<Rectangle, CellStyle>(_Bounds, _Style));
                    }
                }
            foreach (var _Pair in _Borders)
            {
                Rectangle _B = _Pair.Key;
                DrawLine(g, _Pair.Value.Top, _B.Left, _B.Top, _B.Right, _B.Top, 0, 1);
                DrawLine(g, _Pair.Value.Bottom, _B.Left, _B.Bottom, _B.Right, _B.Bottom, 0, -1);
                DrawLine(g, _Pair.Value.Left, _B.Left, _B.Top, _B.Left, _B.Bottom, 1, 0);
                DrawLine(g, _Pair.Value.Right, _B.Right, _B.Top, _B.Right, _B.Bottom, -1, 0);
            }
        }

        static void DrawLine(Graphics g, CellBorder pBorder, int x1, int y1, int x2, int y2, int dx, int dy)
        {
            if (pBorder == null || pBorder.Line == CellLine.None) return;
            using (Pen _Pen = new Pen(pBorder.Line == CellLine.Hair ? Color.FromArgb(160, pBorder.Color) : pBorder.Color, pBorder.Line == CellLine.Medium ? 2 : 1))
            {
                g.DrawLine(_Pen, x1, y1, x2, y2);
                if (pBorder.Line == CellLine.Double) g.DrawLine(_Pen, x1 + dx * 2, y1 + dy * 2, x2 + dx * 2, y2 + dy * 2);
            }
        }
    }
}
