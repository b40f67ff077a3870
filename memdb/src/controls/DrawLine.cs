using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace memdb.controls
{
    /// <summary>
    /// Draws one horizontal line through the vertical middle of the control.
    /// </summary>
    public class drawline : UserControl
    {
        private IContainer components = null;

        public drawline()
        {
            InitializeComponent();
            SetStyle( ControlStyles.AllPaintingInWmPaint, true );
            SetStyle( ControlStyles.UserPaint, true );
            // ResizeRedraw makes a resize repaint the whole control, so the line stays centred.
            SetStyle( ControlStyles.ResizeRedraw, true );
        }

        private void DrawLine_Paint( object sender, PaintEventArgs e )
        {
            // Integer division puts the line at Height / 2, e.g. y = 32 for the default height of
            // 64.
            e.Graphics.DrawLine( new Pen( Color.Black ), 0, Height / 2, Width, Height / 2 );
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須存在的方法 - 請勿使用程式碼編輯器修改
        /// 此方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DrawLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "DrawLine";
            this.Size = new System.Drawing.Size( 560, 64 );
            this.Paint += new System.Windows.Forms.PaintEventHandler( this.DrawLine_Paint );
            this.ResumeLayout( false );
        }

        #endregion
    }
}
