// Stand-in for the shared parts of DevExpress.XtraEditors (DevExpress WinForms 14.2): editor buttons
// and their collection, the editor enums of DevExpress.XtraEditors.Controls, ImageLocation and the
// value rule (FormatConditionRuleValue) of the pivot grid's format rules.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, Ellipsis, SpinUp, SpinDown, SpinRight, SpinLeft, Combo, DropDown }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum FilterButtonShowMode { Default, Button, SmartTag }

    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }

    /// <summary>A button of a button editor (drop-down arrow, ellipsis...). Visible hides or shows it.</summary>
    public class EditorButton
    {
        internal event EventHandler Changed;
        bool _visible = true;

        public EditorButton(ButtonPredefines pKind)
        {
        }

        public EditorButton(ButtonPredefines pKind, string pCaption, int pWidth, bool pEnabled, bool pVisible, bool pIsLeft,
            ImageLocation pImageLocation, Image pImage, KeyShortcut pShortcut, SerializableAppearanceObject pAppearance,
            string pToolTip, object pTag, object pSuperTip, bool pEnableImageTransparency) : this(pKind)
        {
            _visible = pVisible;
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    /// <summary>The buttons of an editor; Changed fires when a button is added or its Visible changes.</summary>
    public class EditorButtonCollection : IEnumerable<EditorButton>
    {
        readonly List<EditorButton> _list = new List<EditorButton>();
        internal event EventHandler Changed;

        public EditorButton this[int pIndex] { get { return _list[pIndex]; } }
        public int Count { get { return _list.Count; } }

        public int Add(EditorButton pButton)
        {
            _list.Add(pButton);
            pButton.Changed += OnChanged;
            OnChanged(this, EventArgs.Empty);
            return _list.Count - 1;
        }

        public void AddRange(EditorButton[] pButtons)
        {
            foreach (EditorButton _button in pButtons)
                Add(_button);
        }

        public IEnumerator<EditorButton> GetEnumerator() { return _list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }

        void OnChanged(object pSender, EventArgs pArgs) { Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    public enum FormatCondition { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    /// <summary>"Apply Appearance when the value meets Condition against Value1 (and Value2)"; held, not applied.</summary>
    public class FormatConditionRuleValue
    {
        public FormatConditionRuleValue() { Appearance = new AppearanceObject(); }

        public AppearanceObject Appearance { get; private set; }
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }
    }
}
