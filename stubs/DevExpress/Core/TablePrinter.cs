// Part of the DevExpress stand-in (no DevExpress counterpart): prints a CellTable through
// System.Drawing.Printing or renders it to page images for the preview window (PagePreviewForm),
// scaled down to one page wide and paginated by rows, with the table's HeaderRows repeated at the top
// of every page. API: see Core/CellTable.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.Internal
{
    internal sealed class TablePrinter
    {
        const float CellPadding = 3F;          // 1/100 inch
        readonly CellTable _table;

        public TablePrinter(CellTable pTable)
        {
            _table = pTable;
            Margins = new Margins(50, 50, 50, 50);
            PaperKind = PaperKind.A4;
            DocumentName = pTable.SheetName;
        }

        /// <summary>Margins in 1/100 inch.</summary>
        public Margins Margins { get; set; }
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; }
        /// <summary>Printer to use; empty = the default printer.</summary>
        public string PrinterName { get; set; }
        public string DocumentName { get; set; }

        /// <summary>Shows the pages in a preview window (works without an installed printer) with a print button.</summary>
        public void ShowPreview(IWin32Window pOwner)
        {
            PagePreviewForm.Show(pOwner, RenderPages(), Print, DocumentName);
        }

        /// <summary>Prints on PrinterName (or the default printer).</summary>
        public void Print()
        {
            using (PrintDocument _document = CreateDocument())
                _document.Print();
        }

        public PrintDocument CreateDocument()
        {
            PrintDocument _document = new PrintDocument();
            _document.DocumentName = DocumentName ?? "";
            if (!string.IsNullOrEmpty(PrinterName))
                _document.PrinterSettings.PrinterName = PrinterName;
            PageSettings _page = _document.DefaultPageSettings;
            _page.Landscape = Landscape;
            _page.Margins = new Margins(Margins.Left, Margins.Right, Margins.Top, Margins.Bottom);
            _page.PaperSize = FindPaper(_document.PrinterSettings, PaperKind);

            Layout _layout = null;
            int _nextRow = 0;
            _document.BeginPrint += (s, e) => { _layout = null; _nextRow = 0; };
            _document.PrintPage += (s, e) =>
            {
                // Mono's printer graphics place text in points whatever the PageUnit (and keep their
                // transform from page to page): draw in points, scaled to 1/100 inch.
                e.Graphics.PageUnit = GraphicsUnit.Point;
                e.Graphics.ResetTransform();
                e.Graphics.ScaleTransform(0.72F, 0.72F);
                if (_layout == null)
                    _layout = new Layout(_table, e.Graphics);
                _nextRow = PrintPage(e.Graphics, e.MarginBounds, _layout, _nextRow);
                e.HasMorePages = _nextRow < _layout.Rows.Count;
            };
            return _document;
        }

        /// <summary>The pages as images at 100 dpi (one pixel = 1/100 inch), without a printer.</summary>
        public List<Bitmap> RenderPages()
        {
            PaperSize _paper = FindPaper(new PrinterSettings(), PaperKind);
            int _width = Landscape ? _paper.Height : _paper.Width;
            int _height = Landscape ? _paper.Width : _paper.Height;
            Rectangle _margins = new Rectangle(Margins.Left, Margins.Top, _width - Margins.Left - Margins.Right, _height - Margins.Top - Margins.Bottom);
            List<Bitmap> _pages = new List<Bitmap>();
            Layout _layout = null;
            int _nextRow = 0;
            do
            {
                Bitmap _page = new Bitmap(_width, _height);
                _page.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(_page))
                {
                    g.Clear(Color.White);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    if (_layout == null)
                        _layout = new Layout(_table, g);
                    _nextRow = PrintPage(g, _margins, _layout, _nextRow);
                }
                _pages.Add(_page);
            }
            while (_nextRow < _layout.Rows.Count);
            return _pages;
        }

        static PaperSize FindPaper(PrinterSettings pSettings, PaperKind pKind)
        {
            try
            {
                foreach (PaperSize _size in pSettings.PaperSizes)
                    if (_size.Kind == pKind)
                        return _size;
            }
            catch (Exception)
            {
                // no printer installed: use the standard size below
            }
            // sizes in 1/100 inch for the kinds the program asks for
            if (pKind == PaperKind.Letter)
                return new PaperSize("Letter", 850, 1100);
            return new PaperSize("A4", 827, 1169);
        }

        /// <summary>
        /// Draws one page starting at visible row pFirst; returns the next row to print. Works in the
        /// 1/100 inch, which CreateDocument sets on printers and the 100 dpi preview bitmaps have;
        /// scaling is done on coordinates and font sizes (libgdiplus mis-draws text under transforms).
        /// </summary>
        int PrintPage(Graphics g, Rectangle pMarginBounds, Layout pLayout, int pFirst)
        {
            float _scale = pLayout.Width > pMarginBounds.Width ? pMarginBounds.Width / pLayout.Width : 1F;
            float _height = pMarginBounds.Height / _scale;
            float _y = 0;
            List<int> _pageRows = new List<int>();
            List<float> _tops = new List<float>();
            if (pFirst > 0)
                for (int i = 0; i < pLayout.HeaderCount; i++)
                {
                    _pageRows.Add(i);
                    _tops.Add(_y);
                    _y += pLayout.Heights[i];
                }
            int _next = pFirst;
            while (_next < pLayout.Rows.Count && (_next == pFirst || _y + pLayout.Heights[_next] <= _height))
            {
                _pageRows.Add(_next);
                _tops.Add(_y);
                _y += pLayout.Heights[_next];
                _next++;
            }
            Page _page = new Page { Graphics = g, Left = pMarginBounds.Left, Top = pMarginBounds.Top, Scale = _scale };
            for (int i = 0; i < _pageRows.Count; i++)
                DrawRow(_page, pLayout, _pageRows, _tops, i);
            _page.Dispose();
            return _next;
        }

        /// <summary>Maps layout units onto the page and keeps the scaled fonts of one page.</summary>
        sealed class Page : IDisposable
        {
            public Graphics Graphics;
            public float Left, Top, Scale;
            readonly Dictionary<Font, Font> _fonts = new Dictionary<Font, Font>();

            public RectangleF Map(RectangleF pBounds)
            {
                return new RectangleF(Left + pBounds.X * Scale, Top + pBounds.Y * Scale, pBounds.Width * Scale, pBounds.Height * Scale);
            }

            public Font Font(Font pFont)
            {
                if (Scale >= 1F)
                    return pFont;
                if (!_fonts.TryGetValue(pFont, out Font _font))
                    _fonts.Add(pFont, _font = new Font(pFont.FontFamily, Math.Max(1F, pFont.SizeInPoints * Scale), pFont.Style, GraphicsUnit.Point));
                return _font;
            }

            public void Dispose()
            {
                foreach (Font _font in _fonts.Values)
                    _font.Dispose();
            }
        }

        void DrawRow(Page pPage, Layout pLayout, List<int> pPageRows, List<float> pTops, int pIndex)
        {
            int _r = pPageRows[pIndex];
            int _row = pLayout.Rows[_r];
            for (int _c = 0; _c < pLayout.Columns.Count; _c++)
            {
                TableCell _cell = _table[_row, pLayout.Columns[_c]];
                if (_cell != null && _cell.Covered)
                    continue;
                float _width = pLayout.Widths[_c];
                float _height = pLayout.Heights[_r];
                if (_cell != null && (_cell.ColSpan > 1 || _cell.RowSpan > 1))
                {
                    _width = pLayout.SpanWidth(_c, _row, _cell.ColSpan);
                    // a merge runs on over the next rows of this page only
                    for (int k = 1; k < _cell.RowSpan && pIndex + k < pPageRows.Count && pLayout.Rows[pPageRows[pIndex + k]] < _row + _cell.RowSpan; k++)
                        _height += pLayout.Heights[pPageRows[pIndex + k]];
                }
                RectangleF _bounds = new RectangleF(pLayout.Lefts[_c], pTops[pIndex], _width, _height);
                DrawCell(pPage, _cell, _bounds);
            }
        }

        void DrawCell(Page pPage, TableCell pCell, RectangleF pBounds)
        {
            Graphics g = pPage.Graphics;
            RectangleF _bounds = pPage.Map(pBounds);
            CellStyle _style = pCell?.Style;
            if (_style != null && !_style.BackColor.IsEmpty && _style.BackColor.A > 0)
                using (SolidBrush _brush = new SolidBrush(_style.BackColor))
                    g.FillRectangle(_brush, _bounds);
            if (_table.ShowGridLines)
                using (Pen _pen = new Pen(Color.Silver, 0.5F))
                    g.DrawRectangle(_pen, _bounds.X, _bounds.Y, _bounds.Width, _bounds.Height);
            if (pCell == null)
                return;
            if (!string.IsNullOrEmpty(pCell.Text))
            {
                Font _font = pPage.Font(_style?.Font ?? _table.DefaultFont);
                using (StringFormat _format = Layout.MakeFormat(_style))
                using (SolidBrush _brush = new SolidBrush(_style == null || _style.ForeColor.IsEmpty ? Color.Black : _style.ForeColor))
                {
                    RectangleF _text = pPage.Map(RectangleF.Inflate(pBounds, -CellPadding, -CellPadding / 2));
                    g.DrawString(pCell.Text, _font, _brush, _text, _format);
                }
            }
            if (_style != null)
            {
                DrawBorder(g, _style.Top, _bounds.Left, _bounds.Top, _bounds.Right, _bounds.Top, 0, 1);
                DrawBorder(g, _style.Bottom, _bounds.Left, _bounds.Bottom, _bounds.Right, _bounds.Bottom, 0, -1);
                DrawBorder(g, _style.Left, _bounds.Left, _bounds.Top, _bounds.Left, _bounds.Bottom, 1, 0);
                DrawBorder(g, _style.Right, _bounds.Right, _bounds.Top, _bounds.Right, _bounds.Bottom, -1, 0);
            }
        }

        static void DrawBorder(Graphics g, CellBorder pBorder, float x1, float y1, float x2, float y2, int dx, int dy)
        {
            if (pBorder == null || pBorder.Line == CellLine.None)
                return;
            float _width = pBorder.Line == CellLine.Medium ? 2F : pBorder.Line == CellLine.Hair ? 0.5F : 1F;
            using (Pen _pen = new Pen(pBorder.Color.IsEmpty ? Color.Black : pBorder.Color, _width))
            {
                g.DrawLine(_pen, x1, y1, x2, y2);
                if (pBorder.Line == CellLine.Double)
                    g.DrawLine(_pen, x1 + dx * 2F, y1 + dy * 2F, x2 + dx * 2F, y2 + dy * 2F);
            }
        }

        /// <summary>Visible rows and columns with their sizes in 1/100 inch (unscaled), measured on the page graphics.</summary>
        sealed class Layout
        {
            public readonly List<int> Rows = new List<int>();
            public readonly List<int> Columns = new List<int>();
            public readonly List<float> Widths = new List<float>();
            public readonly List<float> Lefts = new List<float>();
            public readonly List<float> Heights = new List<float>();
            public readonly int HeaderCount;
            public readonly float Width;
            readonly CellTable _table;

            public Layout(CellTable pTable, Graphics pGraphics)
            {
                _table = pTable;
                for (int c = 0; c < pTable.ColumnCount; c++)
                    if (!pTable.HiddenColumns.Contains(c))
                    {
                        Columns.Add(c);
                        Lefts.Add(Width);
                        Widths.Add(pTable.GetColumnWidth(c) * 100F / 96F);
                        Width += Widths[Widths.Count - 1];
                    }
                for (int r = 0; r < pTable.RowCount; r++)
                {
                    if (pTable.HiddenRows.Contains(r))
                        continue;
                    if (r < pTable.HeaderRows)
                        HeaderCount++;
                    Rows.Add(r);
                    Heights.Add(MeasureRow(pGraphics, r));
                }
            }

            float MeasureRow(Graphics g, int pRow)
            {
                if (_table.GetRowHeight(pRow) > 0)
                    return _table.GetRowHeight(pRow) * 100F / 96F;
                float _height = _table.DefaultFont.GetHeight(g) + CellPadding;
                for (int c = 0; c < Columns.Count; c++)
                {
                    TableCell _cell = _table[pRow, Columns[c]];
                    if (_cell == null || _cell.Covered || _cell.RowSpan > 1 || string.IsNullOrEmpty(_cell.Text))
                        continue;
                    Font _font = _cell.Style?.Font ?? _table.DefaultFont;
                    float _width = SpanWidth(c, pRow, _cell.ColSpan) - 2 * CellPadding;
                    using (StringFormat _format = MakeFormat(_cell.Style))
                    {
                        SizeF _size = g.MeasureString(_cell.Text, _font, new SizeF(Math.Max(_width, 1F), 10000F), _format);
                        _height = Math.Max(_height, _size.Height + CellPadding);
                    }
                }
                return _height;
            }

            public float SpanWidth(int pColumnIndex, int pRow, int pSpan)
            {
                float _width = 0;
                int _last = Columns[pColumnIndex] + pSpan - 1;
                for (int c = pColumnIndex; c < Columns.Count && Columns[c] <= _last; c++)
                    _width += Widths[c];
                return _width;
            }

            public static StringFormat MakeFormat(CellStyle pStyle)
            {
                StringFormat _format = new StringFormat();
                _format.Alignment = pStyle?.HAlign ?? StringAlignment.Near;
                _format.LineAlignment = pStyle?.VAlign ?? StringAlignment.Center;
                if (pStyle == null || !pStyle.Wrap)
                {
                    _format.FormatFlags |= StringFormatFlags.NoWrap;
                    _format.Trimming = StringTrimming.None;
                }
                return _format;
            }
        }
    }
}
