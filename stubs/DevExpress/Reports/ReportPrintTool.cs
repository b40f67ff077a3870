// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI.ReportPrintTool): prints a report's
// pages through System.Drawing.Printing or shows them in a simple preview window. ReportRenderer
// draws the pages made by XtraReport.CreateDocument onto any Graphics (printer or bitmap).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class ReportPrintTool : IDisposable
    {
        public ReportPrintTool(XtraReport pReport)
        {
            Report = pReport;
        }

        public XtraReport Report { get; }

        /// <summary>Prints on the report's PrinterName (the default printer when empty).</summary>
        public void Print()
        {
            Print(Report.PrinterName);
        }

        public void Print(string pPrinterName)
        {
            Report.CreateDocument();
            using (PrintDocument document = ReportRenderer.CreatePrintDocument(Report, pPrinterName))
            {
                document.Print();
            }
        }

        /// <summary>
        /// Shows a plain form with only printing, page turning and closing, unlike DevExpress,
        /// whose preview also offers zooming, export and search.
        /// </summary>
        public void ShowPreviewDialog()
        {
            Report.CreateDocument();
            using (ReportPreviewForm form = new ReportPreviewForm(Report))
            {
                form.ShowDialog();
            }
        }

        public void Dispose()
        {
        }
    }

    internal static class ReportRenderer
    {
        // libgdiplus (Mono) drops lines and boxed text when PageUnit/PageScale are set, so pages are
        // drawn in pixels under a scale transform, with fonts sized in 1/100 inch (Pixel) units. Its
        // printer graphics place text in points whatever the PageUnit, so printed pages are drawn in points.
        private static readonly Graphics _Measure = Graphics.FromImage(new Bitmap(1, 1));

        /// <summary>pFont with its size in 1/100 inch, to draw under the 1/100-inch transform.</summary>
        private static Font ReportFont(Font pFont)
        {
            return new Font(pFont.FontFamily, pFont.SizeInPoints * 100F / 72F, pFont.Style, GraphicsUnit.Pixel);
        }

        private static StringFormat FormatOf(ReportBrick pBrick)
        {
            StringFormat format = new StringFormat();
            string name = pBrick.TextAlignment.ToString();
            format.LineAlignment = name.StartsWith("Middle") ? StringAlignment.Center : name.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Near;
            format.Alignment = name.EndsWith("Center") ? StringAlignment.Center : name.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Near;
            if (!pBrick.WordWrap) format.FormatFlags |= StringFormatFlags.NoWrap;
            return format;
        }

        internal static float MeasureHeight(ReportBrick pBrick, float pWidth)
        {
            float width = Math.Max(1F, pWidth - pBrick.PadLeft - pBrick.PadRight);
            lock (_Measure)
            {
                using (StringFormat format = FormatOf(pBrick))
                using (Font font = ReportFont(pBrick.Font))
                {
                    if (!pBrick.WordWrap) width = 100000F;
                    return _Measure.MeasureString(pBrick.Text, font, new SizeF(width, 100000F), format).Height;
                }
            }
        }

        /// <summary>Draws a page whose top-left corner is at (-pOffsetX, -pOffsetY) 1/100 inch from g's origin (a printer's when pPrinter).</summary>
        internal static void DrawPage(Graphics g, ReportPage pPage, float pOffsetX = 0F, float pOffsetY = 0F, bool pPrinter = false)
        {
            GraphicsState state = g.Save();
            g.PageUnit = pPrinter ? GraphicsUnit.Point : GraphicsUnit.Pixel;
            g.ScaleTransform(pPrinter ? 0.72F : g.DpiX / 100F, pPrinter ? 0.72F : g.DpiY / 100F);
            g.TranslateTransform(-pOffsetX, -pOffsetY);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            using (Pen pen = new Pen(Color.Black, 1F))
            {
                foreach (ReportBrick brick in pPage.Bricks)
                {
                    RectangleF r = brick.Bounds;
                    if (brick.IsLine)
                    {
                        using (Pen line = new Pen(brick.ForeColor, brick.LineWidth))
                            g.DrawLine(line, r.Left, r.Top + r.Height / 2, r.Right, r.Top + r.Height / 2);
                        continue;
                    }
                    if (brick.Image != null)
                    {
                        float scale = Math.Min(r.Width / brick.Image.Width, r.Height / brick.Image.Height);
                        SizeF size = new SizeF(brick.Image.Width * scale, brick.Image.Height * scale);
                        g.DrawImage(brick.Image, r.Left + (r.Width - size.Width) / 2, r.Top + (r.Height - size.Height) / 2, size.Width, size.Height);
                    }
                    if (!string.IsNullOrEmpty(brick.Text))
                    {
                        RectangleF inner = RectangleF.FromLTRB(r.Left + brick.PadLeft, r.Top + brick.PadTop,
                                                               r.Right - brick.PadRight, r.Bottom - brick.PadBottom);
                        using (StringFormat format = FormatOf(brick))
                        using (Font font = ReportFont(brick.Font))
                        using (Brush brush = new SolidBrush(brick.ForeColor))
                            g.DrawString(brick.Text, font, brush, inner, format);
                    }
                    if ((brick.Borders & BorderSide.Top) != 0) g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                    if ((brick.Borders & BorderSide.Bottom) != 0) g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
                    if ((brick.Borders & BorderSide.Left) != 0) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                    if ((brick.Borders & BorderSide.Right) != 0) g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
                }
            }
            g.Restore(state);
        }

        /// <summary>A bitmap of the page at pDpi dots per inch.</summary>
        internal static Bitmap RenderPage(ReportPage pPage, float pDpi)
        {
            Bitmap bitmap = new Bitmap((int) Math.Ceiling(pPage.Width * pDpi / 100F), (int) Math.Ceiling(pPage.Height * pDpi / 100F));
            bitmap.SetResolution(pDpi, pDpi);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                DrawPage(g, pPage);
            }
            return bitmap;
        }

        internal static PrintDocument CreatePrintDocument(XtraReport pReport, string pPrinterName)
        {
            PrintDocument document = new PrintDocument();
            document.DocumentName = pReport.Name ?? "";
            document.PrintController = new StandardPrintController();
            if (!string.IsNullOrEmpty(pPrinterName)) document.PrinterSettings.PrinterName = pPrinterName;
            if (!document.PrinterSettings.IsValid) throw new InvalidPrinterException(document.PrinterSettings);
            PageSettings settings = document.DefaultPageSettings;
            settings.Landscape = pReport.Landscape;
            settings.Margins = new Margins(0, 0, 0, 0);
            int shortSide = Math.Min(pReport.PageWidth, pReport.PageHeight);
            int longSide = Math.Max(pReport.PageWidth, pReport.PageHeight);
            PaperSize paper = null;
            foreach (PaperSize size in document.PrinterSettings.PaperSizes)
                if (size.Kind == pReport.PaperKind && pReport.PaperKind != PaperKind.Custom) paper = size;
            settings.PaperSize = paper ?? new PaperSize("Custom", pReport.Landscape ? shortSide : pReport.PageWidth, pReport.Landscape ? longSide : pReport.PageHeight);

            int index = 0;
            document.BeginPrint += (s, e) => index = 0;
            document.PrintPage += (s, e) =>
            {
                // Printer graphics start at the printable area; the page starts at the paper's corner.
                if (index < pReport.Pages.Count) DrawPage(e.Graphics, pReport.Pages[index], e.PageSettings.HardMarginX, e.PageSettings.HardMarginY, true);
                index++;
                e.HasMorePages = index < pReport.Pages.Count;
            };
            return document;
        }
    }

    /// <summary>Shows the report's pages one at a time, with page turning and printing.</summary>
    internal class ReportPreviewForm : Form
    {
        private readonly XtraReport _Report;
        private readonly PictureBox _Picture = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(10, 10) };
        private readonly ToolStripLabel _PageLabel = new ToolStripLabel();
        private int _Index;

        public ReportPreviewForm(XtraReport pReport)
        {
            _Report = pReport;
            Text = pReport.Name ?? "";
            Size = new Size(900, 1000);
            StartPosition = FormStartPosition.CenterScreen;

            Panel panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray };
            panel.Controls.Add(_Picture);
            ToolStrip bar = new ToolStrip();
            bar.Items.Add(new ToolStripButton("列印", null, (s, e) => PrintWithDialog()) { Enabled = PrinterSettings.InstalledPrinters.Count > 0 });
            bar.Items.Add(new ToolStripButton("上一頁", null, (s, e) => ShowPage(_Index - 1)));
            bar.Items.Add(new ToolStripButton("下一頁", null, (s, e) => ShowPage(_Index + 1)));
            bar.Items.Add(_PageLabel);
            bar.Items.Add(new ToolStripButton("關閉", null, (s, e) => Close()));
            Controls.Add(panel);
            Controls.Add(bar);
            ShowPage(0);
        }

        private void ShowPage(int pIndex)
        {
            if (_Report.Pages.Count == 0 || pIndex < 0 || pIndex >= _Report.Pages.Count) return;
            _Index = pIndex;
            Image old = _Picture.Image;
            _Picture.Image = ReportRenderer.RenderPage(_Report.Pages[pIndex], 96F);
            old?.Dispose();
            _PageLabel.Text = string.Format("{0} / {1}", pIndex + 1, _Report.Pages.Count);
        }

        private void PrintWithDialog()
        {
            using (PrintDocument document = ReportRenderer.CreatePrintDocument(_Report, _Report.PrinterName))
            using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) document.Print();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _Picture.Image?.Dispose();
            base.Dispose(disposing);
        }
    }
}
