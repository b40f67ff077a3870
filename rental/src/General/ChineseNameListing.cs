using System;
using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// Filter strip for name lists: a caption and one button per stroke range of the first
    /// character (as CustomerSimpeEdit groups them). Choosing a range raises StrokeChanged; the
    /// list then reads GetStroke, where -1 on both ends means no filter.
    /// </summary>
    public partial class ChineseNameListing : UserControl
    {
        private StrokeRange _Stroke = new StrokeRange();
        private bool _ShowStrokeOnly = false;

        public event EventHandler<StrokeChangedArgs> StrokeChanged = delegate { };

        public ChineseNameListing()
        {
            InitializeComponent();
            this.aShowAll.Checked = true;
            RefreshCaption();
        }

        public string Caption
        {
            get { return this.aCaption.Text; }
            set { this.aCaption.Text = value; }
        }

        /// <summary>
        /// Buttons show the bare stroke numbers ("1-5") instead of "1-5 劃".
        /// </summary>
        public bool ShowStrokeOnly
        {
            get { return _ShowStrokeOnly; }
            set
            {
                _ShowStrokeOnly = value;
                RefreshCaption();
            }
        }

        public StrokeRange GetStroke()
        {
            return _Stroke;
        }

        private void RefreshCaption()
        {
            string _Suffix = _ShowStrokeOnly ? "" : " 劃";
            this.aShow1_5.Text = "1-5" + _Suffix;
            this.aShow6_7.Text = "6-7" + _Suffix;
            this.aShow8_9.Text = "8-9" + _Suffix;
            this.aShow10_12.Text = "10-12" + _Suffix;
            this.aShow13_15.Text = "13-15" + _Suffix;
            this.aShow16.Text = "16+" + _Suffix;
        }

        private void OnShowCheckedChanged(object sender, EventArgs e)
        {
            RadioButton _Button = sender as RadioButton;
            // Only the button turned on reports, so one click gives one event.
            if (_Button == null || !_Button.Checked) return;

            StrokeRange _New = new StrokeRange();
            if (sender == aShow1_5) { _New.MinStroke = 1; _New.MaxStroke = 5; }
            else if (sender == aShow6_7) { _New.MinStroke = 6; _New.MaxStroke = 7; }
            else if (sender == aShow8_9) { _New.MinStroke = 8; _New.MaxStroke = 9; }
            else if (sender == aShow10_12) { _New.MinStroke = 10; _New.MaxStroke = 12; }
            else if (sender == aShow13_15) { _New.MinStroke = 13; _New.MaxStroke = 15; }
            // 99 works as an open upper bound.
            else if (sender == aShow16) { _New.MinStroke = 16; _New.MaxStroke = 99; }
            _Stroke = _New;
            StrokeChanged(this, new StrokeChangedArgs());
        }

        public class StrokeRange
        {
            public int MinStroke = -1;
            public int MaxStroke = -1;
        }

        public class StrokeChangedArgs : EventArgs
        {
        }
    }
}
