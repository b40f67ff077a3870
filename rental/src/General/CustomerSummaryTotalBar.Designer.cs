namespace rental.General
{
    partial class CustomerSummaryTotalBar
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
            this.aLayout = new System.Windows.Forms.TableLayoutPanel();
            this.aTotalTimeCaption = new System.Windows.Forms.Label();
            this.aTotalTime = new System.Windows.Forms.Label();
            this.aTotalAmountCaption = new System.Windows.Forms.Label();
            this.aTotalAmount = new System.Windows.Forms.Label();
            this.aTotalReturnAmountCaption = new System.Windows.Forms.Label();
            this.aTotalReturnAmount = new System.Windows.Forms.Label();
            this.aTotalPaidAmountCaption = new System.Windows.Forms.Label();
            this.aTotalPaidAmount = new System.Windows.Forms.Label();
            this.aLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // aLayout
            // 
            this.aLayout.ColumnCount = 8;
            this.aLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.aLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.aLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.aLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.aLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.aLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.aLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.aLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.aLayout.Controls.Add(this.aTotalTimeCaption, 0, 0);
            this.aLayout.Controls.Add(this.aTotalTime, 1, 0);
            this.aLayout.Controls.Add(this.aTotalAmountCaption, 2, 0);
            this.aLayout.Controls.Add(this.aTotalAmount, 3, 0);
            this.aLayout.Controls.Add(this.aTotalReturnAmountCaption, 4, 0);
            this.aLayout.Controls.Add(this.aTotalReturnAmount, 5, 0);
            this.aLayout.Controls.Add(this.aTotalPaidAmountCaption, 6, 0);
            this.aLayout.Controls.Add(this.aTotalPaidAmount, 7, 0);
            this.aLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aLayout.Location = new System.Drawing.Point(0, 0);
            this.aLayout.Name = "aLayout";
            this.aLayout.RowCount = 1;
            this.aLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.aLayout.Size = new System.Drawing.Size(900, 40);
            this.aLayout.TabIndex = 0;
            // 
            // aTotalTimeCaption
            // 
            this.aTotalTimeCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aTotalTimeCaption.Name = "aTotalTimeCaption";
            this.aTotalTimeCaption.TabIndex = 0;
            this.aTotalTimeCaption.Text = "總時間:";
            this.aTotalTimeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aTotalTime
            // 
            this.aTotalTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aTotalTime.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.aTotalTime.Name = "aTotalTime";
            this.aTotalTime.TabIndex = 1;
            this.aTotalTime.Text = "00:00";
            this.aTotalTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // aTotalAmountCaption
            // 
            this.aTotalAmountCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aTotalAmountCaption.Name = "aTotalAmountCaption";
            this.aTotalAmountCaption.TabIndex = 2;
            this.aTotalAmountCaption.Text = "消費額:";
            this.aTotalAmountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aTotalAmount
            // 
            this.aTotalAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aTotalAmount.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.aTotalAmount.Name = "aTotalAmount";
            this.aTotalAmount.TabIndex = 3;
            this.aTotalAmount.Text = "0";
            this.aTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // aTotalReturnAmountCaption
            // 
            this.aTotalReturnAmountCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aTotalReturnAmountCaption.Name = "aTotalReturnAmountCaption";
            this.aTotalReturnAmountCaption.TabIndex = 4;
            this.aTotalReturnAmountCaption.Text = "回扣消費額:";
            this.aTotalReturnAmountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aTotalReturnAmount
            // 
            this.aTotalReturnAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aTotalReturnAmount.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.aTotalReturnAmount.Name = "aTotalReturnAmount";
            this.aTotalReturnAmount.TabIndex = 5;
            this.aTotalReturnAmount.Text = "0";
            this.aTotalReturnAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // aTotalPaidAmountCaption
            // 
            this.aTotalPaidAmountCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aTotalPaidAmountCaption.Name = "aTotalPaidAmountCaption";
            this.aTotalPaidAmountCaption.TabIndex = 6;
            this.aTotalPaidAmountCaption.Text = "合計:";
            this.aTotalPaidAmountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aTotalPaidAmount
            // 
            this.aTotalPaidAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aTotalPaidAmount.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.aTotalPaidAmount.Name = "aTotalPaidAmount";
            this.aTotalPaidAmount.TabIndex = 7;
            this.aTotalPaidAmount.Text = "0";
            this.aTotalPaidAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CustomerSummaryTotalBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aLayout);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "CustomerSummaryTotalBar";
            this.Size = new System.Drawing.Size(900, 40);
            this.aLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel aLayout;
        private System.Windows.Forms.Label aTotalTimeCaption;
        private System.Windows.Forms.Label aTotalTime;
        private System.Windows.Forms.Label aTotalAmountCaption;
        private System.Windows.Forms.Label aTotalAmount;
        private System.Windows.Forms.Label aTotalReturnAmountCaption;
        private System.Windows.Forms.Label aTotalReturnAmount;
        private System.Windows.Forms.Label aTotalPaidAmountCaption;
        private System.Windows.Forms.Label aTotalPaidAmount;
    }
}
