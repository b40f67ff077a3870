using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// On-screen number keypad with its own display. Each digit press raises NumberKeyDown; with
    /// ValueState set the digits are also gathered into Number.
    /// </summary>
    public partial class SelectionNumber : UserControl
    {
        #region Private attributes
        // The digits as typed, so "1." and "10" keep their shape while they are entered.
        private string _Text = "0";
        private int _Decimal = 0;
        private int _MaxLength = 10;
        private bool _NagVisible = false;
        private bool _FirstKey = false;
        private bool _CaptionVisible = false;
        private bool _NoCaption = false;
        #endregion

        #region Public attributes
        public event EventHandler EnterPress = delegate { };
        public event EventHandler NumberChanged = delegate { };
        public event EventHandler NumberBack = delegate { };
        public event EventHandler NumberClear = delegate { };
        public event EventHandler<NumberKeyDownArgs> NumberKeyDown = delegate { };

        /// <summary>
        /// When set, the first key after Number was given replaces the value instead of adding to
        /// it.
        /// </summary>
        public bool UseFirstClear { get; set; }

        /// <summary>
        /// When false the keys only raise their events and Number stays as it is.
        /// </summary>
        public bool ValueState { get; set; }
        #endregion

        public SelectionNumber()
        {
            InitializeComponent();
            this.ValueState = true;
            RefreshDisplay();
        }

        public decimal Number
        {
            get
            {
                decimal _Value;
                if (decimal.TryParse(_Text, NumberStyles.Number, CultureInfo.InvariantCulture, out _Value)) return _Value;
                return 0;
            }
            set
            {
                _Text = Math.Round(value, _Decimal).ToString("f" + _Decimal, CultureInfo.InvariantCulture);
                _FirstKey = this.UseFirstClear;
                RefreshDisplay();
                NumberChanged(this, EventArgs.Empty);
            }
        }

        public bool NagVisible
        {
            get { return _NagVisible; }
            set
            {
                _NagVisible = value;
                this.aNag.Enabled = value;
            }
        }

        public string EnterCaption
        {
            get { return this.aEnter.Text; }
            set { this.aEnter.Text = value; }
        }

        public bool EnterVisible
        {
            get { return this.aEnter.Visible; }
            set { this.aEnter.Visible = value; }
        }

        public string Caption
        {
            get { return this.aCaption.Text; }
            set { this.aCaption.Text = value; }
        }

        public bool CaptionVisible
        {
            get { return _CaptionVisible; }
            set
            {
                _CaptionVisible = value;
                this.aCaption.Visible = _CaptionVisible && !_NoCaption;
            }
        }

        /// <summary>
        /// Removes the caption row whatever CaptionVisible says.
        /// </summary>
        public bool NoCaption
        {
            get { return _NoCaption; }
            set
            {
                _NoCaption = value;
                this.aCaption.Visible = _CaptionVisible && !_NoCaption;
            }
        }

        /// <summary>
        /// Decimal places of Number; with 0 the "." key is disabled.
        /// </summary>
        public int Decimal
        {
            get { return _Decimal; }
            set
            {
                _Decimal = Math.Max(0, value);
                this.aDot.Enabled = _Decimal > 0;
            }
        }

        /// <summary>
        /// Most digits the display takes; further digits are still reported by NumberKeyDown.
        /// </summary>
        public int MaxLength
        {
            get { return _MaxLength; }
            set { _MaxLength = value; }
        }

        public ContentAlignment NumberAlignment
        {
            get { return this.aDisplay.TextAlign; }
            set { this.aDisplay.TextAlign = value; }
        }

        /// <summary>
        /// Shows (true) or hides (false) the number display; hidden, the keypad only reports its
        /// keys, as for a password typed into another box.
        /// </summary>
        public void HideDisplayNumber(bool pShow)
        {
            this.aDisplay.Visible = pShow;
        }

        #region Key handling
        private void RefreshDisplay()
        {
            this.aDisplay.Text = _Text;
        }

        private void SetText(string pText)
        {
            _Text = pText;
            RefreshDisplay();
            NumberChanged(this, EventArgs.Empty);
        }

        private void OnDigitClick(object sender, EventArgs e)
        {
            string _Key = (sender as Button).Text;
            NumberKeyDown(this, new NumberKeyDownArgs(_Key));
            if (!ValueState) return;

            string _Current = _Text;
            if (_FirstKey)
            {
                _FirstKey = false;
                _Current = "0";
            }

            int _Dot = _Current.IndexOf('.');
            if (_Dot >= 0 && _Current.Length - _Dot - 1 + _Key.Length > _Decimal) return;

            _Current += _Key;
            // Leading zeros go before the point, so "0" then "5" reads 5 and "00" on 0 stays 0.
            if (_Dot < 0)
            {
                string _Sign = _Current.StartsWith("-") ? "-" : "";
                string _Whole = _Current.Substring(_Sign.Length).TrimStart('0');
                _Current = _Sign + (_Whole.Length == 0 ? "0" : _Whole);
            }

            // The digit count leaves out the sign and the decimal point.
            if (_Current.Replace("-", "").Replace(".", "").Length > _MaxLength) return;
            SetText(_Current);
        }

        private void aDot_Click(object sender, EventArgs e)
        {
            NumberKeyDown(this, new NumberKeyDownArgs("."));
            if (!ValueState || _Decimal == 0) return;
            if (_FirstKey)
            {
                _FirstKey = false;
                _Text = "0";
            }
            if (_Text.IndexOf('.') < 0) SetText(_Text + ".");
        }

        private void aNag_Click(object sender, EventArgs e)
        {
            if (!ValueState) return;
            _FirstKey = false;
            if (_Text.StartsWith("-")) SetText(_Text.Substring(1));
            else SetText("-" + _Text);
        }

        private void aBack_Click(object sender, EventArgs e)
        {
            if (ValueState)
            {
                _FirstKey = false;
                string _Current = _Text.Length > 0 ? _Text.Substring(0, _Text.Length - 1) : "";
                if (_Current == "" || _Current == "-") _Current = "0";
                SetText(_Current);
            }
            NumberBack(this, EventArgs.Empty);
        }

        private void aClear_Click(object sender, EventArgs e)
        {
            if (ValueState)
            {
                _FirstKey = false;
                SetText("0");
            }
            NumberClear(this, EventArgs.Empty);
        }

        private void aEnter_Click(object sender, EventArgs e)
        {
            EnterPress(this, EventArgs.Empty);
        }
        #endregion

        public class NumberKeyDownArgs : EventArgs
        {
            public NumberKeyDownArgs(string pNumber)
            {
                Number = pNumber;
            }

            public string Number { get; private set; }
        }
    }
}
