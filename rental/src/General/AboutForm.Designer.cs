namespace rental.General {
    partial class AboutForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.aProduct = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.aHDKey = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.aCompany = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.aSerial = new System.Windows.Forms.TextBox();
            this.aStatus = new System.Windows.Forms.Label();
            this.aOk = new memdb.controls.button();
            this.aCancel = new memdb.controls.button();
            this.SuspendLayout();
            // 
            // aProduct
            // 
            this.aProduct.AutoSize = true;
            this.aProduct.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14F, System.Drawing.FontStyle.Bold);
            this.aProduct.Location = new System.Drawing.Point(33, 20);
            this.aProduct.Name = "aProduct";
            this.aProduct.Size = new System.Drawing.Size(0, 24);
            this.aProduct.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 20);
            this.label1.TabIndex = 11;
            this.label1.Text = "硬碟編號:";
            // 
            // aHDKey
            // 
            this.aHDKey.Location = new System.Drawing.Point(116, 68);
            this.aHDKey.Name = "aHDKey";
            this.aHDKey.ReadOnly = true;
            this.aHDKey.Size = new System.Drawing.Size(200, 28);
            this.aHDKey.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 20);
            this.label2.TabIndex = 12;
            this.label2.Text = "公司名稱:";
            // 
            // aCompany
            // 
            this.aCompany.Location = new System.Drawing.Point(116, 114);
            this.aCompany.Name = "aCompany";
            this.aCompany.Size = new System.Drawing.Size(300, 28);
            this.aCompany.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(65, 163);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 13;
            this.label3.Text = "序號:";
            // 
            // aSerial
            // 
            this.aSerial.Location = new System.Drawing.Point(116, 160);
            this.aSerial.Name = "aSerial";
            this.aSerial.Size = new System.Drawing.Size(300, 28);
            this.aSerial.TabIndex = 1;
            // 
            // aStatus
            // 
            this.aStatus.AutoSize = true;
            this.aStatus.Location = new System.Drawing.Point(112, 203);
            this.aStatus.Name = "aStatus";
            this.aStatus.Size = new System.Drawing.Size(0, 20);
            this.aStatus.TabIndex = 14;
            // 
            // aOk
            // 
            this.aOk.Caption = "確定";
            this.aOk.Location = new System.Drawing.Point(151, 246);
            this.aOk.Name = "aOk";
            this.aOk.ShortcutKey = System.Windows.Forms.Keys.F4;
            this.aOk.Size = new System.Drawing.Size(124, 42);
            this.aOk.TabIndex = 2;
            this.aOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.aOk.Click += new System.EventHandler(this.aOk_Click);
            // 
            // aCancel
            // 
            this.aCancel.Caption = "關閉 ESC";
            this.aCancel.Location = new System.Drawing.Point(292, 246);
            this.aCancel.Name = "aCancel";
            this.aCancel.Size = new System.Drawing.Size(124, 42);
            this.aCancel.TabIndex = 3;
            this.aCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.aCancel.Click += new System.EventHandler(this.aCancel_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 308);
            this.Controls.Add(this.aCancel);
            this.Controls.Add(this.aOk);
            this.Controls.Add(this.aStatus);
            this.Controls.Add(this.aSerial);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.aCompany);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.aHDKey);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aProduct);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "關於我們";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AboutForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label aProduct;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox aHDKey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox aCompany;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox aSerial;
        private System.Windows.Forms.Label aStatus;
        private memdb.controls.button aOk;
        private memdb.controls.button aCancel;
    }
}
