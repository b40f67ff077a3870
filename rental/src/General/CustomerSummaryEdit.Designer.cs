namespace rental.General
{
    partial class CustomerSummaryEdit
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
            this.aNameCaption = new System.Windows.Forms.Label();
            this.aName = new System.Windows.Forms.Label();
            this.aCodeCaption = new System.Windows.Forms.Label();
            this.aCode = new System.Windows.Forms.Label();
            this.aRemarkCaption = new System.Windows.Forms.Label();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.aEditRemark = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // aNameCaption
            // 
            this.aNameCaption.AutoSize = true;
            this.aNameCaption.Location = new System.Drawing.Point(8, 10);
            this.aNameCaption.Name = "aNameCaption";
            this.aNameCaption.Size = new System.Drawing.Size(45, 20);
            this.aNameCaption.TabIndex = 0;
            this.aNameCaption.Text = "名稱:";
            // 
            // aName
            // 
            this.aName.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.aName.Location = new System.Drawing.Point(60, 5);
            this.aName.Name = "aName";
            this.aName.Size = new System.Drawing.Size(220, 30);
            this.aName.TabIndex = 1;
            this.aName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // aCodeCaption
            // 
            this.aCodeCaption.AutoSize = true;
            this.aCodeCaption.Location = new System.Drawing.Point(290, 10);
            this.aCodeCaption.Name = "aCodeCaption";
            this.aCodeCaption.Size = new System.Drawing.Size(45, 20);
            this.aCodeCaption.TabIndex = 2;
            this.aCodeCaption.Text = "別名:";
            // 
            // aCode
            // 
            this.aCode.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.aCode.Location = new System.Drawing.Point(342, 5);
            this.aCode.Name = "aCode";
            this.aCode.Size = new System.Drawing.Size(220, 30);
            this.aCode.TabIndex = 3;
            this.aCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // aRemarkCaption
            // 
            this.aRemarkCaption.AutoSize = true;
            this.aRemarkCaption.Location = new System.Drawing.Point(8, 47);
            this.aRemarkCaption.Name = "aRemarkCaption";
            this.aRemarkCaption.Size = new System.Drawing.Size(45, 20);
            this.aRemarkCaption.TabIndex = 4;
            this.aRemarkCaption.Text = "備註:";
            // 
            // aRemark
            // 
            this.aRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.aRemark.Location = new System.Drawing.Point(60, 44);
            this.aRemark.Name = "aRemark";
            this.aRemark.ReadOnly = true;
            this.aRemark.Size = new System.Drawing.Size(680, 28);
            this.aRemark.TabIndex = 5;
            this.aRemark.TabStop = false;
            // 
            // aEditRemark
            // 
            this.aEditRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.aEditRemark.Location = new System.Drawing.Point(748, 40);
            this.aEditRemark.Name = "aEditRemark";
            this.aEditRemark.Size = new System.Drawing.Size(110, 36);
            this.aEditRemark.TabIndex = 6;
            this.aEditRemark.TabStop = false;
            this.aEditRemark.Text = "修改備註";
            this.aEditRemark.UseVisualStyleBackColor = true;
            this.aEditRemark.Click += new System.EventHandler(this.aEditRemark_Click);
            // 
            // CustomerSummaryEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aEditRemark);
            this.Controls.Add(this.aRemark);
            this.Controls.Add(this.aRemarkCaption);
            this.Controls.Add(this.aCode);
            this.Controls.Add(this.aCodeCaption);
            this.Controls.Add(this.aName);
            this.Controls.Add(this.aNameCaption);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "CustomerSummaryEdit";
            this.Size = new System.Drawing.Size(866, 84);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label aNameCaption;
        private System.Windows.Forms.Label aName;
        private System.Windows.Forms.Label aCodeCaption;
        private System.Windows.Forms.Label aCode;
        private System.Windows.Forms.Label aRemarkCaption;
        private System.Windows.Forms.TextBox aRemark;
        private System.Windows.Forms.Button aEditRemark;
    }
}
