using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace rental.Report
{
    /// <summary>
    /// Preview window of the printed reports (receipts, debit notes, the expiry list, contracts and
    /// the accounting statements), with printing on the report's own printer.
    /// </summary>
    public partial class ReportViewer : Form
    {
        private XtraReport _Report = null;

        public ReportViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the report to print. There is no report designer, so no saved layout replaces
        /// the one the report class builds, and pFailReason is left as it is.
        /// </summary>
        public static XtraReport OpenReport(XtraReport pReport, ref string pFailReason)
        {
            return pReport;
        }

        /// <summary>
        /// Without a report designer the report can only be previewed.
        /// </summary>
        public static void DesignReport(XtraReport pReport)
        {
            Common.ShowMessage("沒有報表設計工具，只可預覽報表。", IxraFen.General.Message.MessageType.Information);

            using (ReportViewer _Viewer = new ReportViewer())
            {
                _Viewer.Text = pReport.Name;
                _Viewer.ShowReport(pReport, "");
                _Viewer.ShowDialog();
            }
        }

        /// <summary>
        /// Lays the report out and shows its pages; the caller shows the window. A fail reason is
        /// shown above the pages.
        /// </summary>
        public void ShowReport(XtraReport pReport, string pFailReason)
        {
            _Report = pReport;

            aFailReason.Text = pFailReason;
            aFailReason.Visible = !string.IsNullOrEmpty(pFailReason);

            _Report.CreateDocument();
            aDocumentViewer.DocumentSource = _Report;
        }

        /// <summary>
        /// Previews the report in this window, or prints it straight away on its printer.
        /// </summary>
        public void ShowReport(XtraReport pReport, string pTitle, bool pPreview, string pFailReason)
        {
            if (pPreview)
            {
                this.Text = pTitle;
                ShowReport(pReport, pFailReason);
                ShowDialog();
            }
            else
            {
                if (!string.IsNullOrEmpty(pFailReason))
                    Common.ShowMessage(pFailReason, IxraFen.General.Message.MessageType.Warning);

                PlayReceipt.PrintReport(pReport, true);
            }
        }

        private void aPrint_Click(object sender, EventArgs e)
        {
            if (_Report == null) return;

            PlayReceipt.PrintReport(_Report, true);
        }

        private void aClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
