using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// Draws DrawList as rows of caption and value, in the order the pairs were added: the caption
    /// in the first CaptionWidth pixels, the value right-aligned after it. A key starting with
    /// "sp" (e.g. "sp1") draws a separator line instead. Callers Invalidate after changing the list.
    /// </summary>
    public class CaptionValueList : UserControl
    {
        private int _CaptionWidth = 100;
        private Dictionary<string, string> _DrawList = new Dictionary<string, string>();

        public CaptionValueList()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        public int CaptionWidth
        {
            get { return _CaptionWidth; }
            set
            {
                _CaptionWidth = value;
                this.Invalidate();
            }
        }

        public Dictionary<string, string> DrawList
        {
            get { return _DrawList; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int _Top = 0;
            int _RowHeight = this.Font.Height + 6;
            using (SolidBrush _Brush = new SolidBrush(this.ForeColor))
            using (Pen _Pen = new Pen(Color.Gray))
            using (StringFormat _CaptionFormat = new StringFormat())
            using (StringFormat _ValueFormat = new StringFormat())
            {
                _CaptionFormat.LineAlignment = StringAlignment.Center;
                _CaptionFormat.Trimming = StringTrimming.EllipsisCharacter;
                _ValueFormat.LineAlignment = StringAlignment.Center;
                _ValueFormat.Alignment = StringAlignment.Far;
                _ValueFormat.Trimming = StringTrimming.EllipsisCharacter;

                foreach (KeyValuePair<string, string> _Item in _DrawList)
                {
                    if (_Item.Key.StartsWith("sp"))
                    {
                        // A separator takes half a row.
                        int _Y = _Top + _RowHeight / 4;
                        e.Graphics.DrawLine(_Pen, 0, _Y, this.ClientSize.Width, _Y);
                        _Top += _RowHeight / 2;
                        continue;
                    }
                    e.Graphics.DrawString(_Item.Key, this.Font, _Brush, new RectangleF(0, _Top, _CaptionWidth, _RowHeight), _CaptionFormat);
                    e.Graphics.DrawString(_Item.Value, this.Font, _Brush, new RectangleF(_CaptionWidth, _Top, this.ClientSize.Width - _CaptionWidth, _RowHeight), _ValueFormat);
                    _Top += _RowHeight;
                }
            }
        }
    }
}
