/*
 * A fixed-border dialog that hosts one content control, plus optional search, extra and footer
 * controls, above or beside a strip of labels and buttons. Callers place content with AddContent
 * and register labels and buttons with AddLabel and AddButton, then call RefreshButton to lay out
 * the strip and build the shortcut table; anything registered later stays off the strip until
 * RefreshButton runs again. Each click handler receives the controls hosted at click time through
 * ButtonClickArgs. With KeyPreview on, KeyDown turns shortcut keys into clicks on enabled buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace memdb.controls
{
    public class editform : Form
    {
        private Panel aButtonPanel;
        private ImageList aWhiteImageCollection;
        private ImageList aRedImageCollection;
        private Panel aControlPanel;
        private Panel aExtraPanel;
        private Panel aSearchPanel;
        /// <summary>
        /// Static, so one setting covers every editform; when true, AddButton drops handler-less
        /// buttons from the list, except buttonspace instances.
        /// </summary>
        public static bool HideNoFunction = true;
        private Panel aFooterPanel;
        public string Key { get; set; }
        /// <summary>
        /// Registration order matters: RefreshButton lays buttons out in this order within each
        /// docking side.
        /// </summary>
        private List<button> _ButtonList = new List<button>();
        private List<Label> _LabelList = new List<Label>();
        /// <summary>
        /// Rebuilt by each RefreshButton call from enabled buttons only; until the first call it is
        /// empty and no shortcut works.
        /// </summary>
        private Dictionary<Keys, button> _ShortcutList = new Dictionary<Keys, button>();
        private bool _SearchPanelVisible = true;
        /// <summary>
        /// Read by AddContent when auto-sizing, so HideButtonPanel must run before AddContent for
        /// the strip height to be left out.
        /// </summary>
        private bool _ButtonPanelVisible = true;

        public editform()
        {
            InitializeComponent();
            Key = "";
            // Double buffering follows the application-wide main.UseDoubleBuffer flag read once
            // here, so changing it later does not affect forms already created.
            this.DoubleBuffered = main.UseDoubleBuffer;
        }
        public void HideButtonPanel()
        {
            aButtonPanel.Visible = false;
            _ButtonPanelVisible = false;
        }
        public List<button> GetButtonList() { return _ButtonList; }
        public List<Label> GetLabelList() { return _LabelList; }
        /// <summary>
        /// The getter reports only the button panel, but the setter docks the search panel to the
        /// same side so the two stay together; only a bottom-docked strip gets a border.
        /// </summary>
        public DockStyle ButtonPanelDockStyle
        {
            get { return aButtonPanel.Dock; }
            set {
                aButtonPanel.Dock = value ;
                aSearchPanel.Dock = value;
                if (aButtonPanel.Dock == DockStyle.Bottom)
                    aButtonPanel.BorderStyle = BorderStyle.FixedSingle;
                else
                    aButtonPanel.BorderStyle = BorderStyle.None;
            }
        }
        /// <summary>
        /// After toggling, focus goes back to the hosted content control, if there is one.
        /// </summary>
        public bool SearchPanelVisible
        {
            get { return _SearchPanelVisible; }
            set {
                 _SearchPanelVisible=value;
                aSearchPanel.Visible = _SearchPanelVisible;
                if (aControlPanel.Controls.Count > 0)
                    aControlPanel.Controls[0].Focus();
            }
        }
        public void ClearExtra()
        {
            aExtraPanel.Controls.Clear();
            aExtraPanel.Visible = false;
        }
        /// <summary>
        /// Any earlier extra control is replaced. The extra panel lives inside the button panel,
        /// and RefreshButton re-adds it at the front of the z-order so it fills whatever width the
        /// labels and buttons leave free.
        /// </summary>
        public void AddExtra(Control pControl)
        {
            aExtraPanel.Controls.Clear();
            aExtraPanel.Controls.Add(pControl);
            pControl.Dock = DockStyle.Fill;
            aExtraPanel.Dock = DockStyle.Fill;
            aExtraPanel.Visible = true;
        }
        public void ClearSearch()
        {
            aSearchPanel.Controls.Clear();
            aSearchPanel.Visible = false;
        }
        /// <summary>
        /// The panel takes the control's height at call time; docking to Fill afterwards keeps that
        /// height as the panel's size.
        /// </summary>
        public void AddSearch(Control pControl)
        {
            aSearchPanel.Controls.Clear();
            aSearchPanel.Controls.Add(pControl);
            aSearchPanel.Height = pControl.Height;
            pControl.Dock = DockStyle.Fill;
            aSearchPanel.Visible = true;
        }
        public void AddFooter(Control pControl)
        {
            aFooterPanel.Controls.Clear();
            aFooterPanel.Controls.Add(pControl);
            aFooterPanel.Height = pControl.Height;
            pControl.Dock = DockStyle.Fill;
            aFooterPanel.Visible = true;
            
        }
        /// <summary>
        /// Only one content control is kept. With pAutoSizeForm the client area becomes the
        /// control's size plus the strip height: a 400x300 control with the 70-pixel strip gives
        /// 400x370. Search and footer heights are not added.
        /// </summary>
        public void AddContent(Control pControl, bool pAutoSizeForm = false)
        {
            if (pAutoSizeForm)
            {
                if (_ButtonPanelVisible)
                    ClientSize = new Size(pControl.Width, pControl.Height + aButtonPanel.Height);
                else
                    ClientSize = new Size(pControl.Width, pControl.Height);
            }
            aControlPanel.Controls.Clear();
            aControlPanel.Controls.Add(pControl);
            pControl.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// The label is only recorded here; it reaches the strip on the next RefreshButton call.
        /// </summary>
        public Label AddLabel(string pCation, bool pAlignLeft = true)
        {
            Label _Label = new Label();
            _Label.Text = pCation;
            _Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            _Label.AutoSize = false;
            _Label.Font = new System.Drawing.Font(this.Font.FontFamily, 15, System.Drawing.FontStyle.Bold);
            _Label.Dock = pAlignLeft ? DockStyle.Left : DockStyle.Right;
            _LabelList.Add(_Label);
            return _Label;
        }
        /// <summary>
        /// Builds a button from caption and shortcut, docked left or right, and passes it to the
        /// other overload; the returned button may already have been dropped from the list when it
        /// has no handler.
        /// </summary>
        public button AddButton(string pCaption, string pImageKey, Keys pShortcutKey, bool pAlignLeft = true, 
            EventHandler<ButtonClickArgs> pClickEvent = null, EventArgs pArgs=null,bool pSecurity = true,string pKey="")
        {
            button _Button = new button();
            _Button.Caption = pCaption;
            _Button.ShortcutKey = pShortcutKey;
            _Button.Dock = pAlignLeft ? DockStyle.Left : DockStyle.Right;
            AddButton( _Button, pImageKey,pClickEvent,pArgs,pSecurity,pKey );
            return _Button;
        }
        /// <summary>
        /// The image key is looked up in the white list first, then the red one; a key found in
        /// neither leaves the button's image settings unchanged.
        /// </summary>
        public void AddButton(button pButton, string pImageKey, EventHandler<ButtonClickArgs> pClickEvent = null, EventArgs pArgs=null, bool pSecurity = true,string pKey="")
        {            
            pButton.Key=pKey;
            if (aWhiteImageCollection.Images.ContainsKey(pImageKey))
            {
                pButton.ImageList = aWhiteImageCollection;
                pButton.ImageIndex = aWhiteImageCollection.Images.IndexOfKey(pImageKey);
            }
            else if (aRedImageCollection.Images.ContainsKey(pImageKey))
            {
                pButton.ImageList = aRedImageCollection;
                pButton.ImageIndex = aRedImageCollection.Images.IndexOfKey(pImageKey);
            }
            // Small-button mode drops the image, fixes the height at 20, sizes the width to the
            // measured text plus 10, and shrinks the strip to 30 pixels.
            if (main.UseSmallButton)
            {
                pButton.ImageIndex = -1;
                pButton.Height = 20;
                pButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                pButton.Font = new System.Drawing.Font(pButton.Font.FontFamily, 10);
                pButton.Width = 100;
                pButton.Width = TextRenderer.MeasureText(pButton.Text, pButton.Font).Width + 10;
                aButtonPanel.Height = 30;
            }
            _ButtonList.Add(pButton);
            if (pClickEvent != null)
            {
                // The panels are read when the click happens, not when the handler is registered,
                // so controls swapped in later by AddContent, AddSearch or AddExtra are what the
                // handler sees; the content slot is null when nothing is hosted.
                pButton.Click += delegate(object sender,EventArgs e)
                {
                    Control searchControl = null;
                    Control extraControl = null;
                    if (aExtraPanel.Controls.Count > 0)
                        extraControl=aExtraPanel.Controls[0];
                    if (aSearchPanel.Controls.Count > 0)
                        searchControl = aSearchPanel.Controls[0];
                    if (aControlPanel.Controls.Count > 0)
                        pClickEvent(pButton, new ButtonClickArgs(aControlPanel.Controls[0], extraControl, searchControl, this, pButton, pArgs)); 
                    else
                        pClickEvent(pButton, new ButtonClickArgs(null, extraControl, searchControl, this, pButton, pArgs));
                };
                // pSecurity decides the enabled state only for buttons that have a handler.
                pButton.Enabled = pSecurity;
            }
            else
            {
                // A button with no handler is always disabled, so RefreshButton never maps its
                // shortcut.
                pButton.Enabled = false;
                if (HideNoFunction)
                {
                    if (!(pButton is buttonspace))
                    {
                        _ButtonList.Remove(pButton);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the strip from scratch. Calling BringToFront on left-docked items and
        /// SendToBack on right-docked ones lays each side out left to right in list order, with
        /// labels before buttons. The shortcut table is rebuilt at the same time.
        /// </summary>
        public void RefreshButton()
        {            
            aButtonPanel.Controls.Clear();
            _ShortcutList.Clear();            
            _LabelList.ForEach(_Label=> {
                _Label.Width = _Label.GetPreferredSize(aButtonPanel.Size).Width;
                aButtonPanel.Controls.Add(_Label);                
                if (_Label.Dock == DockStyle.Left) _Label.BringToFront();
                else _Label.SendToBack();
            });
            _ButtonList.ForEach(_button =>
            {                
                // Width restarts at 100, or at the measured text plus 30 in small mode, and only
                // grows if the preferred size is larger; the font is switched to the panel font
                // after this sizing.
                _button.Width=100;
                if (main.UseSmallButton) _button.Width = TextRenderer.MeasureText(_button.Text, _button.Font).Width + 30;
                int _ButtonActualWidth = _button.GetPreferredSize(this.Size).Width;
                if (_ButtonActualWidth > _button.Width)
                    _button.Width = _ButtonActualWidth;
                _button.Font = aButtonPanel.Font;                
                aButtonPanel.Controls.Add(_button);
                if (_button.Dock == DockStyle.Left) _button.BringToFront();
                else _button.SendToBack();
                // Disabled buttons and Keys.None are skipped; when two buttons share a key, the
                // later one in the list wins.
                if (_button.Enabled && _button.ShortcutKey != Keys.None)
                    _ShortcutList[_button.ShortcutKey] = _button;
            });
            // Controls.Clear above removed the extra panel too, so it is put back. Bringing it to
            // the front makes it the last control docked, so it fills the gap left between the two
            // sides.
            aButtonPanel.Controls.Add(aExtraPanel);
            aExtraPanel.BringToFront();
        }
        private void editform_KeyDown(object sender, KeyEventArgs e)
        {
            // The lookup uses e.KeyCode, which carries no modifier flags, and marks the key
            // handled so the focused control does not also act on it.
            if (_ShortcutList.ContainsKey(e.KeyCode))
            {
                _ShortcutList[e.KeyCode].PerformClick();
                e.Handled = true;
            }
        }

        private void editform_Shown(object sender, EventArgs e)
        {
            if (aControlPanel.Controls.Count > 0)
            {                
                aControlPanel.Controls[0].Focus();
            }
            // The search panel is hidden on first show if nothing was added to it, since it starts
            // visible from the designer.
            if (aSearchPanel.Controls.Count <= 0) aSearchPanel.Visible = false;
            // Passes this form and its controls to main.AddHighlight.
            main.AddHighlight(this, this.Controls);
        }

        #region editform - 組件設計工具產生的程式碼
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(editform));
            this.aButtonPanel = new System.Windows.Forms.Panel();
            this.aExtraPanel = new System.Windows.Forms.Panel();
            this.aWhiteImageCollection = new System.Windows.Forms.ImageList(this.components);
            this.aRedImageCollection = new System.Windows.Forms.ImageList(this.components);
            this.aControlPanel = new System.Windows.Forms.Panel();
            this.aSearchPanel = new System.Windows.Forms.Panel();
            this.aFooterPanel = new System.Windows.Forms.Panel();
            this.aButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aButtonPanel
            // 
            this.aButtonPanel.Controls.Add(this.aExtraPanel);
            this.aButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aButtonPanel.Location = new System.Drawing.Point(0, 259);
            this.aButtonPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.aButtonPanel.Name = "aButtonPanel";
            this.aButtonPanel.Size = new System.Drawing.Size(571, 70);
            this.aButtonPanel.TabIndex = 0;
            // 
            // aExtraPanel
            // 
            this.aExtraPanel.Location = new System.Drawing.Point(398, 5);
            this.aExtraPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aExtraPanel.Name = "aExtraPanel";
            this.aExtraPanel.Size = new System.Drawing.Size(152, 51);
            this.aExtraPanel.TabIndex = 0;
            this.aExtraPanel.Visible = false;
            // 
            // aWhiteImageCollection
            // 
            this.aWhiteImageCollection.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("aWhiteImageCollection.ImageStream")));
            this.aWhiteImageCollection.TransparentColor = System.Drawing.Color.White;
            this.aWhiteImageCollection.Images.SetKeyName(0, "cancel");
            this.aWhiteImageCollection.Images.SetKeyName(1, "cycle");
            this.aWhiteImageCollection.Images.SetKeyName(2, "help");
            this.aWhiteImageCollection.Images.SetKeyName(3, "tool");
            this.aWhiteImageCollection.Images.SetKeyName(4, "light");
            // 
            // aRedImageCollection
            // 
            this.aRedImageCollection.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("aRedImageCollection.ImageStream")));
            this.aRedImageCollection.TransparentColor = System.Drawing.Color.Red;
            this.aRedImageCollection.Images.SetKeyName(0, "design");
            this.aRedImageCollection.Images.SetKeyName(1, "master");
            this.aRedImageCollection.Images.SetKeyName(2, "card");
            this.aRedImageCollection.Images.SetKeyName(3, "money");
            this.aRedImageCollection.Images.SetKeyName(4, "setup");
            this.aRedImageCollection.Images.SetKeyName(5, "key");
            this.aRedImageCollection.Images.SetKeyName(6, "save");
            this.aRedImageCollection.Images.SetKeyName(7, "edit");
            this.aRedImageCollection.Images.SetKeyName(8, "print");
            this.aRedImageCollection.Images.SetKeyName(9, "delete");
            this.aRedImageCollection.Images.SetKeyName(10, "add");
            this.aRedImageCollection.Images.SetKeyName(11, "lock");
            // 
            // aControlPanel
            // 
            this.aControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aControlPanel.Location = new System.Drawing.Point(0, 0);
            this.aControlPanel.Margin = new System.Windows.Forms.Padding(2);
            this.aControlPanel.Name = "aControlPanel";
            this.aControlPanel.Size = new System.Drawing.Size(571, 184);
            this.aControlPanel.TabIndex = 1;
            // 
            // aSearchPanel
            // 
            this.aSearchPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aSearchPanel.Location = new System.Drawing.Point(0, 184);
            this.aSearchPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aSearchPanel.Name = "aSearchPanel";
            this.aSearchPanel.Size = new System.Drawing.Size(571, 75);
            this.aSearchPanel.TabIndex = 0;
            // 
            // aFooterPanel
            // 
            this.aFooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aFooterPanel.Location = new System.Drawing.Point(0, 329);
            this.aFooterPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aFooterPanel.Name = "aFooterPanel";
            this.aFooterPanel.Size = new System.Drawing.Size(571, 75);
            this.aFooterPanel.TabIndex = 2;
            this.aFooterPanel.Visible = false;
            // 
            // editform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 404);
            this.Controls.Add(this.aControlPanel);
            this.Controls.Add(this.aSearchPanel);
            this.Controls.Add(this.aButtonPanel);
            this.Controls.Add(this.aFooterPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "editform";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "editform";
            this.Shown += new System.EventHandler(this.editform_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editform_KeyDown);
            this.aButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
