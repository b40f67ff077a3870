/*
 * Groups a caption, a prefix label and a numeric input into one control, and exposes each of them
 * to the hosting form as a string property.
 */
using System.Windows.Forms;

namespace rental.General {
    public partial class NextNumberControl : UserControl {
        public NextNumberControl() {
            InitializeComponent();
        }

        public string Caption {
            get {
                return this.aCaption.Text;
            }

            set {
                this.aCaption.Text = value;
            }
        }

        public string Prefix {
            get {
                return this.aPrefix.Text;
            }

            set {
                this.aPrefix.Text = value;
            }
        }

        /// <summary>
        /// Reads and writes the input with format f0, so the value round-trips as text with no
        /// decimal places. The setter also left-aligns the text after each write.
        /// </summary>
        public string Number {
            get {
                return this.aNumber.GetValue().ToString("f0");
            }

            set {
                this.aNumber.SetValue(value, "f0");
                aNumber.TextAlign = HorizontalAlignment.Left;
            }
        }
    }
}
