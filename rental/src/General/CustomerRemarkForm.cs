using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// Dialog around CustomerRemarkEdit: its save button ends the dialog with OK, after which the
    /// caller reads CustomerRemark.
    /// </summary>
    public partial class CustomerRemarkForm : Form
    {
        public CustomerRemarkForm()
        {
            InitializeComponent();
            this.aRemarkEdit.ShowSaveCancel(true);
        }

        public string CustomerRemark
        {
            get { return this.aRemarkEdit.CustomerRemark; }
            set { this.aRemarkEdit.CustomerRemark = value; }
        }
    }
}
