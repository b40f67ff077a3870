namespace rental.Master
{
    partial class CustomerInfoForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.aInfoPanel = new System.Windows.Forms.Panel();
            this.aInfo = new System.Windows.Forms.PictureBox();
            this.aCommandPanel = new System.Windows.Forms.Panel();
            this.aClose = new System.Windows.Forms.Button();
            this.aInfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aInfo)).BeginInit();
            this.aCommandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aInfoPanel
            // 
            this.aInfoPanel.AutoScroll = true;
            this.aInfoPanel.BackColor = System.Drawing.Color.White;
            this.aInfoPanel.Controls.Add(this.aInfo);
            this.aInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.aInfoPanel.Name = "aInfoPanel";
            this.aInfoPanel.Size = new System.Drawing.Size(434, 611);
            this.aInfoPanel.TabIndex = 0;
            // 
            // aInfo
            // 
            this.aInfo.Location = new System.Drawing.Point(0, 0);
            this.aInfo.Name = "aInfo";
            this.aInfo.Size = new System.Drawing.Size(400, 800);
            this.aInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.aInfo.TabIndex = 0;
            this.aInfo.TabStop = false;
            // 
            // aCommandPanel
            // 
            this.aCommandPanel.Controls.Add(this.aClose);
            this.aCommandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aCommandPanel.Location = new System.Drawing.Point(0, 611);
            this.aCommandPanel.Name = "aCommandPanel";
            this.aCommandPanel.Size = new System.Drawing.Size(434, 50);
            this.aCommandPanel.TabIndex = 1;
            // 
            // aClose
            // 
            this.aClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aClose.Location = new System.Drawing.Point(334, 5);
            this.aClose.Name = "aClose";
            this.aClose.Size = new System.Drawing.Size(96, 41);
            this.aClose.TabIndex = 0;
            this.aClose.Text = "關閉";
            this.aClose.UseVisualStyleBackColor = true;
            this.aClose.Click += new System.EventHandler(this.aClose_Click);
            // 
            // CustomerInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.aClose;
            this.ClientSize = new System.Drawing.Size(434, 661);
            this.Controls.Add(this.aInfoPanel);
            this.Controls.Add(this.aCommandPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客戶資料";
            this.aInfoPanel.ResumeLayout(false);
            this.aInfoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aInfo)).EndInit();
            this.aCommandPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel aInfoPanel;
        private System.Windows.Forms.PictureBox aInfo;
        private System.Windows.Forms.Panel aCommandPanel;
        private System.Windows.Forms.Button aClose;
    }
}
