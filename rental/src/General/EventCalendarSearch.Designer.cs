namespace rental.General
{
    partial class EventCalendarSearch
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.aPreviousMonth = new memdb.controls.button();
            this.aNextMonth = new memdb.controls.button();
            this.aCurrentMonth = new memdb.controls.button();
            this.aDate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // aPreviousMonth
            // 
            this.aPreviousMonth.Caption = "上月";
            this.aPreviousMonth.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aPreviousMonth.Image = global::rental.Properties.Resources.arrow_left;
            this.aPreviousMonth.Key = null;
            this.aPreviousMonth.Location = new System.Drawing.Point(3, 4);
            this.aPreviousMonth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aPreviousMonth.Name = "aPreviousMonth";
            this.aPreviousMonth.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aPreviousMonth.Size = new System.Drawing.Size(90, 31);
            this.aPreviousMonth.TabIndex = 0;
            this.aPreviousMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aPreviousMonth.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aPreviousMonth.WidthCount = 1;
            this.aPreviousMonth.Click += new System.EventHandler(this.aPreviousMonth_Click);
            // 
            // aNextMonth
            // 
            this.aNextMonth.Caption = "下月";
            this.aNextMonth.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aNextMonth.Image = global::rental.Properties.Resources.arrow_right;
            this.aNextMonth.Key = null;
            this.aNextMonth.Location = new System.Drawing.Point(99, 4);
            this.aNextMonth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aNextMonth.Name = "aNextMonth";
            this.aNextMonth.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aNextMonth.Size = new System.Drawing.Size(90, 31);
            this.aNextMonth.TabIndex = 1;
            this.aNextMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aNextMonth.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.aNextMonth.WidthCount = 1;
            this.aNextMonth.Click += new System.EventHandler(this.aNextMonth_Click);
            // 
            // aCurrentMonth
            // 
            this.aCurrentMonth.Caption = "今天";
            this.aCurrentMonth.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCurrentMonth.Key = null;
            this.aCurrentMonth.Location = new System.Drawing.Point(195, 4);
            this.aCurrentMonth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aCurrentMonth.Name = "aCurrentMonth";
            this.aCurrentMonth.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aCurrentMonth.Size = new System.Drawing.Size(200, 31);
            this.aCurrentMonth.TabIndex = 2;
            this.aCurrentMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.aCurrentMonth.WidthCount = 1;
            this.aCurrentMonth.Click += new System.EventHandler(this.aCurrentMonth_Click);
            // 
            // aDate
            // 
            this.aDate.AutoSize = true;
            this.aDate.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aDate.Location = new System.Drawing.Point(410, 6);
            this.aDate.Name = "aDate";
            this.aDate.Size = new System.Drawing.Size(0, 27);
            this.aDate.TabIndex = 3;
            // 
            // EventCalendarSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aDate);
            this.Controls.Add(this.aCurrentMonth);
            this.Controls.Add(this.aNextMonth);
            this.Controls.Add(this.aPreviousMonth);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "EventCalendarSearch";
            this.Size = new System.Drawing.Size(700, 40);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private memdb.controls.button aPreviousMonth;
        private memdb.controls.button aNextMonth;
        private memdb.controls.button aCurrentMonth;
        private System.Windows.Forms.Label aDate;
    }
}
