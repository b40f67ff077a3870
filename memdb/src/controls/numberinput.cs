/*
 * A right-aligned text box for decimal numbers with IME disabled, which resets any text that
 * cannot be parsed to 0 and, when AllowDecimal is false, rounds the value to a whole number on
 * every change.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace memdb.controls
{
    public partial class numberinput : TextBox
    {
        public numberinput()
        {
            this.InitializeComponent();
            AllowDecimal = true;
            TextAlign = HorizontalAlignment.Right;
            ImeMode = ImeMode.Disable;
            this.TextChanged += delegate (object sender, EventArgs e)
            {
                if (!AllowDecimal)
                {
                    // Uses Math.Round's default rounding, so 2.5 becomes 2 and 3.5 becomes 4.
                    this.Text = Math.Round(GetValue(), 0).ToString();
                }
            };
        }

        private string _Text = "0";

        public Boolean AllowDecimal { get; set; }
        /// <summary>
        /// Parses with NumberStyles.Any and the current culture, so "1,234.5" gives 1234.5, while
        /// unparsable or empty text gives 0.
        /// </summary>
        public decimal GetValue()
        {
            decimal _Result = 0;
            if (decimal.TryParse(this.Text, NumberStyles.Any, null, out _Result))
            {
            }
            return _Result;
        }
        /// <summary>
        /// A pValue that cannot be parsed is shown as 0 in pFormat.
        /// </summary>
        public void SetValue(String pValue, String pFormat)
        {
            decimal _Result = 0;
            if (decimal.TryParse(pValue, NumberStyles.Any, null, out _Result))
            {
            }
            this.Text = _Result.ToString(pFormat);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '-') //如果輸入負號
            {
                // The sign is toggled instead of typed, so "12" becomes "-12" and back again.
                e.Handled = true;
                if (this.Text.IndexOf("-") < 0) //如果原先的值沒有負號就加上
                    this.Text = "-" + this.Text.Replace("-", "");
                else //否則拿掉
                    this.Text = this.Text.Replace("-", "");
            }
            else
                base.OnKeyPress(e);
        }
        /// <summary>
        /// The base call raises TextChanged first, so handlers, including the rounding one, see the
        /// text before an unparsable value is replaced with "0".
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            decimal _Result = 0;
            string _Value = this.Text;
            if (decimal.TryParse(_Value, NumberStyles.Any, null, out _Result))
            {

            }
            else
            {
                base.Text = "0";
            }
        }
    }
}
