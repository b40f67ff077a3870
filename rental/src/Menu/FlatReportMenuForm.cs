/*
 * Builds the property report menu. Three report buttons each open a report titled with the button
 * caption or shown through FlatEdit's handler. The summary report is also given EventType.Flat. A
 * three-unit spacer separates them from a help button and an always-visible exit button. The
 * constructor finishes with RefreshButton.
 */
using System.Drawing;
using System.Windows.Forms;

namespace rental.Menu
{
    /// <summary>
    /// Report menu for property reports; each report button is shown only with its own
    /// "report-..." key.
    /// </summary>
    public class FlatReportMenuForm : memdb.controls.menuform
    {
        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FlatReportMenuForm()
        {
            this.components = null;
            this.InitializeComponent();

            // Uses F2 because F1 belongs to the help button below.
            this.AddButton("物業按揭報表", "design", Keys.F2, 1, (sender2, e2) =>
            {
                rental.Report.Account.MortgageDetailReport.OnShowForm(((memdb.controls.button)sender2).Caption);
            }, null, Common.CheckUserKey("report-flat-mortgage"));

            // The expiry report handler is passed directly as a method group, so it receives the
            // click's sender and args.
            this.AddButton("租約到期報表", "design", Keys.F3, 1, rental.Master.FlatEdit.OnShowExpiryReport, null,
                Common.CheckUserKey("report-flat-expiry"));

            this.AddButton("物業收支總表", "design", Keys.F4, 1, (sender2, e2) =>
            {
                rental.Report.Account.PivotSummaryReport.OnShowForm(((memdb.controls.button)sender2).Caption, EventType.Flat);
            }, null, Common.CheckUserKey("report-summary-pivot"));

            // This spacer is wider than the single spacer used in the other menus.
            this.AddButtonSpace(3);
            // Only the caption, icon, key and group number are given here, with no click handler
            // and no visibility flag.
            this.AddButton("說明", "help", Keys.F1, 1);
            // Exit is bound to F12 here, not Escape, and is always shown.
            this.AddButton("退出",
                "cancel", Keys.F12, 2, (sender, e) =>
                {
                    this.Close();
                }, null, true);

            this.RefreshButton();
        }

        /// <summary>
        /// Disposes the container only during an explicit dispose, then calls the base
        /// implementation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FlatReportMenu";
        }

        private void OnExitClick(object sender, memdb.controls.ButtonClickArgs e)
        {
            this.Close();
        }
    }
}
