namespace memdb.controls
{
    partial class menuform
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(menuform));
            this.aTitle = new System.Windows.Forms.Label();
            this.aButtonPanel = new System.Windows.Forms.Panel();
            this.aWhiteImageCollection = new System.Windows.Forms.ImageList(this.components);
            this.aRedImageCollection = new System.Windows.Forms.ImageList(this.components);
            this.aPath = new System.Windows.Forms.Label();
            this.aMainImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // aTitle
            // 
            this.aTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.aTitle.Font = new System.Drawing.Font("Microsoft JhengHei UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aTitle.Location = new System.Drawing.Point(0, 0);
            this.aTitle.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.aTitle.Name = "aTitle";
            this.aTitle.Size = new System.Drawing.Size(675, 45);
            this.aTitle.TabIndex = 1;
            this.aTitle.Text = "示範有限公司";
            this.aTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // aButtonPanel
            // 
            this.aButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aButtonPanel.Location = new System.Drawing.Point(0, 45);
            this.aButtonPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aButtonPanel.Name = "aButtonPanel";
            this.aButtonPanel.Size = new System.Drawing.Size(675, 326);
            this.aButtonPanel.TabIndex = 2;
            // 
            // aWhiteImageCollection
            // 
            this.aWhiteImageCollection.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("aWhiteImageCollection.ImageStream")));
            this.aWhiteImageCollection.TransparentColor = System.Drawing.Color.White;
            this.aWhiteImageCollection.Images.SetKeyName(0, "cancel");
            this.aWhiteImageCollection.Images.SetKeyName(1, "cycle");
            this.aWhiteImageCollection.Images.SetKeyName(2, "help");
            this.aWhiteImageCollection.Images.SetKeyName(3, "tool");
            this.aWhiteImageCollection.Images.SetKeyName(4, "light");
            // 
            // aRedImageCollection
            // 
            this.aRedImageCollection.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("aRedImageCollection.ImageStream")));
            this.aRedImageCollection.TransparentColor = System.Drawing.Color.Red;
            this.aRedImageCollection.Images.SetKeyName(0, "design");
            this.aRedImageCollection.Images.SetKeyName(1, "master");
            this.aRedImageCollection.Images.SetKeyName(2, "card");
            this.aRedImageCollection.Images.SetKeyName(3, "money");
            this.aRedImageCollection.Images.SetKeyName(4, "setup");
            this.aRedImageCollection.Images.SetKeyName(5, "key");
            this.aRedImageCollection.Images.SetKeyName(6, "save");
            this.aRedImageCollection.Images.SetKeyName(7, "edit");
            this.aRedImageCollection.Images.SetKeyName(8, "print");
            this.aRedImageCollection.Images.SetKeyName(9, "delete");
            this.aRedImageCollection.Images.SetKeyName(10, "add");
            this.aRedImageCollection.Images.SetKeyName(11, "lock");
            // 
            // aPath
            // 
            this.aPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.aPath.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aPath.Location = new System.Drawing.Point(469, 19);
            this.aPath.Name = "aPath";
            this.aPath.Size = new System.Drawing.Size(203, 26);
            this.aPath.TabIndex = 3;
            this.aPath.Text = "-";
            this.aPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aPath.Visible = false;
            // 
            // aMainImageList
            // 
            this.aMainImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.aMainImageList.ImageSize = new System.Drawing.Size(64, 64);
            this.aMainImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // menuform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 371);
            this.Controls.Add(this.aPath);
            this.Controls.Add(this.aButtonPanel);
            this.Controls.Add(this.aTitle);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "menuform";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "menuform";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuform_KeyDown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label aTitle;
        private System.Windows.Forms.Panel aButtonPanel;
        private System.Windows.Forms.ImageList aWhiteImageCollection;
        private System.Windows.Forms.ImageList aRedImageCollection;
        private System.Windows.Forms.Label aPath;
        public System.Windows.Forms.ImageList aMainImageList;
    }
}
