using System.Drawing;
using System.Windows.Forms;

namespace rental.Menu
{
    /// <summary>
    /// Report menu for property reports. Its one report button is shown only with the
    /// "report-flat-mortgage" key.
    /// </summary>
    public class FlatReportMenuForm : memdb.controls.menuform
    {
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

            this.AddButtonSpace(2);
            this.AddButtonSpace(3);
            this.AddButton("說明", "help", Keys.F1, 1);
            // Exit is bound to F12 here, not Escape, and is always shown.
            this.AddButton("退出",
                "cancel", Keys.F12, 2, (sender, e) =>
                {
                    this.Close();
                }, null, true);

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
            this.Text = "FlatReportMenu";
        }

        private void OnExitClick(object sender, memdb.controls.ButtonClickArgs e)
        {
            this.Close();
        }
    }
}
