// Stand-in for DevExpress.XtraBars.Alerter (DevExpress WinForms 14.2): AlertControl.Show puts a small
// top-most popup (image, caption, text, pin and close buttons) at the bottom-right of the screen,
// stacked above the popups already open. FormLoad lets the handler pin it (pinned popups do not close
// by themselves after AutoFormDelay), BeforeFormShow lets it resize the popup, a click on the popup
// raises AlertClick, and FormClosing fires once for every popup that closes. No fade effect.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormShowingEffect { FadeIn, SlideHorizontal, SlideVertical, MoveHorizontal, MoveVertical }

    public class AlertInfo
    {
        public AlertInfo(string pCaption, string pText)
        {
            Caption = pCaption;
            Text = pText;
        }

        public string Caption { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>A toggle button of the popup; the pin button keeps the popup open while down.</summary>
    public class AlertButton
    {
        internal event EventHandler Changed;
        bool _down;

        public bool Down { get { return _down; } }

        public void SetDown(bool pDown)
        {
            _down = pDown;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class AlertButtonCollection
    {
        internal AlertButtonCollection() { PinButton = new AlertButton(); }
        public AlertButton PinButton { get; private set; }
    }

    public class AlertFormEventArgs : EventArgs
    {
        public AlertFormEventArgs(AlertForm pForm) { AlertForm = pForm; }
        public AlertForm AlertForm { get; private set; }
    }

    public class AlertFormLoadEventArgs : AlertFormEventArgs
    {
        public AlertFormLoadEventArgs(AlertForm pForm) : base(pForm) { }
        public AlertButtonCollection Buttons { get { return AlertForm.Buttons; } }
    }

    public class AlertClickEventArgs : AlertFormEventArgs
    {
        public AlertClickEventArgs(AlertForm pForm) : base(pForm) { }
    }

    public class AlertFormClosingEventArgs : AlertFormEventArgs
    {
        public AlertFormClosingEventArgs(AlertForm pForm) : base(pForm) { }
    }

    public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);
    public delegate void AlertFormLoadEventHandler(object sender, AlertFormLoadEventArgs e);
    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);
    public delegate void AlertFormClosingEventHandler(object sender, AlertFormClosingEventArgs e);

    /// <summary>The popup window of one alert.</summary>
    public class AlertForm : Form
    {
        const int ButtonSize = 16;
        readonly AlertControl _owner;
        readonly Timer _timer = new Timer();

        internal AlertForm(AlertControl pOwner, AlertInfo pInfo)
        {
            _owner = pOwner;
            Info = pInfo;
            Buttons = new AlertButtonCollection();
            Buttons.PinButton.Changed += (s, e) => { RestartTimer(); Invalidate(); };
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(250, 250, 250);
            Size = new Size(330, 100);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            _timer.Tick += (s, e) => { _timer.Stop(); Close(); };
        }

        public AlertInfo Info { get; private set; }
        public AlertButtonCollection Buttons { get; private set; }

        protected override bool ShowWithoutActivation { get { return true; } }

        Rectangle CloseBounds { get { return new Rectangle(Width - ButtonSize - 6, 6, ButtonSize, ButtonSize); } }
        Rectangle PinBounds { get { return new Rectangle(Width - 2 * ButtonSize - 10, 6, ButtonSize, ButtonSize); } }

        void RestartTimer()
        {
            _timer.Stop();
            if (!Buttons.PinButton.Down && _owner.AutoFormDelay > 0)
            {
                _timer.Interval = _owner.AutoFormDelay;
                _timer.Start();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            RestartTimer();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (CloseBounds.Contains(e.Location))
                Close();
            else if (PinBounds.Contains(e.Location))
                Buttons.PinButton.SetDown(!Buttons.PinButton.Down);
            else
                _owner.RaiseAlertClick(this);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel)
            {
                _timer.Stop();
                _owner.RaiseFormClosing(this);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            _timer.Dispose();
            _owner.Remove(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int _left = 10;
            if (Info.Image != null)
            {
                g.DrawImage(Info.Image, new Rectangle(10, 10, Info.Image.Width, Info.Image.Height));
                _left += Info.Image.Width + 10;
            }
            Font _captionFont = _owner.AppearanceCaption.GetFont(Font);
            Rectangle _caption = new Rectangle(_left, 8, Math.Max(0, PinBounds.Left - _left - 4), _captionFont.Height + 4);
            TextRenderer.DrawText(g, Info.Caption, _captionFont, _caption, _owner.AppearanceCaption.GetForeColor(Color.Black),
                TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
            Rectangle _text = new Rectangle(_left, _caption.Bottom, Math.Max(0, Width - _left - 10), Math.Max(0, Height - _caption.Bottom - 6));
            TextRenderer.DrawText(g, Info.Text, _owner.AppearanceText.GetFont(Font), _text, _owner.AppearanceText.GetForeColor(Color.Black),
                TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak);
            // pin (filled when down) and close buttons
            Rectangle _pin = PinBounds;
            if (Buttons.PinButton.Down)
                g.FillEllipse(Brushes.DimGray, Rectangle.Inflate(_pin, -4, -4));
            else
                g.DrawEllipse(Pens.DimGray, Rectangle.Inflate(_pin, -4, -4));
            Rectangle _close = Rectangle.Inflate(CloseBounds, -4, -4);
            g.DrawLine(Pens.DimGray, _close.Left, _close.Top, _close.Right, _close.Bottom);
            g.DrawLine(Pens.DimGray, _close.Left, _close.Bottom, _close.Right, _close.Top);
            g.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
        }
    }

    public class AlertControl : Component
    {
        const int Gap = 4;
        readonly List<AlertForm> _forms = new List<AlertForm>();

        public AlertControl()
        {
            AppearanceCaption = new AppearanceObject();
            AppearanceText = new AppearanceObject();
            AppearanceHotTrackedText = new AppearanceObject();
            AutoFormDelay = 7000;
        }

        public AlertControl(IContainer pContainer) : this()
        {
            pContainer?.Add(this);
        }

        /// <summary>
        /// Stored but never read in this stub, so every popup appears at once without animation.
        /// DevExpress animates the popup's appearance with the chosen effect.
        /// </summary>
        public AlertFormShowingEffect FormShowingEffect { get; set; }
        public AppearanceObject AppearanceCaption { get; private set; }
        public AppearanceObject AppearanceText { get; private set; }
        /// <summary>
        /// Never used in this stub, so the text always draws with AppearanceText. DevExpress uses
        /// this appearance for the alert text under the mouse pointer when hot-tracking is on.
        /// </summary>
        public AppearanceObject AppearanceHotTrackedText { get; private set; }
        /// <summary>Milliseconds an unpinned popup stays open.</summary>
        public int AutoFormDelay { get; set; }
        /// <summary>The popups now open, oldest first.</summary>
        public List<AlertForm> AlertFormList { get { return new List<AlertForm>(_forms); } }

        public event AlertClickEventHandler AlertClick;
        public event AlertFormEventHandler BeforeFormShow;
        public event AlertFormLoadEventHandler FormLoad;
        public event AlertFormClosingEventHandler FormClosing;

        public void Show(Form pOwner, string pCaption, string pText)
        {
            Show(pOwner, new AlertInfo(pCaption, pText));
        }

        public void Show(Form pOwner, AlertInfo pInfo)
        {
            AlertForm _form = new AlertForm(this, pInfo);
            FormLoad?.Invoke(this, new AlertFormLoadEventArgs(_form));
            BeforeFormShow?.Invoke(this, new AlertFormEventArgs(_form));
            _forms.Add(_form);
            Arrange();
            if (pOwner != null)
                _form.Show(pOwner);
            else
                _form.Show();
        }

        internal void RaiseAlertClick(AlertForm pForm) { AlertClick?.Invoke(this, new AlertClickEventArgs(pForm)); }
        internal void RaiseFormClosing(AlertForm pForm) { FormClosing?.Invoke(this, new AlertFormClosingEventArgs(pForm)); }

        internal void Remove(AlertForm pForm)
        {
            if (_forms.Remove(pForm))
                Arrange();
        }

        /// <summary>Stacks the open popups upwards from the bottom-right corner of the working area.</summary>
        void Arrange()
        {
            Rectangle _area = Screen.PrimaryScreen.WorkingArea;
            int _bottom = _area.Bottom - Gap;
            foreach (AlertForm _form in _forms)
            {
                _form.Location = new Point(_area.Right - _form.Width - Gap, _bottom - _form.Height);
                _bottom -= _form.Height + Gap;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (AlertForm _form in AlertFormList)
                    _form.Close();
            base.Dispose(disposing);
        }
    }
}
