namespace rental.FloorPlan {
    partial class KeyNumberInput {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.aCaption = new System.Windows.Forms.Label();
            this.aPrice = new memdb.controls.numberinput();
            this.aDeposit = new memdb.controls.numberinput();
            this.SuspendLayout();
            // 
            // aCaption
            // 
            this.aCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aCaption.Location = new System.Drawing.Point(0, 0);
            this.aCaption.Name = "aCaption";
            this.aCaption.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.aCaption.Size = new System.Drawing.Size(178, 37);
            this.aCaption.TabIndex = 0;
            this.aCaption.Text = "Caption";
            // 
            // aPrice
            // 
            this.aPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.aPrice.Location = new System.Drawing.Point(178, 0);
            this.aPrice.Name = "aPrice";
            this.aPrice.Size = new System.Drawing.Size(85, 32);
            this.aPrice.TabIndex = 1;
            this.aPrice.Text = "0";
            this.aPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aPrice.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // aDeposit
            // 
            this.aDeposit.Dock = System.Windows.Forms.DockStyle.Right;
            this.aDeposit.Location = new System.Drawing.Point(263, 0);
            this.aDeposit.Name = "aDeposit";
            this.aDeposit.Size = new System.Drawing.Size(85, 32);
            this.aDeposit.TabIndex = 2;
            this.aDeposit.Text = "0";
            this.aDeposit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aDeposit.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // KeyNumberInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aCaption);
            this.Controls.Add(this.aPrice);
            this.Controls.Add(this.aDeposit);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "KeyNumberInput";
            this.Size = new System.Drawing.Size(348, 37);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label aCaption;
        private memdb.controls.numberinput aPrice;
        private memdb.controls.numberinput aDeposit;
    }
}
