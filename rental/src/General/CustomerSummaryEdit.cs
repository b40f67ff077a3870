using System;
using System.Data;
using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// Header of the customer details window: name, alias and remark. The remark is changed
    /// elsewhere; the edit button only raises RemarkEditClick and the caller shows the result with
    /// SetRemark.
    /// </summary>
    public partial class CustomerSummaryEdit : UserControl
    {
        public event EventHandler RemarkEditClick = delegate { };

        public CustomerSummaryEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a Customer row with cus_name, cus_code and cus_remark (as FlatCanvas.GetCustomerName
        /// gives it); null clears the fields.
        /// </summary>
        public void LoadData(DataRow pCustomer)
        {
            if (pCustomer == null)
            {
                this.aName.Text = "";
                this.aCode.Text = "";
                SetRemark("");
                return;
            }
            this.aName.Text = pCustomer["cus_name"].ToString();
            this.aCode.Text = pCustomer["cus_code"].ToString().Trim();
            SetRemark(pCustomer["cus_remark"].ToString());
        }

        public void SetRemark(string pRemark)
        {
            this.aRemark.Text = pRemark;
        }

        private void aEditRemark_Click(object sender, EventArgs e)
        {
            RemarkEditClick(this, EventArgs.Empty);
        }
    }
}
