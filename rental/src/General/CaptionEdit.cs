/*
 * Builds a labelled data-entry panel at run time and reads values back out of it. LoadControlInfo
 * walks ControlInfoList and asks each ControlInfo for an input control that fits its ValueType: a
 * TextBox, a DateTimePicker, a numberinput or a supplied custom control. It stacks caption/input
 * pairs top to bottom in one or more columns, and it places child entries inside a group box. Each
 * ControlInfo keeps its created control in RelatedControl, so GetValue and RefreshValue move data
 * between the control and Value only after layout has run. LoadSetting is a simpler layout that
 * builds only TextBoxes from caption/text pairs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;

using System.Drawing.Drawing2D;


using memdb;


using memdb.controls;

namespace rental.General
{
    public partial class CaptionEdit : UserControl
    {
        /// <summary>
        /// Filled only by LoadSetting, keyed by the outer key of its input dictionary.
        /// </summary>
        public Dictionary<String, TextBox> TextBoxList = new Dictionary<string, TextBox>();
        /// <summary>
        /// Filled by both layout methods; the final width pass resizes every label in it, so
        /// captions of child entries and of CaptionOnly entries are kept apart by the Parent check
        /// or left out entirely.
        /// </summary>
        public Dictionary<String, Label> LabelList = new Dictionary<string, Label>();
        /// <summary>
        /// Input controls created by LoadControlInfo, keyed by ControlInfo.Key; a later entry with
        /// the same key overwrites the earlier one.
        /// </summary>
        private Dictionary<String, Control> ControlList = new Dictionary<string, Control>();

        /// <summary>
        /// Input to LoadControlInfo, laid out in the dictionary's enumeration order; a NewColumn
        /// entry placed here forces a column break at that point.
        /// </summary>
        public Dictionary<String, ControlInfo> ControlInfoList = new Dictionary<string, ControlInfo>();

        /// <summary>
        /// Values of 1 or less leave the full control width to a single column and turn off the
        /// overflow-to-next-column move.
        /// </summary>
        public Int32 ColumnCount = 1;

        public CaptionEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Describes one field: its caption, its starting Value, the type that picks its editor,
        /// and, after layout, the control that RelatedControl points to.
        /// </summary>
        public class ControlInfo
        {
            public String Caption = "";
            public String Key = "";
            public Object Value = null;
            public Type ValueType = typeof(string);
            public Control CustomControl = null;
            public Control RelatedControl = null;
            public Font DefaultFont = null;
            public Boolean CaptionOnly = false;
            public Int32 LeftMargin = 0;
            public String Format = "";
            public Boolean ShowInList = false;
            public Dictionary<String, ControlInfo> Children = new Dictionary<string, ControlInfo>();
            public Int32 TextRowCount = 1;

            public ControlInfo(String pCaption, String pKey, Object pValue)
            {
                this.Caption = pCaption;
                this.Key = pKey;
                this.Value = pValue;
            }

            /// <summary>
            /// With pOriginalValue set, returns the stored Value as text, or "" when it is null.
            /// Otherwise it reads the live control: a picker gives a date string only while its box
            /// is checked, so an unchecked date returns "". An entry with no RelatedControl, such
            /// as one with an empty caption or one not yet laid out, also returns "".
            /// </summary>
            public String GetValue(Boolean pOriginalValue = false)
            {
                String _Result = "";
                if (pOriginalValue)
                {
                    if (this.Value != null)
                    {
                        _Result = this.Value.ToString();
                    }
                }
                else
                {
                    if (this.RelatedControl is DateTimePicker)
                    {
                        // The "/" in this custom format is replaced by the current culture's date
                        // separator, so the output is not always slash-separated.
                        if ((this.RelatedControl as DateTimePicker).Checked)
                            _Result = (this.RelatedControl as DateTimePicker).Value.ToString("yyyy/MM/dd");
                    }
                    else if (this.RelatedControl is numberinput)
                    {
                        _Result = (this.RelatedControl as numberinput).GetValue().ToString();
                    }
                    else if (this.RelatedControl is TextBox)
                    {
                        _Result = (this.RelatedControl as TextBox).Text;
                    }
                    else if (this.RelatedControl != null)
                    {
                        _Result = this.RelatedControl.Text;
                    }
                }
                return _Result;
            }
            /// <summary>
            /// Pushes Value into RelatedControl, the reverse of GetValue; a null Value is treated
            /// as "". It does nothing until LoadControlInfo has set RelatedControl.
            /// </summary>
            public void RefreshValue() 
            {
                Object _Value = this.Value;
                if (_Value == null) _Value = "";
                if (this.RelatedControl is DateTimePicker)
                {
                    DateTime _Date = DateTime.MinValue;
                    // A parseable value checks the picker. Any value that does not parse, empty or
                    // not, unchecks it and parks the date on today.
                    if (DateTime.TryParse(_Value.ToString(), out _Date))
                    {
                        (this.RelatedControl as DateTimePicker).Value = _Date;
                        (this.RelatedControl as DateTimePicker).Checked = true;
                    }
                    else if (String.IsNullOrEmpty(_Value.ToString()))
                    {
                        (this.RelatedControl as DateTimePicker).Checked = false;
                        (this.RelatedControl as DateTimePicker).Value = DateTime.Now.Date;
                    }
                    else
                    {
                        (this.RelatedControl as DateTimePicker).Checked = false;
                        (this.RelatedControl as DateTimePicker).Value = DateTime.Now.Date;
                    }
                    // The " - " format shows a dash in place of a date while unchecked; the
                    // picker's own ValueChanged handler toggles the same two formats after user
                    // edits.
                    if ((this.RelatedControl as DateTimePicker).Checked)
                        (this.RelatedControl as DateTimePicker).CustomFormat = "yyyy/MM/dd";
                    else
                        (this.RelatedControl as DateTimePicker).CustomFormat = " - ";
                }
                else if (this.RelatedControl is numberinput)
                {
                    // An explicit Format wins. Otherwise Decimal and Single get "n2" and the
                    // integer types get "n0"; this choice is repeated in GetDefaultControl, and
                    // the two must stay in step.
                    String _Format = "";
                    if (!String.IsNullOrEmpty(this.Format))
                    {
                        _Format = this.Format;
                    }
                    else
                    {
                        if (this.ValueType == typeof(Decimal))
                            _Format = "n2";
                        else if (this.ValueType == typeof(Int16))
                            _Format = "n0";
                        else if (this.ValueType == typeof(Int32))
                            _Format = "n0";
                        else if (this.ValueType == typeof(Int64))
                            _Format = "n0";
                        else if (this.ValueType == typeof(Single))
                            _Format = "n2";
                    }
                    (this.RelatedControl as numberinput).SetValue(_Value.ToString(), _Format);
                }
                else if (this.RelatedControl is TextBox)
                {
                    (this.RelatedControl as TextBox).Text = _Value.ToString();
                }
                else if (this.RelatedControl != null)
                {
                    this.RelatedControl.Text = _Value.ToString();
                }
            }
            /// <summary>
            /// Makes the editor for this entry. A CustomControl is returned as is. Otherwise
            /// ValueType decides: String gives a TextBox, DateTime a DateTimePicker, and the
            /// numeric types a numberinput. Any other type, for example Boolean, returns null, and
            /// LoadControlInfo then skips the entry.
            /// </summary>
            public Control GetDefaultControl()
            {
                Control _Result = null;
                if (this.CustomControl != null)
                {
                    _Result = this.CustomControl;
                }
                else if (this.ValueType == typeof(String))
                {
                    _Result = new TextBox();
                    _Result.Visible = true;
                    // Multi-line boxes have wrapping off and both scroll bars on; LoadControlInfo
                    // multiplies the height by TextRowCount.
                    if (this.TextRowCount > 1)
                    {
                        (_Result as TextBox).Multiline = true;
                        (_Result as TextBox).WordWrap = false;
                        (_Result as TextBox).ScrollBars = ScrollBars.Both;
                    }
                    _Result.Text = this.Value == null ? "" : this.Value.ToString();
                }
                else if (this.ValueType == typeof(DateTime))
                {
                    _Result = new DateTimePicker();
                    _Result.Visible = true;
                    (_Result as DateTimePicker).Format = DateTimePickerFormat.Custom;
                    (_Result as DateTimePicker).CustomFormat = "yyyy/MM/dd";
                    (_Result as DateTimePicker).MaximumSize = new Size(160, 0);
                    (_Result as DateTimePicker).ShowCheckBox = true ;
                    (_Result as DateTimePicker).ValueChanged += (sender, e) =>
                        {
                            if ((_Result as DateTimePicker).Checked)
                                (_Result as DateTimePicker).CustomFormat = "yyyy/MM/dd";
                            else
                                (_Result as DateTimePicker).CustomFormat = " - ";

                        };
                    // Checked is not touched here, so an empty or unparseable Value still shows
                    // today's date until RefreshValue unchecks the picker.
                    DateTime _Date = DateTime.MinValue;
                    if (DateTime.TryParse(this.Value == null ? "" : this.Value.ToString(), out _Date))
                    {
                        (_Result as DateTimePicker).Value = _Date;
                    }
                    else
                    {
                        (_Result as DateTimePicker).Value = DateTime.Now.Date;
                    }
                }
                else if (this.ValueType == typeof(Decimal) ||
                    this.ValueType == typeof(Int16) ||
                    this.ValueType == typeof(Int32) ||
                    this.ValueType == typeof(Int64) ||
                    this.ValueType == typeof(Single))
                {
                    _Result = new numberinput();
                    _Result.Visible = true;
                    String _Format = "";
                    if (!String.IsNullOrEmpty(this.Format))
                    {
                        _Format = this.Format;
                    }
                    else
                    {
                        if (this.ValueType == typeof(Decimal))
                            _Format = "n2";
                        else if (this.ValueType == typeof(Int16))
                            _Format = "n0";
                        else if (this.ValueType == typeof(Int32))
                            _Format = "n0";
                        else if (this.ValueType == typeof(Int64))
                            _Format = "n0";
                        else if (this.ValueType == typeof(Single))
                            _Format = "n2";
                    }
                    (_Result as numberinput).SetValue(this.Value == null ? "" : this.Value.ToString(), _Format);
                }
                return _Result;
            }
        }
        /// <summary>
        /// Column-break marker. LoadControlInfo recognises it only by the caption "newcolumn", so
        /// any ControlInfo with that caption acts the same way.
        /// </summary>
        public class NewColumn : ControlInfo
        {
            public NewColumn() : base("newcolumn", "newcolumn", "") { }
        }

        /// <summary>
        /// Collects top-level entries whose ValueType matches, followed by matching children one
        /// level down. For example, two DateTime fields plus one DateTime child give a list of
        /// three, parents first.
        /// </summary>
        public List<ControlInfo> GetControlByType(Type pType)
        {
            List<ControlInfo> _Result = new List<ControlInfo>();
            var _Query = from _Item in this.ControlInfoList
                         where _Item.Value.ValueType == pType
                         select _Item.Value;
            if (_Query.Count() > 0)
            {
                _Result.AddRange(_Query.ToList()); 
            }
            var _ChildrenQuery = from _Item in this.ControlInfoList
                                 from _ChildItem in _Item.Value.Children.Values
                                 where _ChildItem.ValueType == pType
                                 select _ChildItem;
            if (_ChildrenQuery.Count() > 0)
            {
                _Result.AddRange(_ChildrenQuery.ToList()); 
            }
            return _Result;
        }
        /// <summary>
        /// Searches children only, never top-level entries, and returns the first child whose Key
        /// matches, or null.
        /// </summary>
        public ControlInfo GetChildControl(String pKey)
        {
            var _Query = from _Item in this.ControlInfoList
                         from _ChildItem in _Item.Value.Children.Values
                         where  _ChildItem.Key == pKey
                         select _ChildItem;
            if (_Query.Count() > 0)
                return _Query.First();
            else
                return null;
        }
        /// <summary>
        /// Lays out every entry of ControlInfoList. The shared _Top/_Left/_CurrentColumn cursor is
        /// advanced by one lambda used for both parents and children. A second phase moves children
        /// into their parent's group box, and a final pass aligns the label widths and input widths
        /// of the top-level fields.
        /// </summary>
        public void LoadControlInfo()
        {
            // Maps each input to its caption so the final pass can place the input to the right of
            // the widened label.
            Dictionary<Control, Label> _ControlLabelList = new Dictionary<Control, Label>();

            Int32 _CurrentColumn = 1;
            Int32 _Left = 2;
            Int32 _Top = 2;
            Int32 _MaxWidth = 0;
            // Each column gets an equal share of the width. For example, a Width of 600 with
            // ColumnCount 3 gives 200, so the second column starts at 2 + 200 × 1 = 202.
            Int32 _TotalWidth = this.Width;
            if (this.ColumnCount > 1)
            {
                _TotalWidth = _TotalWidth / this.ColumnCount;
            }
            // Returns (caption, input), or (caption, group box) for CaptionOnly entries. It
            // returns null for a column break or an entry without an editor, and it mutates the
            // shared cursor variables as a side effect.
            Func<ControlInfo, Tuple<Control, Control>> _AddControlAction = (_Info) =>
                {
                    if (_Info.Caption == "newcolumn")
                    {
                        _Top = 2;
                        _Left = 2 + (_TotalWidth * _CurrentColumn);
                        _CurrentColumn++;
                        return null;
                    }
                    else
                    {
                        Label _Caption = new Label();
                        GroupBox _GroupBox = null;
                        _Caption.Text = _Info.Caption;
                        _Caption.Font = this.Font;
                        _Caption.TextAlign = ContentAlignment.MiddleRight;
                        _Caption.AutoSize = false;
                        // The label is sized to its text before any widening; only non-CaptionOnly
                        // captions feed _MaxWidth, which later becomes the common label width.
                        _Caption.Size = _Caption.GetPreferredSize(this.Size);
                        _Caption.Left = _Left;
                        _Caption.Top = _Top;
                        if (_Info.CaptionOnly)
                        {
                            _Caption.Left += _Info.LeftMargin;
                            _GroupBox = new GroupBox();
                            _GroupBox.Text = _Caption.Text;
                            _GroupBox.Location = _Caption.Location;
                            _GroupBox.Size = _Caption.Size;
                            // The group box mirrors the hidden caption's position and size, so
                            // moving or resizing the caption later resizes the box.
                            _Caption.LocationChanged += (object sender, EventArgs e) =>
                            {
                                _GroupBox.Location = _Caption.Location;
                            };
                            _Caption.SizeChanged += (object sender, EventArgs e) =>
                            {
                                _GroupBox.Size = _Caption.Size;
                            };
                        }
                        else
                        {
                            _MaxWidth = Math.Max(_MaxWidth, _Caption.Width);
                        }
                        // GetDefaultControl builds a new control on each call, except for
                        // CustomControl, which is reused.
                        Control _InputControl = _Info.GetDefaultControl();
                        if (_InputControl == null)
                        {
                            return null;
                        }
                        else
                        {
                            _InputControl.Font = this.Font;
                            _InputControl.Top = _Top;
                            _InputControl.Left = _Caption.Right + 2;

                            if (_Info.TextRowCount > 1)
                            {
                                _InputControl.Height = _InputControl.Height * _Info.TextRowCount;
                            }

                            // When the input would hang below the bottom edge in a multi-column
                            // layout, the pair moves to the top of the next column and the column
                            // counter advances.
                            if (_InputControl.Bottom > this.Height && this.ColumnCount > 1)
                            {
                                _Top = 2;
                                _Left = 2 + (_TotalWidth * _CurrentColumn);
                                _Caption.Top = _Top;
                                _Caption.Left = _Left;
                                _InputControl.Top = _Top;
                                _InputControl.Left = _Caption.Right + 2;
                                _CurrentColumn++;
                            }
                            // An entry with an empty caption only reserves vertical space; nothing
                            // is added to Controls and RelatedControl stays null.
                            if (String.IsNullOrEmpty(_Info.Caption))
                            {
                                _Top = _Caption.Bottom + 10;
                            }
                            else
                            {
                                // Setting RelatedControl here is what lets GetValue and
                                // RefreshValue work on this entry afterwards.
                                _Info.RelatedControl = _InputControl;
                                this.Controls.Add(_Caption);
                                this.Controls.Add(_InputControl);
                                if (_GroupBox != null)
                                {
                                    _Caption.Visible = false;
                                    // Widening the hidden caption fires SizeChanged, which
                                    // stretches the group box to the full column width.
                                    _Caption.Width = _TotalWidth;
                                    this.Controls.Add(_GroupBox);
                                }
                                else
                                {
                                    this.LabelList[_Info.Key] = _Caption;
                                }
                                this.ControlList[_Info.Key] = _InputControl;
                                _ControlLabelList[_InputControl] = _Caption;
                                // The next row starts 10 pixels below this caption; children
                                // advance this same cursor, which reserves vertical room under a
                                // group box in the outer flow.
                                _Top = _Caption.Bottom + 10;
                            }
                            // The real input of a CaptionOnly entry is hidden, and the group box
                            // is handed back as the container for its children.
                            if (_Info.CaptionOnly)
                            {
                                _InputControl.Visible = false;
                                _InputControl = _GroupBox;
                            }
                            return new Tuple<Control, Control>(_Caption, _InputControl);
                        }
                    }
                };
            this.ControlInfoList.Values.ToList().ForEach((_InfoControl) =>
                {
                    // Item2 is a group box only for CaptionOnly parents; children are added to
                    // whatever control Item2 is.
                    Tuple<Control, Control> _GroupBox = _AddControlAction.Invoke(_InfoControl);
                    if (_InfoControl.Children.Count > 0)
                    {
                        Int32 _MaxBottom = 0;
                        // Children are re-stacked inside the box starting 30 pixels down, below
                        // the box's title.
                        Int32 _ChildTop = 30;
                        Int32 _MaxCaptionWidth = 0;
                        List<Tuple<Control, Control>> _ChildControlList = new List<Tuple<Control, Control>>();
                        _InfoControl.Children.Values.ToList().ForEach((_Children) =>
                            {
                                Tuple<Control, Control> _Control = _AddControlAction.Invoke(_Children);
                                if (_Control != null)
                                {
                                    _ChildControlList.Add(_Control);
                                    // Records the child's bottom in the outer flow before the
                                    // child is moved, so after the loop it holds the last child's
                                    // position, not a true maximum.
                                    _MaxBottom = _Control.Item2.Bottom;
                                    if (_Control.Item1 != null)
                                    {
                                        // Adding a control to the group box's collection removes
                                        // it from this control's collection, because a WinForms
                                        // control has one parent.
                                        _GroupBox.Item2.Controls.Add(_Control.Item1);
                                        _Control.Item1.Top = _ChildTop;
                                        Int32 _CaptionWidth = _Control.Item1.GetPreferredSize(_Control.Item1.Size).Width;
                                        _MaxCaptionWidth = Math.Max(_CaptionWidth, _MaxCaptionWidth);
                                    }
                                    if (_Control.Item2 != null)
                                    {
                                        _GroupBox.Item2.Controls.Add(_Control.Item2);
                                        _Control.Item2.Top = _ChildTop;
                                    }
                                    // Each child row sits 2 pixels below the previous input, so
                                    // rows follow input heights, including multi-line boxes.
                                    _ChildTop += _Control.Item2.Height + 2;
                                }
                            });
                        _ChildControlList.ForEach((_ChildControl) =>
                            {
                                _ChildControl.Item1.Left = 10;
                                _ChildControl.Item1.Width = _MaxCaptionWidth;
                                _ChildControl.Item2.Left = _ChildControl.Item1.Right + 2;
                                // The 25 pixels leave room for the box border and the 10-pixel
                                // left indent. For example, a 300-wide box with 80-wide captions
                                // gives 195-wide inputs.
                                _ChildControl.Item2.Width = _GroupBox.Item2.Width - _ChildControl.Item1.Width - 25;
                            });
                        
                        if (_MaxBottom > 0)
                        {
                            // The box is stretched to 20 pixels past the last child's outer-flow
                            // bottom. SendToBack keeps it behind the top-level fields that may
                            // overlap it.
                            _GroupBox.Item2.Height = _MaxBottom - _GroupBox.Item2.Top + 20;
                            _GroupBox.Item2.SendToBack();
                        }
                    }
                });

            // Only labels still parented to this control are aligned; child captions now inside a
            // group box keep the width set for them above.
            this.LabelList.Values.ToList().ForEach((_Caption) =>
                {
                    if (_Caption.Parent == this)
                    {
                        // The 2-pixel shift lowers each caption slightly against its input.
                        _Caption.Top += 2;
                        _Caption.Width = _MaxWidth;
                    }
                });
            // Inputs moved into group boxes are skipped. Each remaining input starts 2 pixels
            // after its label and fills the rest of the column, less 5 pixels; for example, a
            // 200-wide column with 90-wide labels gives 105.
            this.ControlList.Values.ToList().ForEach((_Control) =>
                {
                    if (_Control.Parent == this)
                    {
                        _Control.Left = _ControlLabelList[_Control].Right + 2;
                        _Control.Width = _TotalWidth - _ControlLabelList[_Control].Width - 5;
                    }
                });
        }

        /// <summary>
        /// Each value of pList is (caption, text), and each pair becomes a Label and a TextBox; the
        /// outer key names the entries in TextBoxList and LabelList. It uses the same column and
        /// overflow rules as LoadControlInfo but creates only TextBoxes.
        /// </summary>
        public void LoadSetting(Dictionary<String, KeyValuePair<String, String>> pList)
        {
            Dictionary<TextBox, Label> _TextboxLabel = new Dictionary<TextBox, Label>();
            Int32 _CurrentColumn = 1;
            Int32 _Left = 2;
            Int32 _Top = 2;
            Int32 _MaxWidth = 0;
            Int32 _TotalWidth = this.Width;
            if (this.ColumnCount > 1)
            {
                _TotalWidth = _TotalWidth / this.ColumnCount;
            }
            foreach (String _Key in pList.Keys)
            {
                KeyValuePair<String, String> _KeyValue = pList[_Key];

                Label _Caption = new Label();
                _Caption.Text = _KeyValue.Key;
                _Caption.Font = this.Font;
                _Caption.TextAlign = ContentAlignment.MiddleRight;
                _Caption.AutoSize = false;
                _Caption.Size = _Caption.GetPreferredSize(this.Size);
                _Caption.Left = _Left;
                _Caption.Top = _Top;
                _MaxWidth = Math.Max(_MaxWidth, _Caption.Width);

                TextBox _TextBox = new TextBox();
                _TextBox.Text = _KeyValue.Value;
                _TextBox.Font = this.Font;
                _TextBox.Top = _Top;
                _TextBox.Left = _Caption.Right + 2;

                // The overflow check runs before the caption is tested, so a "newcolumn" or
                // empty-caption entry can still advance the column counter here.
                if (_TextBox.Bottom > this.Height && this.ColumnCount > 1)
                {
                    _Top = 2;
                    _Left = 2 + (_TotalWidth * _CurrentColumn);
                    _Caption.Top = _Top;
                    _Caption.Left = _Left;
                    _TextBox.Top = _Top;
                    _TextBox.Left = _Caption.Right + 2;
                    _CurrentColumn++;
                }

                // An empty caption only moves the cursor down; a caption of "newcolumn" jumps to
                // the top of the next column. Neither adds controls.
                if (String.IsNullOrEmpty(_KeyValue.Key))
                {
                    _Top = _Caption.Bottom + 10;
                }
                else if (_KeyValue.Key == "newcolumn")
                {
                    _Top = 2;
                    _Left = 2 + (_TotalWidth * _CurrentColumn);
                    _CurrentColumn++;
                }
                else
                {
                    this.Controls.Add(_Caption);
                    this.Controls.Add(_TextBox);
                    this.TextBoxList[_Key] = _TextBox;
                    this.LabelList[_Key] = _Caption;
                    _TextboxLabel[_TextBox] = _Caption;
                    _Top = _Caption.Bottom + 10;
                }
            }
            // Unlike LoadControlInfo, this pass has no Parent check and widens every label in
            // LabelList to _MaxWidth.
            this.LabelList.Values.ToList().ForEach((_Caption) =>
                {
                    _Caption.Top += 2;
                    _Caption.Width = _MaxWidth;
                });
            // Each TextBox is placed right of its label; _TextboxLabel holds only boxes made in
            // this call, so it must have an entry for every box in TextBoxList.
            this.TextBoxList.Values.ToList().ForEach((_Text) =>
                {
                    _Text.Left = _TextboxLabel[_Text].Right + 2;
                    _Text.Width = _TotalWidth - _TextboxLabel[_Text].Width - 5;
                });
        }

    }
}
