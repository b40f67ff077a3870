// Part of the DevExpress stand-in (no DevExpress counterpart): the print-preview window shared by the
// printing parts. It shows page images (one pixel = 1/100 inch) one below the other and prints through
// the callback given; Mono's own PrintPreviewDialog needs an installed printer, this window does not.
// API: PagePreviewForm.Show(owner, pages, print, title) shows it modally.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Internal
{
    internal sealed class PagePreviewForm : Form
    {
        readonly Panel _pagesPanel;

        PagePreviewForm(IList<Bitmap> pPages, Action pPrint, string pTitle)
        {
            Text = string.IsNullOrEmpty(pTitle) ? "預覽列印" : pTitle;
            WindowState = FormWindowState.Maximized;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(1000, 800);
            _pagesPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.DimGray };
            int _top = 10;
            foreach (Bitmap _page in pPages)
            {
                PictureBox _box = new PictureBox { Image = _page, Size = _page.Size, Location = new Point(10, _top), BorderStyle = BorderStyle.FixedSingle };
                _pagesPanel.Controls.Add(_box);
                _top += _page.Height + 10;
            }
            ToolStrip _tools = new ToolStrip { Dock = DockStyle.Top };
            _tools.Items.Add(new ToolStripButton("列印", null, (s, e) =>
            {
                try { pPrint(); }
                catch (Exception _ex) { MessageBox.Show(this, _ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }));
            _tools.Items.Add(new ToolStripButton("關閉", null, (s, e) => Close()));
            _tools.Items.Add(new ToolStripLabel(string.Format("共 {0} 頁", pPages.Count)));
            Controls.Add(_pagesPanel);
            Controls.Add(_tools);
        }

        public static void Show(IWin32Window pOwner, IList<Bitmap> pPages, Action pPrint, string pTitle)
        {
            using (PagePreviewForm _form = new PagePreviewForm(pPages, pPrint, pTitle))
                _form.ShowDialog(pOwner);
            foreach (Bitmap _page in pPages)
                _page.Dispose();
        }
    }
}
