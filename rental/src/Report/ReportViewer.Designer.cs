namespace rental.Report
{
    partial class ReportViewer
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
            this.aDocumentViewer = new DevExpress.XtraPrinting.Preview.DocumentViewer();
            this.aFailReason = new System.Windows.Forms.Label();
            this.aCommandPanel = new System.Windows.Forms.Panel();
            this.aPrint = new System.Windows.Forms.Button();
            this.aClose = new System.Windows.Forms.Button();
            this.aCommandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aDocumentViewer
            // 
            this.aDocumentViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aDocumentViewer.Location = new System.Drawing.Point(0, 30);
            this.aDocumentViewer.Name = "aDocumentViewer";
            this.aDocumentViewer.Size = new System.Drawing.Size(884, 631);
            this.aDocumentViewer.TabIndex = 0;
            // 
            // aFailReason
            // 
            this.aFailReason.BackColor = System.Drawing.Color.LightYellow;
            this.aFailReason.Dock = System.Windows.Forms.DockStyle.Top;
            this.aFailReason.ForeColor = System.Drawing.Color.Red;
            this.aFailReason.Location = new System.Drawing.Point(0, 0);
            this.aFailReason.Name = "aFailReason";
            this.aFailReason.Size = new System.Drawing.Size(884, 30);
            this.aFailReason.TabIndex = 2;
            this.aFailReason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aFailReason.Visible = false;
            // 
            // aCommandPanel
            // 
            this.aCommandPanel.Controls.Add(this.aPrint);
            this.aCommandPanel.Controls.Add(this.aClose);
            this.aCommandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aCommandPanel.Location = new System.Drawing.Point(0, 661);
            this.aCommandPanel.Name = "aCommandPanel";
            this.aCommandPanel.Size = new System.Drawing.Size(884, 50);
            this.aCommandPanel.TabIndex = 1;
            // 
            // aPrint
            // 
            this.aPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aPrint.Location = new System.Drawing.Point(682, 5);
            this.aPrint.Name = "aPrint";
            this.aPrint.Size = new System.Drawing.Size(96, 41);
            this.aPrint.TabIndex = 0;
            this.aPrint.Text = "列印";
            this.aPrint.UseVisualStyleBackColor = true;
            this.aPrint.Click += new System.EventHandler(this.aPrint_Click);
            // 
            // aClose
            // 
            this.aClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aClose.Location = new System.Drawing.Point(784, 5);
            this.aClose.Name = "aClose";
            this.aClose.Size = new System.Drawing.Size(96, 41);
            this.aClose.TabIndex = 1;
            this.aClose.Text = "關閉";
            this.aClose.UseVisualStyleBackColor = true;
            this.aClose.Click += new System.EventHandler(this.aClose_Click);
            // 
            // ReportViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.aClose;
            this.ClientSize = new System.Drawing.Size(884, 711);
            this.Controls.Add(this.aDocumentViewer);
            this.Controls.Add(this.aFailReason);
            this.Controls.Add(this.aCommandPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimizeBox = false;
            this.Name = "ReportViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "預覽";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.aCommandPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraPrinting.Preview.DocumentViewer aDocumentViewer;
        private System.Windows.Forms.Label aFailReason;
        private System.Windows.Forms.Panel aCommandPanel;
        private System.Windows.Forms.Button aPrint;
        private System.Windows.Forms.Button aClose;
    }
}
