/*
 * A caption label with price and deposit number inputs, exposed as decimal properties; editing
 * either input raises OnValueChange.
 */
using System;
using System.Windows.Forms;

namespace rental.FloorPlan {
    public partial class KeyNumberInput : UserControl {
        public KeyNumberInput() {
            InitializeComponent();

            AutoID = -1;
        }

        #region Properties
        public Int64 AutoID {
            get;
            set;
        }

        public String Caption {
            get { return aCaption.Text; }
            set { aCaption.Text = value; }
        }

        public Decimal Price {
            get { return aPrice.GetValue(); }
            set { aPrice.SetValue(value.ToString(), "f0"); }
        }

        public Decimal Deposit {
            get { return aDeposit.GetValue(); }
            set { aDeposit.SetValue(value.ToString(), "f0"); }
        }
        #endregion

        #region Events
        /// <summary>
        /// The empty default delegate lets OnValueChange be raised without a null check when
        /// nothing subscribes.
        /// </summary>
        public event EventHandler OnValueChange = delegate { };

        /// <summary>
        /// Both inputs' TextChanged events are wired here, so either edit raises OnValueChange with
        /// this control as sender.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e) {
            OnValueChange(this, new EventArgs());
        }
        #endregion
    }
}
