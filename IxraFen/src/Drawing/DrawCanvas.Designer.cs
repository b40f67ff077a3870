namespace IxraFen.Drawing {
    partial class DrawCanvas {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // DrawCanvas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "DrawCanvas";
            this.Size = new System.Drawing.Size(336, 233);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawCavnvas_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DrawCavnvas_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DrawCavnvas_KeyPress);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawCavnvas_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DrawCavnvas_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DrawCavnvas_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
