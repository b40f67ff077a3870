/*
 * A search bar control around a code text box. The search button, the Enter key in the box and the
 * clear button all raise OnSearch, and listeners read the entered text through Code.
 */
using System;
using System.Windows.Forms;

namespace rental.Report.Account
{
    public partial class MortgageDetailReportSearch : UserControl
    {
        /// <summary>
        /// The event starts with an empty handler, so raising it with no subscribers does not
        /// throw.
        /// </summary>
        public event EventHandler OnSearch = (sender, e) => { };

        public MortgageDetailReportSearch()
        {
            InitializeComponent();
        }

        public string Code
        {
            get
            {
                return aCode.Text;
            }
            set
            {
                aCode.Text = value;
            }
        }
        /// <summary>
        /// Clearing empties the box and then searches again, so listeners see an empty Code.
        /// </summary>
        private void aClear_Click(object sender, EventArgs e)
        {
            aCode.Text = "";
            aSearch.PerformClick();
        }

        private void aSearch_Click(object sender, EventArgs e)
        {
            OnSearch(this, new EventArgs());
        }

        private void aSearchCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                aSearch.PerformClick();
            }
        }
    }
}
