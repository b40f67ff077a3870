/*
 * Builds an on-screen keyboard from rows of characters, taken from the "keypad" setting or from a
 * default three-row letter layout, with one button per character. Callers must call Init after
 * construction: it loads the rows, GenerateKey creates the buttons, and ReorderKey centers each
 * row. Resizing the control centers the rows again, and clicking a button raises CharPress with
 * that button's text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace rental.General
{
    public class KeypadControl : UserControl
    {
        #region Private attributes
        /// <summary>
        /// Each string is one keyboard row; each of its characters becomes one button.
        /// </summary>
        private List<string> _KeyList = new List<string>();
        /// <summary>
        /// Button rows in the same order as _KeyList, filled by GenerateKey and positioned by
        /// ReorderKey.
        /// </summary>
        private List<List<Button>> _ButtonList = new List<List<Button>>();
        #endregion

        #region Public attributes
        /// <summary>
        /// Raised when a key button is pressed
        /// </summary>
        public event EventHandler<CharPressArgs> CharPress = delegate { };

        /// <summary>
        /// Button Size
        /// </summary>
        public Size ButtonSize = new Size(50, 50);

        /// <summary>
        /// Margin
        /// </summary>
        public int _Margin = 2;

        #endregion

        #region Override methods
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize component
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // KeypadControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12, 26);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "KeypadControl";
            this.Size = new System.Drawing.Size(664, 172);
            this.SizeChanged += new System.EventHandler(this.KeypadControl_SizeChanged);
            this.ResumeLayout(false);

        }
        #endregion

        public KeypadControl()
        {
            InitializeComponent();
        }

        public void Init()
        {
            string _Json = Common.GetSetting("keypad", "");

            if (string.IsNullOrEmpty(_Json))
            {
                _KeyList.Add("QWERTYUIOP");
                _KeyList.Add("ASDFGHJKL");
                _KeyList.Add("ZXCVBNM");
            }
            else
            {
                // Splitting on both '\r' and '\n' leaves empty entries between CRLF pairs, which
                // the blank check skips.
                foreach (string _Line in _Json.Split("\r\n".ToArray()))
                {
                    if (!string.IsNullOrEmpty(_Line.Trim()))
                    {
                        _KeyList.Add(_Line.Trim());
                    }
                }
            }
            GenerateKey();
            ReorderKey();
        }

        public void ReorderKey()
        {
            int _Top = 5;
            int _Left = 0;

            _ButtonList.ForEach(_List => 
            {
                // Centers the row, e.g. width 664 with 10 keys of 50 and margin 2 gives (664 -
                // 10*54)/2 = 62; rows wider than the control get a negative left.
                _Left = (this.Width - (_List.Count * (ButtonSize.Width + (_Margin * 2))))/2;
                
                _List.ForEach(_Button =>
                {
                    _Button.Location = new Point(_Left, _Top);
                    _Button.Size = ButtonSize;
                    _Left += (ButtonSize.Width + _Margin * 2);
                });
                // Rows are stacked with a fixed 2-pixel gap rather than _Margin.
                _Top += ButtonSize.Height + 2;
                _Left = 0;
            });
        }

        public void GenerateKey()
        {
            _ButtonList = new List<List<Button>>();
            _KeyList.ForEach(_Line => 
            {
                List<Button> _ButtonLine = new List<Button>();
                foreach (char _c in _Line.ToCharArray())
                {
                    Button _Button = new Button();
                    _Button.Text = _c.ToString();
                    _Button.Size = ButtonSize;
                    _Button.TabStop = false;
                    _Button.AutoSize = false;
                    this.Controls.Add(_Button);
                    // The lambda captures this iteration's _Button, so each click reports its own
                    // character.
                    _Button.Click += (sender, e) => 
                    {
                        CharPress(this, new CharPressArgs { Char =  _Button.Text });
                    };
                    _ButtonLine.Add(_Button);
                }
                _ButtonList.Add(_ButtonLine);
            });
        }

        /// <summary>
        /// Runs on every resize; while _ButtonList is empty it does nothing.
        /// </summary>
        private void KeypadControl_SizeChanged(object sender, EventArgs e)
        {
            ReorderKey();
        }

        public class CharPressArgs : EventArgs
        {
            public string Char = "";
        }
    }
}
