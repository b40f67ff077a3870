namespace rental.General
{
    partial class GridListForm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridListForm));
            this.aGridPanel = new System.Windows.Forms.Panel();
            this.aFooter = new System.Windows.Forms.Label();
            this.aCaptionLabel = new System.Windows.Forms.Label();
            this.aBottomPanel = new System.Windows.Forms.Panel();
            this.aDown = new memdb.controls.button();
            this.aUp = new memdb.controls.button();
            this.aCancel = new memdb.controls.button();
            this.aOk = new memdb.controls.button();
            this.aPageDown = new memdb.controls.button();
            this.aPageUp = new memdb.controls.button();
            this.aGridPanel.SuspendLayout();
            this.aBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aGridPanel
            // 
            this.aGridPanel.Controls.Add(this.aFooter);
            this.aGridPanel.Controls.Add(this.aCaptionLabel);
            this.aGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aGridPanel.Location = new System.Drawing.Point(0, 73);
            this.aGridPanel.Name = "aGridPanel";
            this.aGridPanel.Size = new System.Drawing.Size(984, 388);
            this.aGridPanel.TabIndex = 0;
            // 
            // aFooter
            // 
            this.aFooter.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.aFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aFooter.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aFooter.Location = new System.Drawing.Point(0, 350);
            this.aFooter.Name = "aFooter";
            this.aFooter.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.aFooter.Size = new System.Drawing.Size(984, 38);
            this.aFooter.TabIndex = 1;
            this.aFooter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aFooter.Visible = false;
            this.aFooter.TextChanged += new System.EventHandler(this.aFooter_TextChanged);
            // 
            // aCaptionLabel
            // 
            this.aCaptionLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.aCaptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.aCaptionLabel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCaptionLabel.Location = new System.Drawing.Point(0, 0);
            this.aCaptionLabel.Name = "aCaptionLabel";
            this.aCaptionLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.aCaptionLabel.Size = new System.Drawing.Size(984, 38);
            this.aCaptionLabel.TabIndex = 0;
            this.aCaptionLabel.Text = "-";
            this.aCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // aBottomPanel
            // 
            this.aBottomPanel.Controls.Add(this.aPageDown);
            this.aBottomPanel.Controls.Add(this.aPageUp);
            this.aBottomPanel.Controls.Add(this.aDown);
            this.aBottomPanel.Controls.Add(this.aUp);
            this.aBottomPanel.Controls.Add(this.aCancel);
            this.aBottomPanel.Controls.Add(this.aOk);
            this.aBottomPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.aBottomPanel.Location = new System.Drawing.Point(0, 0);
            this.aBottomPanel.Name = "aBottomPanel";
            this.aBottomPanel.Size = new System.Drawing.Size(984, 73);
            this.aBottomPanel.TabIndex = 1;
            // 
            // aDown
            // 
            this.aDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aDown.BackgroundImage")));
            this.aDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aDown.Caption = "v";
            this.aDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aDown.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aDown.ImageIndex = 0;
            this.aDown.Key = null;
            this.aDown.Location = new System.Drawing.Point(104, 9);
            this.aDown.Name = "aDown";
            this.aDown.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aDown.Size = new System.Drawing.Size(77, 52);
            this.aDown.TabIndex = 3;
            this.aDown.Text = "v";
            this.aDown.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aDown.UseVisualStyleBackColor = false;
            this.aDown.WidthCount = 1;
            this.aDown.Click += new System.EventHandler(this.aDown_Click);
            // 
            // aUp
            // 
            this.aUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aUp.BackgroundImage")));
            this.aUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aUp.Caption = "^";
            this.aUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aUp.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aUp.ImageIndex = 0;
            this.aUp.Key = null;
            this.aUp.Location = new System.Drawing.Point(12, 9);
            this.aUp.Name = "aUp";
            this.aUp.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.aUp.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aUp.Size = new System.Drawing.Size(77, 52);
            this.aUp.TabIndex = 2;
            this.aUp.Text = "^";
            this.aUp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aUp.UseVisualStyleBackColor = false;
            this.aUp.WidthCount = 1;
            this.aUp.Click += new System.EventHandler(this.aUp_Click);
            // 
            // aCancel
            // 
            this.aCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.aCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aCancel.BackgroundImage")));
            this.aCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aCancel.Caption = "取消";
            this.aCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aCancel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aCancel.ImageIndex = 1;
            this.aCancel.Key = null;
            this.aCancel.Location = new System.Drawing.Point(871, 9);
            this.aCancel.Name = "aCancel";
            this.aCancel.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aCancel.Size = new System.Drawing.Size(101, 52);
            this.aCancel.TabIndex = 1;
            this.aCancel.Text = "取消";
            this.aCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aCancel.UseVisualStyleBackColor = false;
            this.aCancel.WidthCount = 1;
            this.aCancel.Click += new System.EventHandler(this.aCancel_Click);
            // 
            // aOk
            // 
            this.aOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.aOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aOk.BackgroundImage")));
            this.aOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aOk.Caption = "選擇";
            this.aOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aOk.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aOk.ImageIndex = 0;
            this.aOk.Key = null;
            this.aOk.Location = new System.Drawing.Point(750, 9);
            this.aOk.Name = "aOk";
            this.aOk.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aOk.Size = new System.Drawing.Size(101, 52);
            this.aOk.TabIndex = 0;
            this.aOk.Text = "選擇";
            this.aOk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aOk.UseVisualStyleBackColor = false;
            this.aOk.WidthCount = 1;
            this.aOk.Click += new System.EventHandler(this.aOk_Click);
            // 
            // aPageDown
            // 
            this.aPageDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aPageDown.BackgroundImage")));
            this.aPageDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aPageDown.Caption = "後10行";
            this.aPageDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aPageDown.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aPageDown.ImageIndex = 0;
            this.aPageDown.Key = null;
            this.aPageDown.Location = new System.Drawing.Point(290, 9);
            this.aPageDown.Name = "aPageDown";
            this.aPageDown.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aPageDown.Size = new System.Drawing.Size(77, 52);
            this.aPageDown.TabIndex = 5;
            this.aPageDown.Text = "後10行";
            this.aPageDown.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aPageDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aPageDown.UseVisualStyleBackColor = false;
            this.aPageDown.WidthCount = 1;
            this.aPageDown.Click += new System.EventHandler(this.aPageDown_Click);
            // 
            // aPageUp
            // 
            this.aPageUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aPageUp.BackgroundImage")));
            this.aPageUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aPageUp.Caption = "前10行";
            this.aPageUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aPageUp.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aPageUp.ImageIndex = 0;
            this.aPageUp.Key = null;
            this.aPageUp.Location = new System.Drawing.Point(198, 9);
            this.aPageUp.Name = "aPageUp";
            this.aPageUp.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.aPageUp.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aPageUp.Size = new System.Drawing.Size(77, 52);
            this.aPageUp.TabIndex = 4;
            this.aPageUp.Text = "前10行";
            this.aPageUp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aPageUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aPageUp.UseVisualStyleBackColor = false;
            this.aPageUp.WidthCount = 1;
            this.aPageUp.Click += new System.EventHandler(this.aPageUp_Click);
            // 
            // GridListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 461);
            this.Controls.Add(this.aGridPanel);
            this.Controls.Add(this.aBottomPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "GridListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "-";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.GridListForm_Shown);
            this.TextChanged += new System.EventHandler(this.GridListForm_TextChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridListForm_KeyDown);
            this.aGridPanel.ResumeLayout(false);
            this.aBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel aGridPanel;
        private System.Windows.Forms.Panel aBottomPanel;
        private memdb.controls.button aCancel;
        private memdb.controls.button aOk;
        private memdb.controls.button aDown;
        private memdb.controls.button aUp;
        private System.Windows.Forms.Label aCaptionLabel;
        private System.Windows.Forms.Label aFooter;
        private memdb.controls.button aPageDown;
        private memdb.controls.button aPageUp;
    }
}
