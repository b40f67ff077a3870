using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace memdb.controls
{
    /// <summary>
    /// Button whose text is built from Caption and ShortcutKey. Assigning Text has no effect.
    /// </summary>
    public class button : Button
    {
        public String        Caption       { get; set; }
        public Keys          ShortcutKey   { get; set; }
        public int           WidthCount    { get; set; }
        public String        Key           { get; set; }

        private IContainer components = null;

        /// <summary>
        /// Hidden from the designer, and the empty setter throws away any value, so Caption is the
        /// property to edit.
        /// </summary>
        [Browsable( false )]
        public override string Text
        {
            get
            {
                // Without a shortcut the text is only Caption.
                if( ShortcutKey == Keys.None ) return Caption;

                var _ShortcutKeyStr = ShortcutKey.ToString();
                // Key names longer than three characters are cut, e.g. Keys.Enter gives "Ent" and
                // the text "Save Ent".
                if( _ShortcutKeyStr.Length > 3 ) _ShortcutKeyStr = _ShortcutKeyStr.Substring( 0, 3 );
                // The global switch hides the key name but keeps the separating space.
                if( main.NoShowButtonShortcut ) 
                {
                    _ShortcutKeyStr = "";
                }
                return string.Format( "{0} {1}", Caption, _ShortcutKeyStr );
            }
            set
            {
            }
        }

        public button()
        {
            InitializeComponent();
            // These defaults apply to every instance. Designer code that runs afterwards can
            // override them, as ChangePasswordForm does with Size.
            Size              = new Size( 180, 110 );
            BackgroundImage   = Properties.Resources.button_background;
            BackgroundImageLayout = ImageLayout.Stretch;
            Font              = new Font( "Microsoft JhengHei UI", 13F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            Padding           = new Padding( 0, 0, 0, 0 );
            FlatStyle         = FlatStyle.Popup;
            TextImageRelation = TextImageRelation.ImageAboveText;
            TextAlign         = ContentAlignment.BottomCenter;
            UseVisualStyleBackColor = false;
            Caption = this.Text;
            WidthCount = 1;
        }

        protected override void OnEnter( EventArgs e )
        {
            base.OnEnter( e );
        }

        protected override void OnLeave( EventArgs e )
        {
            base.OnLeave( e );
        }

        protected override void OnMouseEnter( EventArgs e )
        {
            base.OnMouseEnter( e );
            // The highlight image is shown only while the pointer is over the button. OnMouseLeave
            // puts the normal image back.
            this.BackgroundImage = Properties.Resources.button_background_highlight;
        }

        protected override void OnMouseLeave( EventArgs e )
        {
            base.OnMouseLeave( e );
            this.BackgroundImage = Properties.Resources.button_background;
        }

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

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須存在的方法 - 請勿使用程式碼編輯器修改
        /// 此方法的內容。
        /// </summary>
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

    public class buttonspace : button
    {
        public buttonspace( ) : base()
        {
        }
    }

    /// <summary>
    /// Bundles the controls around a button click so a handler receives them in one argument.
    /// GridFooter may stay null.
    /// </summary>
    public class ButtonClickArgs : EventArgs
    {
        public Control    ContentControl = null;
        public Control    ExtraControl   = null;
        public Control    SearchControl  = null;
        public Form       MainForm       = null;
        public button    ClickButton    = null;
        public EventArgs Args            = null;
        public IGridFooter GridFooter    = null;

        public ButtonClickArgs(  Control pContentControl, Control pExtraControl, Control pSearchControl, Form pMainForm, button pClickButton, EventArgs pArgs, IGridFooter pGridFooter = null )
        {
            ContentControl = pContentControl;
            ExtraControl   = pExtraControl;
            SearchControl  = pSearchControl;
            MainForm       = pMainForm;
            ClickButton    = pClickButton;
            Args           = pArgs;
            GridFooter     = pGridFooter;
        }
    }
}
