namespace rental.General
{
    partial class ChineseNameListing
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
            this.aStrokePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.aShowAll = new System.Windows.Forms.RadioButton();
            this.aShow1_5 = new System.Windows.Forms.RadioButton();
            this.aShow6_7 = new System.Windows.Forms.RadioButton();
            this.aShow8_9 = new System.Windows.Forms.RadioButton();
            this.aShow10_12 = new System.Windows.Forms.RadioButton();
            this.aShow13_15 = new System.Windows.Forms.RadioButton();
            this.aShow16 = new System.Windows.Forms.RadioButton();
            this.aStrokePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aCaption
            // 
            this.aCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.aCaption.Location = new System.Drawing.Point(0, 0);
            this.aCaption.Name = "aCaption";
            this.aCaption.Size = new System.Drawing.Size(80, 40);
            this.aCaption.TabIndex = 0;
            this.aCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aStrokePanel
            // 
            this.aStrokePanel.Controls.Add(this.aShowAll);
            this.aStrokePanel.Controls.Add(this.aShow1_5);
            this.aStrokePanel.Controls.Add(this.aShow6_7);
            this.aStrokePanel.Controls.Add(this.aShow8_9);
            this.aStrokePanel.Controls.Add(this.aShow10_12);
            this.aStrokePanel.Controls.Add(this.aShow13_15);
            this.aStrokePanel.Controls.Add(this.aShow16);
            this.aStrokePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aStrokePanel.Location = new System.Drawing.Point(80, 0);
            this.aStrokePanel.Name = "aStrokePanel";
            this.aStrokePanel.Size = new System.Drawing.Size(720, 40);
            this.aStrokePanel.TabIndex = 1;
            this.aStrokePanel.WrapContents = false;
            // 
            // aShowAll
            // 
            this.aShowAll.Appearance = System.Windows.Forms.Appearance.Button;
            this.aShowAll.Name = "aShowAll";
            this.aShowAll.Size = new System.Drawing.Size(70, 34);
            this.aShowAll.TabIndex = 0;
            this.aShowAll.Text = "全部";
            this.aShowAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.aShowAll.UseVisualStyleBackColor = true;
            this.aShowAll.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // aShow1_5
            // 
            this.aShow1_5.Appearance = System.Windows.Forms.Appearance.Button;
            this.aShow1_5.Name = "aShow1_5";
            this.aShow1_5.Size = new System.Drawing.Size(90, 34);
            this.aShow1_5.TabIndex = 1;
            this.aShow1_5.Text = "1-5 劃";
            this.aShow1_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.aShow1_5.UseVisualStyleBackColor = true;
            this.aShow1_5.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // aShow6_7
            // 
            this.aShow6_7.Appearance = System.Windows.Forms.Appearance.Button;
            this.aShow6_7.Name = "aShow6_7";
            this.aShow6_7.Size = new System.Drawing.Size(90, 34);
            this.aShow6_7.TabIndex = 2;
            this.aShow6_7.Text = "6-7 劃";
            this.aShow6_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.aShow6_7.UseVisualStyleBackColor = true;
            this.aShow6_7.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // aShow8_9
            // 
            this.aShow8_9.Appearance = System.Windows.Forms.Appearance.Button;
            this.aShow8_9.Name = "aShow8_9";
            this.aShow8_9.Size = new System.Drawing.Size(90, 34);
            this.aShow8_9.TabIndex = 3;
            this.aShow8_9.Text = "8-9 劃";
            this.aShow8_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.aShow8_9.UseVisualStyleBackColor = true;
            this.aShow8_9.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // aShow10_12
            // 
            this.aShow10_12.Appearance = System.Windows.Forms.Appearance.Button;
            this.aShow10_12.Name = "aShow10_12";
            this.aShow10_12.Size = new System.Drawing.Size(105, 34);
            this.aShow10_12.TabIndex = 4;
            this.aShow10_12.Text = "10-12 劃";
            this.aShow10_12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.aShow10_12.UseVisualStyleBackColor = true;
            this.aShow10_12.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // aShow13_15
            // 
            this.aShow13_15.Appearance = System.Windows.Forms.Appearance.Button;
            this.aShow13_15.Name = "aShow13_15";
            this.aShow13_15.Size = new System.Drawing.Size(105, 34);
            this.aShow13_15.TabIndex = 5;
            this.aShow13_15.Text = "13-15 劃";
            this.aShow13_15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.aShow13_15.UseVisualStyleBackColor = true;
            this.aShow13_15.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // aShow16
            // 
            this.aShow16.Appearance = System.Windows.Forms.Appearance.Button;
            this.aShow16.Name = "aShow16";
            this.aShow16.Size = new System.Drawing.Size(95, 34);
            this.aShow16.TabIndex = 6;
            this.aShow16.Text = "16+ 劃";
            this.aShow16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.aShow16.UseVisualStyleBackColor = true;
            this.aShow16.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // ChineseNameListing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aStrokePanel);
            this.Controls.Add(this.aCaption);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "ChineseNameListing";
            this.Size = new System.Drawing.Size(800, 40);
            this.aStrokePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label aCaption;
        private System.Windows.Forms.FlowLayoutPanel aStrokePanel;
        private System.Windows.Forms.RadioButton aShowAll;
        private System.Windows.Forms.RadioButton aShow1_5;
        private System.Windows.Forms.RadioButton aShow6_7;
        private System.Windows.Forms.RadioButton aShow8_9;
        private System.Windows.Forms.RadioButton aShow10_12;
        private System.Windows.Forms.RadioButton aShow13_15;
        private System.Windows.Forms.RadioButton aShow16;
    }
}
