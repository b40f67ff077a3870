// Stand-in for DevExpress XtraPrinting (DevExpress.XtraPrinting.Preview.DocumentViewer): a scrollable
// control that shows the pages of the report set as DocumentSource, one under another, as the
// report's last CreateDocument laid them out (it creates them when the report has none).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting.Preview
{
    public class DocumentViewer : Panel
    {
        private object _DocumentSource;

        public DocumentViewer()
        {
            AutoScroll = true;
            BackColor = Color.Gray;
        }

        public object DocumentSource
        {
            get { return _DocumentSource; }
            set
            {
                _DocumentSource = value;
                foreach (Control c in Controls)
                {
                    PictureBox p = c as PictureBox;
                    if (p != null && p.Image != null) p.Image.Dispose();
                }
                Controls.Clear();
                XtraReport report = value as XtraReport;
                if (report == null) return;
                if (report.Pages.Count == 0) report.CreateDocument();
                int y = 10;
                foreach (ReportPage page in report.Pages)
                {
                    PictureBox picture = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(10, y + AutoScrollPosition.Y) };
                    picture.Image = ReportRenderer.RenderPage(page, 96F);
                    Controls.Add(picture);
                    y += picture.Height + 10;
                }
            }
        }
    }
}
