namespace rental.General
{
    partial class CommissionInput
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
            this.aInputPanel = new System.Windows.Forms.Panel();
            this.aCaption = new System.Windows.Forms.Label();
            this.aCustomerShare = new memdb.controls.numberinput();
            this.aSlash = new System.Windows.Forms.Label();
            this.aCompanyShare = new memdb.controls.numberinput();
            this.aDelete = new System.Windows.Forms.CheckBox();
            this.aPresetPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.aCommandPanel = new System.Windows.Forms.Panel();
            this.aSave = new System.Windows.Forms.Button();
            this.aCancel = new System.Windows.Forms.Button();
            this.aInputPanel.SuspendLayout();
            this.aCommandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aInputPanel
            // 
            this.aInputPanel.Controls.Add(this.aCaption);
            this.aInputPanel.Controls.Add(this.aCustomerShare);
            this.aInputPanel.Controls.Add(this.aSlash);
            this.aInputPanel.Controls.Add(this.aCompanyShare);
            this.aInputPanel.Controls.Add(this.aDelete);
            this.aInputPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.aInputPanel.Location = new System.Drawing.Point(0, 0);
            this.aInputPanel.Name = "aInputPanel";
            this.aInputPanel.Size = new System.Drawing.Size(420, 45);
            this.aInputPanel.TabIndex = 0;
            // 
            // aCaption
            // 
            this.aCaption.AutoSize = true;
            this.aCaption.Location = new System.Drawing.Point(8, 12);
            this.aCaption.Name = "aCaption";
            this.aCaption.Size = new System.Drawing.Size(125, 20);
            this.aCaption.TabIndex = 0;
            this.aCaption.Text = "回扣 (客/公司):";
            // 
            // aCustomerShare
            // 
            this.aCustomerShare.AllowDecimal = false;
            this.aCustomerShare.Location = new System.Drawing.Point(140, 9);
            this.aCustomerShare.Name = "aCustomerShare";
            this.aCustomerShare.Size = new System.Drawing.Size(60, 28);
            this.aCustomerShare.TabIndex = 1;
            this.aCustomerShare.Text = "0";
            // 
            // aSlash
            // 
            this.aSlash.AutoSize = true;
            this.aSlash.Location = new System.Drawing.Point(204, 12);
            this.aSlash.Name = "aSlash";
            this.aSlash.Size = new System.Drawing.Size(15, 20);
            this.aSlash.TabIndex = 2;
            this.aSlash.Text = "/";
            // 
            // aCompanyShare
            // 
            this.aCompanyShare.AllowDecimal = false;
            this.aCompanyShare.Location = new System.Drawing.Point(222, 9);
            this.aCompanyShare.Name = "aCompanyShare";
            this.aCompanyShare.Size = new System.Drawing.Size(60, 28);
            this.aCompanyShare.TabIndex = 3;
            this.aCompanyShare.Text = "0";
            // 
            // aDelete
            // 
            this.aDelete.AutoSize = true;
            this.aDelete.Location = new System.Drawing.Point(298, 10);
            this.aDelete.Name = "aDelete";
            this.aDelete.Size = new System.Drawing.Size(92, 24);
            this.aDelete.TabIndex = 4;
            this.aDelete.Text = "取消回扣";
            this.aDelete.UseVisualStyleBackColor = true;
            this.aDelete.CheckedChanged += new System.EventHandler(this.aDelete_CheckedChanged);
            // 
            // aPresetPanel
            // 
            this.aPresetPanel.AutoScroll = true;
            this.aPresetPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aPresetPanel.Location = new System.Drawing.Point(0, 45);
            this.aPresetPanel.Name = "aPresetPanel";
            this.aPresetPanel.Padding = new System.Windows.Forms.Padding(5);
            this.aPresetPanel.Size = new System.Drawing.Size(420, 125);
            this.aPresetPanel.TabIndex = 1;
            // 
            // aCommandPanel
            // 
            this.aCommandPanel.Controls.Add(this.aSave);
            this.aCommandPanel.Controls.Add(this.aCancel);
            this.aCommandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aCommandPanel.Location = new System.Drawing.Point(0, 170);
            this.aCommandPanel.Name = "aCommandPanel";
            this.aCommandPanel.Size = new System.Drawing.Size(420, 50);
            this.aCommandPanel.TabIndex = 2;
            // 
            // aSave
            // 
            this.aSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aSave.Location = new System.Drawing.Point(216, 5);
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
            this.aCancel.Location = new System.Drawing.Point(320, 5);
            this.aCancel.Name = "aCancel";
            this.aCancel.Size = new System.Drawing.Size(96, 41);
            this.aCancel.TabIndex = 1;
            this.aCancel.Text = "取消";
            this.aCancel.UseVisualStyleBackColor = true;
            this.aCancel.Click += new System.EventHandler(this.aCancel_Click);
            // 
            // CommissionInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aPresetPanel);
            this.Controls.Add(this.aCommandPanel);
            this.Controls.Add(this.aInputPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "CommissionInput";
            this.Size = new System.Drawing.Size(420, 220);
            this.aInputPanel.ResumeLayout(false);
            this.aInputPanel.PerformLayout();
            this.aCommandPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel aInputPanel;
        private System.Windows.Forms.Label aCaption;
        private memdb.controls.numberinput aCustomerShare;
        private System.Windows.Forms.Label aSlash;
        private memdb.controls.numberinput aCompanyShare;
        private System.Windows.Forms.CheckBox aDelete;
        private System.Windows.Forms.FlowLayoutPanel aPresetPanel;
        private System.Windows.Forms.Panel aCommandPanel;
        private System.Windows.Forms.Button aSave;
        private System.Windows.Forms.Button aCancel;
    }
}
