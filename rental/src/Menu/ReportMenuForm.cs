/*
 * Report submenu with one button, which opens FlatSummaryReport titled with the clicked button's
 * caption. Its last argument is the report-flatsum key check. An exit button on F12 follows seven
 * empty spaces.
 */
using System.Drawing;
using System.Windows.Forms;

namespace rental.Menu
{
    public class ReportMenuForm : memdb.controls.menuform
    {
        private System.ComponentModel.IContainer components = null;

        public ReportMenuForm()
        {
            this.components = null;
            this.InitializeComponent();

            this.AddButton("麻雀館合約報表",
                "design", Keys.F1, 1, (sender2, e2) =>
                {
                    rental.Report.FlatSummaryReport.OnShowForm(((memdb.controls.button)sender2).Caption);
                }, null, Common.CheckUserKey("report-flatsum"));
            this.AddButtonSpace(7);
            this.AddButton("退出",
                "cancel", Keys.F12, 1, (sender, e) =>
                {
                    this.Close();
                }, null, true);

            // Called once, after both buttons are added.
            this.RefreshButton();
        }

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
            this.Text = "ReportMenuForm";
        }

        private void OnExitClick(object sender, memdb.controls.ButtonClickArgs e)
        {
            this.Close();
        }
    }
}
