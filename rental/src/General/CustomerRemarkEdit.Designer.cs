namespace rental.General
{
    partial class CustomerRemarkEdit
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
            this.aCaption = new System.Windows.Forms.Label();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.aCommandPanel = new System.Windows.Forms.Panel();
            this.aSave = new System.Windows.Forms.Button();
            this.aCancel = new System.Windows.Forms.Button();
            this.aCommandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aCaption
            // 
            this.aCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.aCaption.Location = new System.Drawing.Point(0, 0);
            this.aCaption.Name = "aCaption";
            this.aCaption.Size = new System.Drawing.Size(400, 30);
            this.aCaption.TabIndex = 0;
            this.aCaption.Text = "客戶備註:";
            this.aCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // aRemark
            // 
            this.aRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aRemark.Location = new System.Drawing.Point(0, 30);
            this.aRemark.Multiline = true;
            this.aRemark.Name = "aRemark";
            this.aRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aRemark.Size = new System.Drawing.Size(400, 110);
            this.aRemark.TabIndex = 1;
            // 
            // aCommandPanel
            // 
            this.aCommandPanel.Controls.Add(this.aSave);
            this.aCommandPanel.Controls.Add(this.aCancel);
            this.aCommandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aCommandPanel.Location = new System.Drawing.Point(0, 140);
            this.aCommandPanel.Name = "aCommandPanel";
            this.aCommandPanel.Size = new System.Drawing.Size(400, 50);
            this.aCommandPanel.TabIndex = 2;
            // 
            // aSave
            // 
            this.aSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aSave.Location = new System.Drawing.Point(196, 5);
            this.aSave.Name = "aSave";
            this.aSave.Size = new System.Drawing.Size(96, 41);
            this.aSave.TabIndex = 0;
            this.aSave.Text = "儲存";
            this.aSave.UseVisualStyleBackColor = true;
            this.aSave.Click += new System.EventHandler(this.aSave_Click);
            // 
            // aCancel
            // 
            this.aCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aCancel.Location = new System.Drawing.Point(300, 5);
            this.aCancel.Name = "aCancel";
            this.aCancel.Size = new System.Drawing.Size(96, 41);
            this.aCancel.TabIndex = 1;
            this.aCancel.Text = "取消";
            this.aCancel.UseVisualStyleBackColor = true;
            this.aCancel.Click += new System.EventHandler(this.aCancel_Click);
            // 
            // CustomerRemarkEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aRemark);
            this.Controls.Add(this.aCommandPanel);
            this.Controls.Add(this.aCaption);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "CustomerRemarkEdit";
            this.Size = new System.Drawing.Size(400, 190);
            this.aCommandPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label aCaption;
        private System.Windows.Forms.TextBox aRemark;
        private System.Windows.Forms.Panel aCommandPanel;
        private System.Windows.Forms.Button aSave;
        private System.Windows.Forms.Button aCancel;
    }
}
