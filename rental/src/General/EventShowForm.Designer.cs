namespace rental.General
{
    partial class EventShowForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.aDate = new System.Windows.Forms.TextBox();
            this.aCode = new System.Windows.Forms.TextBox();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.aStatus = new System.Windows.Forms.Label();
            this.aDone = new memdb.controls.button();
            this.aClose = new memdb.controls.button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "日期:";
            // 
            // aDate
            // 
            this.aDate.Location = new System.Drawing.Point(80, 12);
            this.aDate.Name = "aDate";
            this.aDate.ReadOnly = true;
            this.aDate.Size = new System.Drawing.Size(160, 28);
            this.aDate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "物業號:";
            // 
            // aCode
            // 
            this.aCode.Location = new System.Drawing.Point(80, 46);
            this.aCode.Name = "aCode";
            this.aCode.ReadOnly = true;
            this.aCode.Size = new System.Drawing.Size(160, 28);
            this.aCode.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(260, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "狀態:";
            // 
            // aStatus
            // 
            this.aStatus.AutoSize = true;
            this.aStatus.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Bold);
            this.aStatus.Location = new System.Drawing.Point(311, 49);
            this.aStatus.Name = "aStatus";
            this.aStatus.Size = new System.Drawing.Size(0, 20);
            this.aStatus.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "內容:";
            // 
            // aRemark
            // 
            this.aRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.aRemark.Location = new System.Drawing.Point(80, 80);
            this.aRemark.Multiline = true;
            this.aRemark.Name = "aRemark";
            this.aRemark.ReadOnly = true;
            this.aRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aRemark.Size = new System.Drawing.Size(392, 180);
            this.aRemark.TabIndex = 7;
            // 
            // aDone
            // 
            this.aDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aDone.Caption = "標記完成";
            this.aDone.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aDone.Key = null;
            this.aDone.Location = new System.Drawing.Point(236, 274);
            this.aDone.Name = "aDone";
            this.aDone.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aDone.Size = new System.Drawing.Size(120, 35);
            this.aDone.TabIndex = 8;
            this.aDone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.aDone.WidthCount = 1;
            this.aDone.Click += new System.EventHandler(this.aDone_Click);
            // 
            // aClose
            // 
            this.aClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aClose.Caption = "關閉";
            this.aClose.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aClose.Key = null;
            this.aClose.Location = new System.Drawing.Point(362, 274);
            this.aClose.Name = "aClose";
            this.aClose.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aClose.Size = new System.Drawing.Size(110, 35);
            this.aClose.TabIndex = 9;
            this.aClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.aClose.WidthCount = 1;
            this.aClose.Click += new System.EventHandler(this.aClose_Click);
            // 
            // EventShowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.aClose;
            this.ClientSize = new System.Drawing.Size(484, 321);
            this.Controls.Add(this.aClose);
            this.Controls.Add(this.aDone);
            this.Controls.Add(this.aRemark);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.aStatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.aCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.aDate);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EventShowForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "事件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox aDate;
        private System.Windows.Forms.TextBox aCode;
        private System.Windows.Forms.TextBox aRemark;
        private System.Windows.Forms.Label aStatus;
        private memdb.controls.button aDone;
        private memdb.controls.button aClose;
    }
}
