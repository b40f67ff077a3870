using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using GemBox.Spreadsheet;
using memdb.controls;

namespace rental.Master
{
    partial class ImportForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm));
            this.aFile = new System.Windows.Forms.TextBox();
            this.aTitle = new System.Windows.Forms.Label();
            this.aContentPanel = new System.Windows.Forms.GroupBox();
            this.aMessage = new System.Windows.Forms.Label();
            this.aIncludeHeader = new System.Windows.Forms.CheckBox();
            this.aImportType = new System.Windows.Forms.ComboBox();
            this.aDelimiter = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.aCaption = new System.Windows.Forms.Label();
            this.aLoadFile = new memdb.controls.button();
            this.aMainGrid = new memdb.controls.grid();
            this.aImport = new memdb.controls.button();
            this.aClose = new memdb.controls.button();
            this.aBrowse = new memdb.controls.button();
            this.aContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aFile
            // 
            this.aFile.Location = new System.Drawing.Point(93, 20);
            this.aFile.Name = "aFile";
            this.aFile.Size = new System.Drawing.Size(329, 28);
            this.aFile.TabIndex = 0;
            // 
            // aTitle
            // 
            this.aTitle.Location = new System.Drawing.Point(12, 19);
            this.aTitle.Name = "aTitle";
            this.aTitle.Size = new System.Drawing.Size(89, 28);
            this.aTitle.TabIndex = 4;
            this.aTitle.Text = "匯入檔案:";
            this.aTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // aContentPanel
            // 
            this.aContentPanel.Controls.Add(this.aMainGrid);
            this.aContentPanel.Location = new System.Drawing.Point(12, 91);
            this.aContentPanel.Name = "aContentPanel";
            this.aContentPanel.Padding = new System.Windows.Forms.Padding(10);
            this.aContentPanel.Size = new System.Drawing.Size(837, 318);
            this.aContentPanel.TabIndex = 7;
            this.aContentPanel.TabStop = false;
            this.aContentPanel.Text = "內容";
            // 
            // aMessage
            // 
            this.aMessage.AutoSize = true;
            this.aMessage.Location = new System.Drawing.Point(15, 420);
            this.aMessage.Name = "aMessage";
            this.aMessage.Size = new System.Drawing.Size(16, 20);
            this.aMessage.TabIndex = 12;
            this.aMessage.Text = "-";
            // 
            // aIncludeHeader
            // 
            this.aIncludeHeader.AutoSize = true;
            this.aIncludeHeader.Location = new System.Drawing.Point(22, 54);
            this.aIncludeHeader.Name = "aIncludeHeader";
            this.aIncludeHeader.Size = new System.Drawing.Size(108, 24);
            this.aIncludeHeader.TabIndex = 4;
            this.aIncludeHeader.Text = "忽略第一行";
            this.aIncludeHeader.UseVisualStyleBackColor = true;
            // 
            // aImportType
            // 
            this.aImportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aImportType.FormattingEnabled = true;
            this.aImportType.Items.AddRange(new object[] {
            "Excel",
            "CSV"});
            this.aImportType.Location = new System.Drawing.Point(428, 19);
            this.aImportType.Name = "aImportType";
            this.aImportType.Size = new System.Drawing.Size(90, 28);
            this.aImportType.TabIndex = 1;
            // 
            // aDelimiter
            // 
            this.aDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aDelimiter.FormattingEnabled = true;
            this.aDelimiter.Items.AddRange(new object[] {
            "  ,",
            "  ;",
            "  |",
            "Tab"});
            this.aDelimiter.Location = new System.Drawing.Point(297, 52);
            this.aDelimiter.Name = "aDelimiter";
            this.aDelimiter.Size = new System.Drawing.Size(62, 28);
            this.aDelimiter.TabIndex = 6;
            this.aDelimiter.SelectedIndexChanged += new System.EventHandler(this.aDelimiter_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(184, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 28);
            this.label1.TabIndex = 5;
            this.label1.Text = "CSV 分隔符號:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(375, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(315, 28);
            this.label2.TabIndex = 13;
            this.label2.Text = "** CSV 檔案必須要以 UTF-8 編碼。";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // aCaption
            // 
            this.aCaption.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCaption.Location = new System.Drawing.Point(700, 21);
            this.aCaption.Name = "aCaption";
            this.aCaption.Size = new System.Drawing.Size(152, 28);
            this.aCaption.TabIndex = 14;
            this.aCaption.Text = "匯入物業資料";
            this.aCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aLoadFile
            // 
            this.aLoadFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aLoadFile.BackgroundImage")));
            this.aLoadFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aLoadFile.Caption = "載入";
            this.aLoadFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aLoadFile.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aLoadFile.ImageIndex = 1;
            this.aLoadFile.Location = new System.Drawing.Point(610, 19);
            this.aLoadFile.Name = "aLoadFile";
            this.aLoadFile.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aLoadFile.Size = new System.Drawing.Size(80, 30);
            this.aLoadFile.TabIndex = 3;
            this.aLoadFile.Text = "載入";
            this.aLoadFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aLoadFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aLoadFile.UseVisualStyleBackColor = false;
            this.aLoadFile.WidthCount = 1;
            this.aLoadFile.Click += new System.EventHandler(this.aLoadFile_Click);
            // 
            // aMainGrid
            // 
            this.aMainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMainGrid.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aMainGrid.Location = new System.Drawing.Point(10, 31);
            this.aMainGrid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.aMainGrid.Name = "aMainGrid";
            this.aMainGrid.Size = new System.Drawing.Size(817, 277);
            this.aMainGrid.TabIndex = 0;
            // 
            // aImport
            // 
            this.aImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aImport.BackgroundImage")));
            this.aImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aImport.Caption = "開始匯入";
            this.aImport.Enabled = false;
            this.aImport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aImport.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aImport.ImageIndex = 1;
            this.aImport.Location = new System.Drawing.Point(641, 415);
            this.aImport.Name = "aImport";
            this.aImport.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aImport.Size = new System.Drawing.Size(99, 30);
            this.aImport.TabIndex = 8;
            this.aImport.Text = "開始匯入";
            this.aImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aImport.UseVisualStyleBackColor = false;
            this.aImport.WidthCount = 1;
            this.aImport.Click += new System.EventHandler(this.aImport_Click);
            // 
            // aClose
            // 
            this.aClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aClose.BackgroundImage")));
            this.aClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aClose.Caption = "關閉";
            this.aClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aClose.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aClose.ImageIndex = 1;
            this.aClose.Location = new System.Drawing.Point(750, 415);
            this.aClose.Name = "aClose";
            this.aClose.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aClose.Size = new System.Drawing.Size(99, 30);
            this.aClose.TabIndex = 9;
            this.aClose.Text = "關閉";
            this.aClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aClose.UseVisualStyleBackColor = false;
            this.aClose.WidthCount = 1;
            this.aClose.Click += new System.EventHandler(this.aClose_Click);
            // 
            // aBrowse
            // 
            this.aBrowse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aBrowse.BackgroundImage")));
            this.aBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aBrowse.Caption = "瀏覽";
            this.aBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aBrowse.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aBrowse.ImageIndex = 1;
            this.aBrowse.Location = new System.Drawing.Point(524, 19);
            this.aBrowse.Name = "aBrowse";
            this.aBrowse.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aBrowse.Size = new System.Drawing.Size(80, 30);
            this.aBrowse.TabIndex = 2;
            this.aBrowse.Text = "瀏覽";
            this.aBrowse.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aBrowse.UseVisualStyleBackColor = false;
            this.aBrowse.WidthCount = 1;
            this.aBrowse.Click += new System.EventHandler(this.aBrowse_Click);
            // 
            // ImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 457);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.aDelimiter);
            this.Controls.Add(this.aImportType);
            this.Controls.Add(this.aIncludeHeader);
            this.Controls.Add(this.aMessage);
            this.Controls.Add(this.aLoadFile);
            this.Controls.Add(this.aContentPanel);
            this.Controls.Add(this.aImport);
            this.Controls.Add(this.aClose);
            this.Controls.Add(this.aBrowse);
            this.Controls.Add(this.aFile);
            this.Controls.Add(this.aTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aCaption);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "ImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "匯入物業資料";
            this.TextChanged += new System.EventHandler(this.ImportForm_TextChanged);
            this.aContentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
