using System;
using System.Drawing;
using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// A row of sample buttons, each a preset pair of text and background colours; a click raises
    /// ColorClicked with the pair.
    /// </summary>
    public class PresetColorControl : UserControl
    {
        // Text colour, background colour.
        private static readonly Color[][] _PresetList = new Color[][]
        {
            new Color[] { Color.Black, Color.White },
            new Color[] { Color.White, Color.Red },
            new Color[] { Color.White, Color.Blue },
            new Color[] { Color.White, Color.Green },
            new Color[] { Color.Black, Color.Yellow },
            new Color[] { Color.Black, Color.Orange },
            new Color[] { Color.White, Color.Purple },
            new Color[] { Color.Black, Color.LightGray },
        };

        /// <summary>
        /// The empty delegate lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<ColorClickedArgs> ColorClicked = delegate { };

        public PresetColorControl()
        {
            this.Font = new Font("Microsoft JhengHei UI", 12F);
            this.Size = new Size(382, 42);
            foreach (Color[] _Preset in _PresetList)
            {
                // These are per-iteration locals, so each click handler reports its own pair.
                Color _ForeColor = _Preset[0];
                Color _BackColor = _Preset[1];
                Button _Button = new Button();
                _Button.Text = "字";
                _Button.ForeColor = _ForeColor;
                _Button.BackColor = _BackColor;
                _Button.FlatStyle = FlatStyle.Flat;
                _Button.TabStop = false;
                _Button.Click += (sender, e) =>
                {
                    ColorClicked(this, new ColorClickedArgs(_ForeColor, _BackColor));
                };
                this.Controls.Add(_Button);
            }
            ReorderButton();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ReorderButton();
        }

        /// <summary>
        /// Square buttons as high as the control, spread over its width.
        /// </summary>
        private void ReorderButton()
        {
            // Every child control is laid out, not only the preset buttons.
            int _Count = this.Controls.Count;
            if (_Count == 0) return;
            // The side is the smaller of height minus 4 and each button's share of the width minus
            // 4, and at least 10. With a 382x42 client area and eight buttons: min(38, 47-4=43) =
            // 38. The floor can push buttons past the edge of a small control.
            int _Size = Math.Max(10, Math.Min(this.ClientSize.Height - 4, this.ClientSize.Width / _Count - 4));
            int _Left = 2;
            foreach (Control _Button in this.Controls)
            {
                _Button.Bounds = new Rectangle(_Left, 2, _Size, _Size);
                // There is a 2 px margin and a 4 px gap; at 38 px the left edges are 2, 44, 86 and
                // so on.
                _Left += _Size + 4;
            }
        }

        public class ColorClickedArgs : EventArgs
        {
            public ColorClickedArgs(Color pForeColor, Color pBackColor)
            {
                ForeColor = pForeColor;
                BackColor = pBackColor;
            }

            public Color ForeColor { get; private set; }
            public Color BackColor { get; private set; }
        }
    }
}
