namespace rental.General
{
    partial class SelectionNumber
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
            this.aDisplay = new System.Windows.Forms.Label();
            this.aKeyPanel = new System.Windows.Forms.TableLayoutPanel();
            this.aEnter = new System.Windows.Forms.Button();
            this.a7 = new System.Windows.Forms.Button();
            this.a8 = new System.Windows.Forms.Button();
            this.a9 = new System.Windows.Forms.Button();
            this.aBack = new System.Windows.Forms.Button();
            this.a4 = new System.Windows.Forms.Button();
            this.a5 = new System.Windows.Forms.Button();
            this.a6 = new System.Windows.Forms.Button();
            this.aClear = new System.Windows.Forms.Button();
            this.a1 = new System.Windows.Forms.Button();
            this.a2 = new System.Windows.Forms.Button();
            this.a3 = new System.Windows.Forms.Button();
            this.aNag = new System.Windows.Forms.Button();
            this.a0 = new System.Windows.Forms.Button();
            this.a00 = new System.Windows.Forms.Button();
            this.aDot = new System.Windows.Forms.Button();
            this.aKeyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aCaption
            // 
            this.aCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.aCaption.Location = new System.Drawing.Point(0, 0);
            this.aCaption.Name = "aCaption";
            this.aCaption.Size = new System.Drawing.Size(372, 28);
            this.aCaption.TabIndex = 0;
            this.aCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aCaption.Visible = false;
            // 
            // aDisplay
            // 
            this.aDisplay.BackColor = System.Drawing.Color.White;
            this.aDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aDisplay.Dock = System.Windows.Forms.DockStyle.Top;
            this.aDisplay.Font = new System.Drawing.Font("Microsoft JhengHei UI", 21.75F);
            this.aDisplay.Location = new System.Drawing.Point(0, 28);
            this.aDisplay.Name = "aDisplay";
            this.aDisplay.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.aDisplay.Size = new System.Drawing.Size(372, 50);
            this.aDisplay.TabIndex = 1;
            this.aDisplay.Text = "0";
            this.aDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aKeyPanel
            // 
            this.aKeyPanel.ColumnCount = 4;
            this.aKeyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.aKeyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.aKeyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.aKeyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.aKeyPanel.Controls.Add(this.a7, 0, 0);
            this.aKeyPanel.Controls.Add(this.a8, 1, 0);
            this.aKeyPanel.Controls.Add(this.a9, 2, 0);
            this.aKeyPanel.Controls.Add(this.aBack, 3, 0);
            this.aKeyPanel.Controls.Add(this.a4, 0, 1);
            this.aKeyPanel.Controls.Add(this.a5, 1, 1);
            this.aKeyPanel.Controls.Add(this.a6, 2, 1);
            this.aKeyPanel.Controls.Add(this.aClear, 3, 1);
            this.aKeyPanel.Controls.Add(this.a1, 0, 2);
            this.aKeyPanel.Controls.Add(this.a2, 1, 2);
            this.aKeyPanel.Controls.Add(this.a3, 2, 2);
            this.aKeyPanel.Controls.Add(this.aNag, 3, 2);
            this.aKeyPanel.Controls.Add(this.a0, 0, 3);
            this.aKeyPanel.Controls.Add(this.a00, 1, 3);
            this.aKeyPanel.Controls.Add(this.aDot, 2, 3);
            this.aKeyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aKeyPanel.Location = new System.Drawing.Point(0, 78);
            this.aKeyPanel.Name = "aKeyPanel";
            this.aKeyPanel.RowCount = 4;
            this.aKeyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.aKeyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.aKeyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.aKeyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.aKeyPanel.Size = new System.Drawing.Size(372, 219);
            this.aKeyPanel.TabIndex = 2;
            // 
            // a7
            // 
            this.a7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a7.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.a7.Name = "a7";
            this.a7.TabIndex = 0;
            this.a7.TabStop = false;
            this.a7.Text = "7";
            this.a7.UseVisualStyleBackColor = true;
            this.a7.Click += new System.EventHandler(this.OnDigitClick);
            // 
            // a8
            // 
            this.a8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a8.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.a8.Name = "a8";
            this.a8.TabIndex = 1;
            this.a8.TabStop = false;
            this.a8.Text = "8";
            this.a8.UseVisualStyleBackColor = true;
            this.a8.Click += new System.EventHandler(this.OnDigitClick);
            // 
            // a9
            // 
            this.a9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a9.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.a9.Name = "a9";
            this.a9.TabIndex = 2;
            this.a9.TabStop = false;
            this.a9.Text = "9";
            this.a9.UseVisualStyleBackColor = true;
            this.a9.Click += new System.EventHandler(this.OnDigitClick);
            // 
            // aBack
            // 
            this.aBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aBack.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.aBack.Name = "aBack";
            this.aBack.TabIndex = 3;
            this.aBack.TabStop = false;
            this.aBack.Text = "←";
            this.aBack.UseVisualStyleBackColor = true;
            this.aBack.Click += new System.EventHandler(this.aBack_Click);
            // 
            // a4
            // 
            this.a4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a4.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.a4.Name = "a4";
            this.a4.TabIndex = 4;
            this.a4.TabStop = false;
            this.a4.Text = "4";
            this.a4.UseVisualStyleBackColor = true;
            this.a4.Click += new System.EventHandler(this.OnDigitClick);
            // 
            // a5
            // 
            this.a5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a5.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.a5.Name = "a5";
            this.a5.TabIndex = 5;
            this.a5.TabStop = false;
            this.a5.Text = "5";
            this.a5.UseVisualStyleBackColor = true;
            this.a5.Click += new System.EventHandler(this.OnDigitClick);
            // 
            // a6
            // 
            this.a6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a6.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.a6.Name = "a6";
            this.a6.TabIndex = 6;
            this.a6.TabStop = false;
            this.a6.Text = "6";
            this.a6.UseVisualStyleBackColor = true;
            this.a6.Click += new System.EventHandler(this.OnDigitClick);
            // 
            // aClear
            // 
            this.aClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aClear.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.aClear.Name = "aClear";
            this.aClear.TabIndex = 7;
            this.aClear.TabStop = false;
            this.aClear.Text = "C";
            this.aClear.UseVisualStyleBackColor = true;
            this.aClear.Click += new System.EventHandler(this.aClear_Click);
            // 
            // a1
            // 
            this.a1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a1.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.a1.Name = "a1";
            this.a1.TabIndex = 8;
            this.a1.TabStop = false;
            this.a1.Text = "1";
            this.a1.UseVisualStyleBackColor = true;
            this.a1.Click += new System.EventHandler(this.OnDigitClick);
            // 
            // a2
            // 
            this.a2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a2.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.a2.Name = "a2";
            this.a2.TabIndex = 9;
            this.a2.TabStop = false;
            this.a2.Text = "2";
            this.a2.UseVisualStyleBackColor = true;
            this.a2.Click += new System.EventHandler(this.OnDigitClick);
            // 
            // a3
            // 
            this.a3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a3.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.a3.Name = "a3";
            this.a3.TabIndex = 10;
            this.a3.TabStop = false;
            this.a3.Text = "3";
            this.a3.UseVisualStyleBackColor = true;
            this.a3.Click += new System.EventHandler(this.OnDigitClick);
            // 
            // aNag
            // 
            this.aNag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aNag.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.aNag.Name = "aNag";
            this.aNag.TabIndex = 11;
            this.aNag.TabStop = false;
            this.aNag.Text = "-";
            this.aNag.UseVisualStyleBackColor = true;
            this.aNag.Click += new System.EventHandler(this.aNag_Click);
            // 
            // a0
            // 
            this.a0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a0.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.a0.Name = "a0";
            this.a0.TabIndex = 12;
            this.a0.TabStop = false;
            this.a0.Text = "0";
            this.a0.UseVisualStyleBackColor = true;
            this.a0.Click += new System.EventHandler(this.OnDigitClick);
            // 
            // a00
            // 
            this.a00.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a00.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.a00.Name = "a00";
            this.a00.TabIndex = 13;
            this.a00.TabStop = false;
            this.a00.Text = "00";
            this.a00.UseVisualStyleBackColor = true;
            this.a00.Click += new System.EventHandler(this.OnDigitClick);
            // 
            // aDot
            // 
            this.aDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aDot.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.aDot.Name = "aDot";
            this.aDot.TabIndex = 14;
            this.aDot.TabStop = false;
            this.aDot.Text = ".";
            this.aDot.UseVisualStyleBackColor = true;
            this.aDot.Click += new System.EventHandler(this.aDot_Click);
            // 
            // aEnter
            // 
            this.aEnter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aEnter.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.aEnter.Location = new System.Drawing.Point(0, 297);
            this.aEnter.Name = "aEnter";
            this.aEnter.Size = new System.Drawing.Size(372, 60);
            this.aEnter.TabIndex = 3;
            this.aEnter.TabStop = false;
            this.aEnter.Text = "確定";
            this.aEnter.UseVisualStyleBackColor = true;
            this.aEnter.Click += new System.EventHandler(this.aEnter_Click);
            // 
            // SelectionNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aKeyPanel);
            this.Controls.Add(this.aEnter);
            this.Controls.Add(this.aDisplay);
            this.Controls.Add(this.aCaption);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "SelectionNumber";
            this.Size = new System.Drawing.Size(372, 357);
            this.aKeyPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label aCaption;
        private System.Windows.Forms.Label aDisplay;
        private System.Windows.Forms.TableLayoutPanel aKeyPanel;
        private System.Windows.Forms.Button aEnter;
        private System.Windows.Forms.Button a7;
        private System.Windows.Forms.Button a8;
        private System.Windows.Forms.Button a9;
        private System.Windows.Forms.Button aBack;
        private System.Windows.Forms.Button a4;
        private System.Windows.Forms.Button a5;
        private System.Windows.Forms.Button a6;
        private System.Windows.Forms.Button aClear;
        private System.Windows.Forms.Button a1;
        private System.Windows.Forms.Button a2;
        private System.Windows.Forms.Button a3;
        private System.Windows.Forms.Button aNag;
        private System.Windows.Forms.Button a0;
        private System.Windows.Forms.Button a00;
        private System.Windows.Forms.Button aDot;
    }
}
