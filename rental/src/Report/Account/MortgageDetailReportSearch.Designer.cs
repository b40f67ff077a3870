namespace rental.Report.Account
{
    partial class MortgageDetailReportSearch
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MortgageDetailReportSearch));
			this.aCode = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.aClear = new memdb.controls.button();
			this.aSearch = new memdb.controls.button();
			this.SuspendLayout();
			// 
			// aCode
			// 
			this.aCode.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aCode.Location = new System.Drawing.Point(102, 5);
			this.aCode.Name = "aCode";
			this.aCode.Size = new System.Drawing.Size(221, 28);
			this.aCode.TabIndex = 44;
			this.aCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aSearchCode_KeyDown);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.label2.Location = new System.Drawing.Point(3, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(93, 20);
			this.label2.TabIndex = 47;
			this.label2.Text = "尋找物業號:";
			// 
			// aClear
			// 
			this.aClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aClear.BackgroundImage")));
			this.aClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.aClear.Caption = "清除";
			this.aClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.aClear.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.aClear.Key = null;
			this.aClear.Location = new System.Drawing.Point(424, 4);
			this.aClear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.aClear.Name = "aClear";
			this.aClear.ShortcutKey = System.Windows.Forms.Keys.None;
			this.aClear.Size = new System.Drawing.Size(83, 31);
			this.aClear.TabIndex = 46;
			this.aClear.Text = "清除";
			this.aClear.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.aClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.aClear.UseVisualStyleBackColor = false;
			this.aClear.WidthCount = 1;
			this.aClear.Click += new System.EventHandler(this.aClear_Click);
			// 
			// aSearch
			// 
			this.aSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aSearch.BackgroundImage")));
			this.aSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.aSearch.Caption = "尋找";
			this.aSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.aSearch.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.aSearch.Image = global::rental.Properties.Resources.query;
			this.aSearch.Key = null;
			this.aSearch.Location = new System.Drawing.Point(335, 4);
			this.aSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.aSearch.Name = "aSearch";
			this.aSearch.ShortcutKey = System.Windows.Forms.Keys.None;
			this.aSearch.Size = new System.Drawing.Size(83, 31);
			this.aSearch.TabIndex = 45;
			this.aSearch.Text = "尋找";
			this.aSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.aSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.aSearch.UseVisualStyleBackColor = false;
			this.aSearch.WidthCount = 1;
			this.aSearch.Click += new System.EventHandler(this.aSearch_Click);
			// 
			// MortgageDetailReportSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.aClear);
			this.Controls.Add(this.aSearch);
			this.Controls.Add(this.aCode);
			this.Controls.Add(this.label2);
			this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "MortgageDetailReportSearch";
			this.Size = new System.Drawing.Size(548, 40);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #endregion

        private memdb.controls.button aClear;
		private memdb.controls.button aSearch;
		private System.Windows.Forms.TextBox aCode;
		private System.Windows.Forms.Label label2;
	}
}
