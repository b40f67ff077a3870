namespace rental.General
{
    partial class CustomerRemarkForm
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
            this.aRemarkEdit = new rental.General.CustomerRemarkEdit();
            this.SuspendLayout();
            // 
            // aRemarkEdit
            // 
            this.aRemarkEdit.CustomerRemark = "";
            this.aRemarkEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aRemarkEdit.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.aRemarkEdit.Location = new System.Drawing.Point(5, 5);
            this.aRemarkEdit.Margin = new System.Windows.Forms.Padding(5);
            this.aRemarkEdit.Name = "aRemarkEdit";
            this.aRemarkEdit.Size = new System.Drawing.Size(474, 251);
            this.aRemarkEdit.TabIndex = 0;
            // 
            // CustomerRemarkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.aRemarkEdit);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerRemarkForm";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客戶備註";
            this.ResumeLayout(false);
        }

        private rental.General.CustomerRemarkEdit aRemarkEdit;
    }
}
