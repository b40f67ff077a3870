using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// Totals strip under a customer's play logs: time played and the amounts, as text the caller
    /// has already formatted.
    /// </summary>
    public partial class CustomerSummaryTotalBar : UserControl
    {
        public CustomerSummaryTotalBar()
        {
            InitializeComponent();
        }

        public string TotalTime
        {
            get { return this.aTotalTime.Text; }
            set { this.aTotalTime.Text = value; }
        }

        public string TotalPaidAmount
        {
            get { return this.aTotalPaidAmount.Text; }
            set { this.aTotalPaidAmount.Text = value; }
        }

        public string TotalAmount
        {
            get { return this.aTotalAmount.Text; }
            set { this.aTotalAmount.Text = value; }
        }

        public string TotalReturnAmount
        {
            get { return this.aTotalReturnAmount.Text; }
            set { this.aTotalReturnAmount.Text = value; }
        }
    }
}
