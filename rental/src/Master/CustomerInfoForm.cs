using System;
using System.Drawing;
using System.Windows.Forms;

namespace rental.Master
{
    /// <summary>
    /// Shows a customer's drawn bill (FlatCanvas.GetCustomerInfoBitmap) in a scrollable window.
    /// </summary>
    public partial class CustomerInfoForm : Form
    {
        public CustomerInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form shows its own copy, so the caller may dispose pInfo. A null bitmap shows an
        /// empty window.
        /// </summary>
        public static void ShowForm(string pCaption, Bitmap pInfo)
        {
            using (CustomerInfoForm _Form = new CustomerInfoForm())
            {
                _Form.Text = pCaption;
                if (pInfo != null)
                {
                    _Form.aInfo.Image = pInfo.Clone() as Bitmap;
                    _Form.aInfo.Size = pInfo.Size;
                }
                _Form.ShowDialog();
                if (_Form.aInfo.Image != null) _Form.aInfo.Image.Dispose();
            }
        }

        private void aClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
