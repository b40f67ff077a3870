/*
 * Builds a menu window whose buttons are first registered in a list and then laid out by
 * RefreshButton into a centered grid inside the button panel. AddButton picks an icon from the two
 * designer image lists and wraps the click handler so the cursor shows waiting while it runs. When
 * no handler is given, AddButton disables the button or swaps it for a placeholder that takes a
 * grid slot but is never shown. RefreshButton must run after buttons are added, since it also
 * rebuilds the shortcut table read by the form's KeyDown handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;


namespace memdb.controls
{
    public partial class menuform : Form
    {
        /// <summary>
        /// Default grid is 3 columns of 180 by 90 buttons with rows 120 apart, which leaves 30
        /// pixels between rows.
        /// </summary>
        public menuform()
        {
            InitializeComponent();
            ButtonWidth = 180;
            ButtonHeight = 90;
            LeftMargin = 0;
            RowSpace = 120;
            ColumnCount = 3;
            this.Key = "";
        }
        /// <summary>
        /// Buttons in layout order, placeholders included, since each entry takes one grid slot.
        /// </summary>
        private List<button> _ButtonList = new List<button>();
        /// <summary>
        /// Filled only by RefreshButton; a later button with the same key replaces an earlier one.
        /// </summary>
        private Dictionary<Keys, button> _ShortcutList = new Dictionary<Keys, button>();
        /// <summary>
        /// Shared by all menus: when true, a button added without a click handler is replaced by a
        /// placeholder instead of being shown disabled.
        /// </summary>
        public static bool HideNoFunction = true;

        public String Key { get; set; }
        public List<button> GetButtonList()
        {
            return _ButtonList;
        }
        public int ButtonWidth { get; set; }
        public int ButtonHeight { get; set; }
        public int LeftMargin { get; set; }
        public int RowSpace { get; set; }
        /// <summary>
        /// Matches each button's caption, lower-cased, against the keys of aMainImageList; buttons
        /// with an empty caption or no matching key keep their current image.
        /// </summary>
        public void RefreshIcon()
        {
            foreach (button _button in GetButtonList())
            {
                String key = _button.Caption;
                if (!String.IsNullOrEmpty(_button.Caption))
                {
                    key = key.ToLower();
                    if (aMainImageList.Images.Keys.Contains(key))
                    {
                        _button.Image = aMainImageList.Images[key];
                    }
                }
            }
        }
        public int ColumnCount { get; set; }
        public void ShowPath()
        {
            aPath.Visible = true;
        }
        public String PathCaption
        {
            get
            {
                return aPath.Text;
            }
            set
            {
                aPath.Text = value;
            }
        }
        public String Title
        {
            get
            {
                return aTitle.Text;
            }
            set
            {
                aTitle.Text = value;
                this.Text = value;
            }
        }
        /// <summary>
        /// Only empties the lists; the panel still holds the old controls until RefreshButton
        /// clears it.
        /// </summary>
        public void ClearButton()
        {
            _ButtonList.Clear();
            this._ShortcutList.Clear();
        }
        /// <summary>
        /// Each placeholder goes through AddButton with no handler, so it is disabled and kept as
        /// it is rather than replaced.
        /// </summary>
        public void AddButtonSpace(int pCount)
        {
            for (int _Index = 0; _Index < pCount; _Index++)
            {
                AddButton(new buttonspace(), "", null, null, true);
            }
        }
        /// <summary>
        /// Builds a button from caption, shortcut and width in slots, registers it through the
        /// overload below and returns it.
        /// </summary>
        public button AddButton(String pCaption, string pImageKey, Keys pShortcutKey,
            int pWidthCount = 1,
            EventHandler<ButtonClickArgs> pClickEvent = null, EventArgs pArgs = null,
            Boolean pSecurity = true, String pKey = "")
        {
            button _button = new button();
            _button.Caption = pCaption;
            _button.ShortcutKey = pShortcutKey;
            _button.WidthCount = pWidthCount;
            AddButton(_button, pImageKey, pClickEvent, pArgs, pSecurity, pKey);
            return _button;
        }
        public void AddButton(button pButton, string pImageKey, EventHandler<ButtonClickArgs> pClickEvent = null, EventArgs pArgs = null, Boolean pSecurity = true, String pKey = "")
        {
            pButton.Key = pKey;
            ImageList pImageList = null;
            // The white list is searched first, so a key present in both lists takes its image
            // from the white one.
            if (aWhiteImageCollection.Images.ContainsKey(pImageKey))
            {
                pImageList = aWhiteImageCollection;
            }
            else if (aRedImageCollection.Images.ContainsKey(pImageKey))
            {
                pImageList = aRedImageCollection;
            }
            if (pImageList != null)
            {
                pButton.ImageList = pImageList;
                pButton.ImageIndex = pImageList.Images.IndexOfKey(pImageKey);
            }
            if (pClickEvent != null)
            {
                // The handler receives this button, this form and the caller's pArgs.
                pButton.Click += new EventHandler(
                    delegate (object sender, EventArgs e)
                    {
                        Cursor = Cursors.WaitCursor;
                        pClickEvent(pButton, new ButtonClickArgs(null, null, null, this, pButton, pArgs));
                        Cursor = Cursors.Default;
                    }
                    );
                // pSecurity only matters when a handler exists; without one the button is always
                // disabled.
                pButton.Enabled = pSecurity;
            }
            else
            {
                pButton.Enabled = false;
                if (HideNoFunction)
                {
                    if (!(pButton is buttonspace))
                    {
                        // The new placeholder keeps the key but drops caption, image and shortcut,
                        // so the slot stays empty in the grid.
                        pButton = new buttonspace();
                        pButton.Key = pKey;
                    }
                }
            }
            _ButtonList.Add(pButton);
        }
        /// <summary>
        /// Centers ColumnCount slots of ButtonWidth plus a 20 pixel gap; with a 675 wide panel and
        /// the defaults, (675 - 200 * 3) / 2 = 37, plus LeftMargin.
        /// </summary>
        private int getLeftPosition()
        {
            return LeftMargin + (aButtonPanel.ClientSize.Width - ((ButtonWidth + 20) * ColumnCount)) / 2;
        }
        /// <summary>
        /// Lays buttons out row by row starting 30 pixels down; _Index counts entries, not widths,
        /// so a wide button still uses only one of the ColumnCount slots per row.
        /// </summary>
        public void RefreshButton()
        {
            this.aButtonPanel.Controls.Clear();
            _ShortcutList.Clear();
            if (_ButtonList.Count() > 0)
            {
                int _Index = 0;
                int _X = getLeftPosition();
                int _Y = 30;
                _ButtonList.ForEach(
                        delegate (button _button)
                        {
                            if (!(_Index < ColumnCount))
                            {
                                _Index = 0;
                                _X = getLeftPosition();
                                _Y += RowSpace;
                            }
                            _button.Location = new Point(_X, _Y);
                            _button.Height = ButtonHeight;
                            // A button spanning n slots also covers the n - 1 gaps between them,
                            // so WidthCount 2 gives 180 * 2 + 20 = 380.
                            if (_button.WidthCount == 1)
                                _button.Width = ButtonWidth;
                            else
                                _button.Width = ButtonWidth * _button.WidthCount + (20 * (_button.WidthCount - 1));

                            _X = _X + _button.Width + 20;
                            // Placeholders advance the position but are neither added to the panel
                            // nor given a shortcut.
                            if (_button is buttonspace) { }
                            else
                            {
                                aButtonPanel.Controls.Add(_button);
                                // Disabled buttons and buttons without a shortcut key get no
                                // entry, so their key does nothing.
                                if (_button.Enabled && (_button.ShortcutKey != 0))
                                    _ShortcutList[_button.ShortcutKey] = _button;
                            }
                            _Index++;
                        }
                        );
                // Grows the window to fit the last entry plus 20 pixels and never shrinks it; with
                // defaults, three rows put the last bottom at 270 + 90 = 360, and 45 + 360 + 20 =
                // 425 exceeds the 371 client height.
                int _ClientHeight = aTitle.Height + _ButtonList.Last().Bottom + 20;
                if (_ClientHeight > ClientSize.Height)
                    ClientSize = new Size(ClientSize.Width, _ClientHeight);
            }
        }
        /// <summary>
        /// KeyPreview is set in the designer, so keys reach this handler before the focused button.
        /// </summary>
        private void menuform_KeyDown(object sender, KeyEventArgs e)
        {
            if (_ShortcutList.ContainsKey(e.KeyCode))
            {
                _ShortcutList[e.KeyCode].PerformClick();
            }
        }
        /// <summary>
        /// The path label appears only when pPath is non-empty; Title sets both the label and the
        /// window caption before the form is shown modelessly with pParent as owner.
        /// </summary>
        public void ShowForm(Form pParent, String pTitle, string pPath = "")
        {
            PathCaption = pPath;
            if (!String.IsNullOrEmpty(pPath))
                ShowPath();
            Title = pTitle;
            Show(pParent);
        }
    }
}
