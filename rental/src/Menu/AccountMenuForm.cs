/*
 * Builds the accounting main menu. Each button opens a master-data listing or an accounting
 * report, and is shown only when Common.CheckUserKey passes for that button's key. The constructor
 * adds the feature buttons in order, then a spacer and the exit button, and finally calls
 * RefreshButton. The components container is created by InitializeComponent and released in
 * Dispose.
 */
using System.Drawing;
using System.Windows.Forms;
using memdb;

namespace rental.Menu
{
    /// <summary>
    /// 會計模組的主選單
    /// </summary>
    public class AccountMenuForm : memdb.controls.menuform
    {
        /// <summary>
        /// Starts as null and is replaced by InitializeComponent. Dispose skips it while it is
        /// still null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AccountMenuForm()
        {
            // This is reset to null before InitializeComponent runs, so a container always comes
            // from InitializeComponent.
            this.components = null;
            this.InitializeComponent();

            // The last AddButton argument is the visibility flag. CheckUserKey runs once here,
            // while the menu is built, so a key granted later only shows in a newly created menu.
            this.AddButton("會計科目",
                "card", Keys.F1, 1, (sender, e) =>
                {
                    // Listing buttons pass the click's sender and args straight on to the master
                    // form's static OnShowListing.
                    rental.Master.ChartOfAccountEdit.OnShowListing(sender, e);
                }, null, Common.CheckUserKey("acc"));

            this.AddButton("付款資料",
                "card", Keys.F2, 1, (sender, e) =>
                {
                    rental.Master.PaymentLotEdit.OnShowListing(sender, e);
                }, null, Common.CheckUserKey("acc-payment"));

            this.AddButton("總賬日記賬",
                "card", Keys.F3, 1, (sender, e) =>
                {
                    rental.Master.GLEdit.OnShowListing(sender, e);
                }, null, Common.CheckUserKey("acc-gl"));

            this.AddButton("銀行/現金資料",
                "card", Keys.F4, 1, (sender, e) =>
                {
                    rental.Master.BankEdit.OnShowListing(sender, e);
                }, null, Common.CheckUserKey("acc-bank"));

            this.AddButton("試算表",
                "design", Keys.F5, 1, (sender2, e2) =>
                {
                    // Report buttons pass the clicked button's caption as the report title. The
                    // cast assumes that sender is a memdb.controls.button.
                    rental.Report.Account.TrialBalanceReport.OnShowForm(((memdb.controls.button)sender2).Caption);
                }, null, Common.CheckUserKey("report-trialbalance"));

            this.AddButton("資產負債表",
                "design", Keys.F6, 1, (sender2, e2) =>
                {
                    rental.Report.Account.BalanceSheetReport.OnShowForm(((memdb.controls.button)sender2).Caption);
                }, null, Common.CheckUserKey("report-balancesheet"));

            this.AddButton("損益表",
                "design", Keys.F7, 1, (sender2, e2) =>
                {
                    rental.Report.Account.ProfitLossReport.OnShowForm(((memdb.controls.button)sender2).Caption);
                }, null, Common.CheckUserKey("report-profitloss"));

            this.AddButton("銀行結餘報表",
                "design", Keys.F8, 1, (sender2, e2) =>
                {
                    rental.Report.Account.PivotBalanceReport.OnShowForm(((memdb.controls.button)sender2).Caption);
                }, null, Common.CheckUserKey("report-balance-pivot"));

            // A spacer separates the feature buttons from the exit button.
            this.AddButtonSpace(1);
            // Exit is passed true, so every user can leave the menu with Escape.
            this.AddButton("退出",
                "cancel", Keys.Escape, 2, (sender, e) =>
                {
                    this.Close();
                }, null, true);

            // Called after every button and spacer has been added.
            this.RefreshButton();
        }

        /// <summary>
        /// Disposes the container only during an explicit dispose, and then lets the base menuform
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container, sets font-based scaling, and sets a placeholder title.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "AccountMenuForm";
        }

        /// <summary>
        /// Closes the form, as the exit button's lambda does.
        /// </summary>
        private void OnExitClick(object sender, memdb.controls.ButtonClickArgs e)
        {
            this.Close();
        }
    }
}
