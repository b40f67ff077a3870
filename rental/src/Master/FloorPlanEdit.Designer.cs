namespace rental.Master
{
    partial class FloorPlanEdit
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

        #region Component Designer generated code

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.aName = new System.Windows.Forms.TextBox();
            this.aCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.aExtraTab = new System.Windows.Forms.TabControl();
            this.aFullAddressTabPage = new System.Windows.Forms.TabPage();
            this.aFullAddress = new System.Windows.Forms.TextBox();
            this.aFullAddressEngTabPage = new System.Windows.Forms.TabPage();
            this.aFullAddressEng = new System.Windows.Forms.TextBox();
            this.aRemarkTabPage = new System.Windows.Forms.TabPage();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.aBlock = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.aFloor = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.aArea = new System.Windows.Forms.ComboBox();
            this.aMainTab = new System.Windows.Forms.TabControl();
            this.aFloorPlanTabPage = new System.Windows.Forms.TabPage();
            this.aImage = new DevExpress.XtraEditors.PictureEdit();
            this.aCanvas = new rental.FloorPlan.FlatCanvas();
            this.aOwner = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.aExtraTab.SuspendLayout();
            this.aFullAddressTabPage.SuspendLayout();
            this.aFullAddressEngTabPage.SuspendLayout();
            this.aRemarkTabPage.SuspendLayout();
            this.aMainTab.SuspendLayout();
            this.aFloorPlanTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aImage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // aName
            // 
            this.aName.Location = new System.Drawing.Point(67, 61);
            this.aName.Name = "aName";
            this.aName.Size = new System.Drawing.Size(308, 28);
            this.aName.TabIndex = 1;
            // 
            // aCode
            // 
            this.aCode.Location = new System.Drawing.Point(67, 21);
            this.aCode.Name = "aCode";
            this.aCode.Size = new System.Drawing.Size(134, 28);
            this.aCode.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 14;
            this.label3.Text = "名稱:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 20);
            this.label2.TabIndex = 13;
            this.label2.Text = "編號:";
            // 
            // aExtraTab
            // 
            this.aExtraTab.Controls.Add(this.aFullAddressTabPage);
            this.aExtraTab.Controls.Add(this.aFullAddressEngTabPage);
            this.aExtraTab.Controls.Add(this.aRemarkTabPage);
            this.aExtraTab.Location = new System.Drawing.Point(393, 11);
            this.aExtraTab.Name = "aExtraTab";
            this.aExtraTab.SelectedIndex = 0;
            this.aExtraTab.Size = new System.Drawing.Size(385, 217);
            this.aExtraTab.TabIndex = 6;
            // 
            // aFullAddressTabPage
            // 
            this.aFullAddressTabPage.Controls.Add(this.aFullAddress);
            this.aFullAddressTabPage.Location = new System.Drawing.Point(4, 29);
            this.aFullAddressTabPage.Name = "aFullAddressTabPage";
            this.aFullAddressTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.aFullAddressTabPage.Size = new System.Drawing.Size(377, 184);
            this.aFullAddressTabPage.TabIndex = 1;
            this.aFullAddressTabPage.Text = "完整地址 (中文)";
            this.aFullAddressTabPage.UseVisualStyleBackColor = true;
            // 
            // aFullAddress
            // 
            this.aFullAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aFullAddress.Location = new System.Drawing.Point(3, 3);
            this.aFullAddress.Multiline = true;
            this.aFullAddress.Name = "aFullAddress";
            this.aFullAddress.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aFullAddress.Size = new System.Drawing.Size(371, 178);
            this.aFullAddress.TabIndex = 3;
            // 
            // aFullAddressEngTabPage
            // 
            this.aFullAddressEngTabPage.Controls.Add(this.aFullAddressEng);
            this.aFullAddressEngTabPage.Location = new System.Drawing.Point(4, 29);
            this.aFullAddressEngTabPage.Name = "aFullAddressEngTabPage";
            this.aFullAddressEngTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.aFullAddressEngTabPage.Size = new System.Drawing.Size(377, 174);
            this.aFullAddressEngTabPage.TabIndex = 2;
            this.aFullAddressEngTabPage.Text = "完整地址 (英文)";
            this.aFullAddressEngTabPage.UseVisualStyleBackColor = true;
            // 
            // aFullAddressEng
            // 
            this.aFullAddressEng.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aFullAddressEng.Location = new System.Drawing.Point(3, 3);
            this.aFullAddressEng.Multiline = true;
            this.aFullAddressEng.Name = "aFullAddressEng";
            this.aFullAddressEng.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aFullAddressEng.Size = new System.Drawing.Size(371, 168);
            this.aFullAddressEng.TabIndex = 4;
            // 
            // aRemarkTabPage
            // 
            this.aRemarkTabPage.Controls.Add(this.aRemark);
            this.aRemarkTabPage.Location = new System.Drawing.Point(4, 29);
            this.aRemarkTabPage.Name = "aRemarkTabPage";
            this.aRemarkTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.aRemarkTabPage.Size = new System.Drawing.Size(377, 174);
            this.aRemarkTabPage.TabIndex = 0;
            this.aRemarkTabPage.Text = "備註";
            this.aRemarkTabPage.UseVisualStyleBackColor = true;
            // 
            // aRemark
            // 
            this.aRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aRemark.Location = new System.Drawing.Point(3, 3);
            this.aRemark.Multiline = true;
            this.aRemark.Name = "aRemark";
            this.aRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aRemark.Size = new System.Drawing.Size(371, 168);
            this.aRemark.TabIndex = 2;
            // 
            // aBlock
            // 
            this.aBlock.Location = new System.Drawing.Point(228, 144);
            this.aBlock.Name = "aBlock";
            this.aBlock.Size = new System.Drawing.Size(104, 28);
            this.aBlock.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(177, 148);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 28;
            this.label1.Text = "單位:";
            // 
            // aFloor
            // 
            this.aFloor.Location = new System.Drawing.Point(67, 144);
            this.aFloor.Name = "aFloor";
            this.aFloor.Size = new System.Drawing.Size(104, 28);
            this.aFloor.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 20);
            this.label4.TabIndex = 30;
            this.label4.Text = "樓層:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 20);
            this.label5.TabIndex = 32;
            this.label5.Text = "大廈:";
            // 
            // aArea
            // 
            this.aArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aArea.FormattingEnabled = true;
            this.aArea.Location = new System.Drawing.Point(67, 104);
            this.aArea.Name = "aArea";
            this.aArea.Size = new System.Drawing.Size(308, 28);
            this.aArea.TabIndex = 2;
            // 
            // aMainTab
            // 
            this.aMainTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.aMainTab.Controls.Add(this.aFloorPlanTabPage);
            this.aMainTab.Location = new System.Drawing.Point(18, 234);
            this.aMainTab.Name = "aMainTab";
            this.aMainTab.SelectedIndex = 0;
            this.aMainTab.Size = new System.Drawing.Size(761, 270);
            this.aMainTab.TabIndex = 5;
            // 
            // aFloorPlanTabPage
            // 
            this.aFloorPlanTabPage.Controls.Add(this.aImage);
            this.aFloorPlanTabPage.Location = new System.Drawing.Point(4, 29);
            this.aFloorPlanTabPage.Name = "aFloorPlanTabPage";
            this.aFloorPlanTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.aFloorPlanTabPage.Size = new System.Drawing.Size(753, 237);
            this.aFloorPlanTabPage.TabIndex = 1;
            this.aFloorPlanTabPage.Text = "平面圖";
            this.aFloorPlanTabPage.UseVisualStyleBackColor = true;
            // 
            // aImage
            // 
            this.aImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aImage.Location = new System.Drawing.Point(3, 3);
            this.aImage.Name = "aImage";
            this.aImage.Properties.AllowFocused = false;
            this.aImage.Properties.NullText = "未有設計圖";
            this.aImage.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.aImage.Properties.ReadOnly = true;
            this.aImage.Properties.ShowMenu = false;
            this.aImage.Properties.ShowScrollBars = true;
            this.aImage.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            this.aImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.aImage.Size = new System.Drawing.Size(747, 231);
            this.aImage.TabIndex = 0;
            // 
            // aCanvas
            // 
            this.aCanvas.ControlMovingMode = false;
            this.aCanvas.Cursor = System.Windows.Forms.Cursors.Default;
            this.aCanvas.DefaultCursor = System.Windows.Forms.Cursors.Default;
            this.aCanvas.DrawVisibleOnly = false;
            this.aCanvas.Font = new System.Drawing.Font("Verdana", 10F);
            this.aCanvas.Location = new System.Drawing.Point(325, 4);
            this.aCanvas.MainHeaderBackColor = System.Drawing.Color.LightGray;
            this.aCanvas.MainHeaderForeColor = System.Drawing.Color.White;
            this.aCanvas.Margin = new System.Windows.Forms.Padding(4);
            this.aCanvas.Name = "aCanvas";
            this.aCanvas.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.aCanvas.SelectionCornerColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.aCanvas.ShowUnitStatus = true;
            this.aCanvas.Size = new System.Drawing.Size(50, 45);
            this.aCanvas.TabIndex = 0;
            this.aCanvas.Visible = false;
            // 
            // aOwner
            // 
            this.aOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aOwner.FormattingEnabled = true;
            this.aOwner.IntegralHeight = false;
            this.aOwner.Location = new System.Drawing.Point(67, 187);
            this.aOwner.MaxDropDownItems = 20;
            this.aOwner.Name = "aOwner";
            this.aOwner.Size = new System.Drawing.Size(308, 28);
            this.aOwner.TabIndex = 33;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(16, 190);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(45, 20);
            this.label36.TabIndex = 34;
            this.label36.Text = "業主:";
            // 
            // FloorPlanEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aOwner);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.aCanvas);
            this.Controls.Add(this.aMainTab);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.aArea);
            this.Controls.Add(this.aFloor);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.aBlock);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aExtraTab);
            this.Controls.Add(this.aName);
            this.Controls.Add(this.aCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FloorPlanEdit";
            this.Size = new System.Drawing.Size(796, 521);
            this.aExtraTab.ResumeLayout(false);
            this.aFullAddressTabPage.ResumeLayout(false);
            this.aFullAddressTabPage.PerformLayout();
            this.aFullAddressEngTabPage.ResumeLayout(false);
            this.aFullAddressEngTabPage.PerformLayout();
            this.aRemarkTabPage.ResumeLayout(false);
            this.aRemarkTabPage.PerformLayout();
            this.aMainTab.ResumeLayout(false);
            this.aFloorPlanTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aImage.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox aName;
        private System.Windows.Forms.TextBox aCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl aExtraTab;
        private System.Windows.Forms.TabPage aRemarkTabPage;
        private System.Windows.Forms.TextBox aRemark;
        private System.Windows.Forms.TabPage aFullAddressTabPage;
        private System.Windows.Forms.TextBox aFullAddress;
        private System.Windows.Forms.TextBox aBlock;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox aFloor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox aArea;
        private System.Windows.Forms.TabControl aMainTab;
        private System.Windows.Forms.TabPage aFloorPlanTabPage;
        private rental.FloorPlan.FlatCanvas aCanvas;
        private DevExpress.XtraEditors.PictureEdit aImage;
        private System.Windows.Forms.ComboBox aOwner;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TabPage aFullAddressEngTabPage;
        private System.Windows.Forms.TextBox aFullAddressEng;
    }
}
