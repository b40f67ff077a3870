using System;
using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// Edits a customer's remark. The save and cancel buttons close the form that hosts it with OK
    /// or Cancel; hosts with their own buttons hide them.
    /// </summary>
    public partial class CustomerRemarkEdit : UserControl
    {
        public CustomerRemarkEdit()
        {
            InitializeComponent();
        }

        public string CustomerRemark
        {
            get { return this.aRemark.Text; }
            set { this.aRemark.Text = value; }
        }

        public void ShowSaveCancel(bool pShow)
        {
            this.aCommandPanel.Visible = pShow;
        }

        private void aSave_Click(object sender, EventArgs e)
        {
            if (this.FindForm() != null) this.FindForm().DialogResult = DialogResult.OK;
        }

        private void aCancel_Click(object sender, EventArgs e)
        {
            if (this.FindForm() != null) this.FindForm().DialogResult = DialogResult.Cancel;
        }
    }
}
