/*
 * Submenu for one account group, covering payments and receivables. Callers set Type and
 * GroupAutoID and then call LoadButtion. Permission keys are built from those values at that
 * moment, while the click handlers read the fields again when clicked. Listing buttons pass an
 * InvoiceArgs whose title is the form's current Text with 項目 removed.
 */
using System;
using System.Windows.Forms;
using memdb.controls;

namespace rental.Menu
{
    public class GroupItemMenuForm : memdb.controls.menuform
    {
        /// <summary>
        /// Defaults to EventType.Flat; CarMenuForm sets it to Car before calling LoadButtion.
        /// </summary>
        public EventType Type = EventType.Flat;
        private System.ComponentModel.IContainer components = null;

        public GroupItemMenuForm()
        {
            this.InitializeComponent();
        }

        public void LoadButtion(string pCaption)
        {
            string tName = Type.ToString().ToLower();
            // Prefix for every permission key below. For Type Car and GroupAutoID 1 it is
            // car-group-1, so the payment button checks car-group-1-pay-add-only.
            string tBtnKey = tName + "-group-" + GroupAutoID.ToString();

            this.AddButton("繳款", "money", Keys.F2,
                1, (sender, e) =>
            {
                rental.Master.InvoiceEdit.ShowEditForm(null, GroupAutoID, -1, Type);
            }, null, Common.CheckUserKey(tBtnKey + "-pay-add-only"));

            this.AddButton("繳款記錄", "card", Keys.F3, 1, (sender, e) =>
            {
                e.Args = new Master.InvoiceEdit.InvoiceArgs(this.Text.Replace("項目", "") + "繳款記錄", GroupAutoID, -1, true, ExpenseType.Normal);
                rental.Master.InvoiceEdit.OnShowListing(sender, e, Type);
            }, null, Common.CheckUserKey(tBtnKey + "-pay"));

            this.AddButtonSpace(1);
            this.AddButton("加入應收費用", "money", Keys.F5,
                1, (sender, e) =>
                {
                    Master.ExpenseEdit.ShowAddNewRecord(Master.ExpenseGridControl.GetNewRowByEmpty(), GroupAutoID, Type, true,
                        ExpenseType.Normal);
                }, null, Common.CheckUserKey(tBtnKey + "-exp-add-only"));

            // The caption comes from pCaption, while the handler's title comes from the form's
            // Text at click time.
            this.AddButton(pCaption.Replace("項目", "") + "應收", "card", Keys.F6, 1, (sender, e) =>
            {
                e.Args = new Master.InvoiceEdit.InvoiceArgs(this.Text.Replace("項目", "") + "應收",
                    GroupAutoID, -1, true, ExpenseType.Normal);
                rental.Master.ExpenseEdit.OnShowListing(sender, e, Type);
            }, null, Common.CheckUserKey(tBtnKey + "-exp"));

            this.AddButton("匯入應收費用", "setup", Keys.F7, 1, (sender, e) =>
            {
                // Modal import dialog, disposed on close; it receives only the group ID, not Type.
                using (Master.ImportExpenseForm frm = new Master.ImportExpenseForm())
                {
                    frm.GroupAutoID = GroupAutoID;
                    frm.ShowDialog();
                }
            }, null, Common.CheckUserKey(tBtnKey + "-exp-import"));

            this.AddButtonSpace(1);
            this.AddButton("退出", "cancel", Keys.F12, 1, (sender, e) =>
            {
                this.Close();
            }, null, true);

            this.RefreshButton();
        }

        public long GroupAutoID
        {
            get;
            set;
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
            this.Text = "GroupItemMenuForm";
        }
    }
}
