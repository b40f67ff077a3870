using System.Windows.Forms;
using System.Drawing;

namespace rental.Master
{
    partial class FloorplanSelectionForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.aCaption = new System.Windows.Forms.Label();
            this.aTableList = new System.Windows.Forms.CheckedListBox();
            this.aOk = new System.Windows.Forms.Button();
            this.aCancel = new System.Windows.Forms.Button();
            this.aSelectAll = new System.Windows.Forms.Button();
            this.aUnselectAll = new System.Windows.Forms.Button();
            this.aHideColumn = new System.Windows.Forms.CheckBox();
            this.aPrintLabel = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // aCaption
            // 
            this.aCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.aCaption.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCaption.Location = new System.Drawing.Point(0, 0);
            this.aCaption.Name = "aCaption";
            this.aCaption.Size = new System.Drawing.Size(386, 52);
            this.aCaption.TabIndex = 0;
            this.aCaption.Text = "-";
            this.aCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // aTableList
            // 
            this.aTableList.CheckOnClick = true;
            this.aTableList.FormattingEnabled = true;
            this.aTableList.Location = new System.Drawing.Point(12, 74);
            this.aTableList.Name = "aTableList";
            this.aTableList.Size = new System.Drawing.Size(282, 303);
            this.aTableList.TabIndex = 1;
            this.aTableList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.aTableList_MouseClick);
            // 
            // aOk
            // 
            this.aOk.Location = new System.Drawing.Point(64, 441);
            this.aOk.Name = "aOk";
            this.aOk.Size = new System.Drawing.Size(126, 36);
            this.aOk.TabIndex = 4;
            this.aOk.Text = "列印";
            this.aOk.UseVisualStyleBackColor = true;
            this.aOk.Click += new System.EventHandler(this.aOk_Click);
            // 
            // aCancel
            // 
            this.aCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.aCancel.Location = new System.Drawing.Point(196, 441);
            this.aCancel.Name = "aCancel";
            this.aCancel.Size = new System.Drawing.Size(126, 36);
            this.aCancel.TabIndex = 5;
            this.aCancel.Text = "取消";
            this.aCancel.UseVisualStyleBackColor = true;
            // 
            // aSelectAll
            // 
            this.aSelectAll.Location = new System.Drawing.Point(300, 74);
            this.aSelectAll.Name = "aSelectAll";
            this.aSelectAll.Size = new System.Drawing.Size(74, 36);
            this.aSelectAll.TabIndex = 2;
            this.aSelectAll.TabStop = false;
            this.aSelectAll.Text = "全選";
            this.aSelectAll.UseVisualStyleBackColor = true;
            this.aSelectAll.Click += new System.EventHandler(this.aSelectAll_Click);
            // 
            // aUnselectAll
            // 
            this.aUnselectAll.Location = new System.Drawing.Point(300, 116);
            this.aUnselectAll.Name = "aUnselectAll";
            this.aUnselectAll.Size = new System.Drawing.Size(74, 36);
            this.aUnselectAll.TabIndex = 3;
            this.aUnselectAll.TabStop = false;
            this.aUnselectAll.Text = "全不選";
            this.aUnselectAll.UseVisualStyleBackColor = true;
            this.aUnselectAll.Click += new System.EventHandler(this.aUnselectAll_Click);
            // 
            // aHideColumn
            // 
            this.aHideColumn.AutoSize = true;
            this.aHideColumn.Location = new System.Drawing.Point(12, 394);
            this.aHideColumn.Name = "aHideColumn";
            this.aHideColumn.Size = new System.Drawing.Size(108, 24);
            this.aHideColumn.TabIndex = 6;
            this.aHideColumn.Text = "不列印格號";
            this.aHideColumn.UseVisualStyleBackColor = true;
            // 
            // aPrintLabel
            // 
            this.aPrintLabel.AutoSize = true;
            this.aPrintLabel.Location = new System.Drawing.Point(250, 394);
            this.aPrintLabel.Name = "aPrintLabel";
            this.aPrintLabel.Size = new System.Drawing.Size(124, 24);
            this.aPrintLabel.TabIndex = 7;
            this.aPrintLabel.Text = "以 Label 列印";
            this.aPrintLabel.UseVisualStyleBackColor = true;
            // 
            // FloorplanSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.aCancel;
            this.ClientSize = new System.Drawing.Size(386, 489);
            this.Controls.Add(this.aPrintLabel);
            this.Controls.Add(this.aHideColumn);
            this.Controls.Add(this.aCancel);
            this.Controls.Add(this.aUnselectAll);
            this.Controls.Add(this.aSelectAll);
            this.Controls.Add(this.aOk);
            this.Controls.Add(this.aTableList);
            this.Controls.Add(this.aCaption);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FloorplanSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "選擇枱";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        
    }
}
