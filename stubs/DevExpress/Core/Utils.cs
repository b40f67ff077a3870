// Stand-in for DevExpress.Utils (DevExpress WinForms 14.2): the alignment/format enums, PointFloat,
// KeyShortcut, the appearance objects shared by every control (Font, colours, text options) and
// FormatInfo, which turns a value into the text a control shows. DevExpress.Utils.Drawing holds the
// GraphicsCache that custom-draw events hand to AppearanceObject.DrawBackground.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum DefaultBoolean { True, False, Default }

    /// <summary>A location in report units (1/100 inch in the report designs).</summary>
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>The key combination of an editor button.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }

    /// <summary>Which settings of an AppearanceObject are in force; assigning a setting switches its flag on.</summary>
    public class AppearanceOptions
    {
        internal event EventHandler Changed;
        bool _useFont, _useForeColor, _useBackColor, _useTextOptions;
        public bool UseFont { get { return _useFont; } set { _useFont = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool UseForeColor { get { return _useForeColor; } set { _useForeColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool UseBackColor { get { return _useBackColor; } set { _useBackColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool UseTextOptions { get { return _useTextOptions; } set { _useTextOptions = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class TextOptions
    {
        internal event EventHandler Changed;
        HorzAlignment _h; VertAlignment _v; WordWrap _w;
        public HorzAlignment HAlignment { get { return _h; } set { _h = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public VertAlignment VAlignment { get { return _v; } set { _v = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public WordWrap WordWrap { get { return _w; } set { _w = value; Changed?.Invoke(this, EventArgs.Empty); } }

        /// <summary>Horizontal alignment as a StringAlignment (Default -> pDefault).</summary>
        internal StringAlignment GetHorizontal(StringAlignment pDefault)
        {
            switch (_h)
            {
                case HorzAlignment.Near: return StringAlignment.Near;
                case HorzAlignment.Center: return StringAlignment.Center;
                case HorzAlignment.Far: return StringAlignment.Far;
                default: return pDefault;
            }
        }
    }

    /// <summary>
    /// Font, colours and text options of one element of a control. Assigning Font/ForeColor/BackColor
    /// also switches on the matching Options.Use* flag; every change raises the internal Changed event
    /// so the owning control can redraw. Font never returns null (Control.DefaultFont until set).
    /// </summary>
    public class AppearanceObject
    {
        internal event EventHandler Changed;
        Font _font;
        Color _foreColor = Color.Empty, _backColor = Color.Empty;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
            Options.Changed += (s, e) => OnChanged();
            TextOptions.Changed += (s, e) => OnChanged();
        }

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        public Font Font
        {
            get { return _font ?? Control.DefaultFont; }
            set { _font = value; Options.UseFont = value != null; }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; Options.UseForeColor = !value.IsEmpty; }
        }

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; Options.UseBackColor = !value.IsEmpty; }
        }

        /// <summary>The font if it was set and is in use, otherwise pDefault.</summary>
        internal Font GetFont(Font pDefault) { return Options.UseFont && _font != null ? _font : pDefault; }
        internal Color GetForeColor(Color pDefault) { return Options.UseForeColor && !_foreColor.IsEmpty ? _foreColor : pDefault; }
        internal Color GetBackColor(Color pDefault) { return Options.UseBackColor && !_backColor.IsEmpty ? _backColor : pDefault; }

        /// <summary>Fills pBounds with the back colour (nothing when none is set or it is transparent).</summary>
        public void DrawBackground(GraphicsCache pCache, Rectangle pBounds)
        {
            if (_backColor.IsEmpty || _backColor.A == 0)
                return;
            using (SolidBrush _brush = new SolidBrush(_backColor))
                pCache.Graphics.FillRectangle(_brush, pBounds);
        }

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Appearance of an editor button (designer plumbing only).</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>How a control turns a value into text: FormatType plus a .NET format string ("n2", "yyyy/MM/dd" or "{0:n2}").</summary>
    public class FormatInfo
    {
        public FormatInfo() { FormatString = ""; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        /// <summary>The text shown for pValue: "" for null/DBNull, the plain text when FormatType is None or no format is set.</summary>
        public string GetDisplayText(object pValue)
        {
            if (pValue == null || pValue == DBNull.Value)
                return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString))
                return Convert.ToString(pValue, CultureInfo.CurrentCulture);
            object _value = pValue;
            if (_value is string _text)
            {
                // text that holds a number or date is formatted as one
                if (FormatType == FormatType.Numeric && decimal.TryParse(_text, out decimal _number))
                    _value = _number;
                else if (FormatType == FormatType.DateTime && DateTime.TryParse(_text, out DateTime _date))
                    _value = _date;
            }
            try
            {
                if (FormatString.Contains("{0"))
                    return string.Format(CultureInfo.CurrentCulture, FormatString, _value);
                if (_value is IFormattable _formattable)
                    return _formattable.ToString(FormatString, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
            }
            return Convert.ToString(_value, CultureInfo.CurrentCulture);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>The drawing surface handed to custom-draw events.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics pGraphics)
        {
            Graphics = pGraphics;
            Paint = new XPaint();
        }

        public Graphics Graphics { get; private set; }
        public XPaint Paint { get; private set; }
        public void Dispose() { }
    }

    /// <summary>Drawing helpers reached through GraphicsCache.Paint.</summary>
    public class XPaint
    {
        public void DrawFocusRectangle(Graphics pGraphics, Rectangle pBounds, Color pForeColor, Color pBackColor)
        {
            ControlPaint.DrawFocusRectangle(pGraphics, pBounds, pForeColor, pBackColor);
        }
    }
}
