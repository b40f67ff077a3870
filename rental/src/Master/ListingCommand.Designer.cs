namespace rental.Master
{
    partial class ListingCommand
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
            this.aList = new System.Windows.Forms.ComboBox();
            this.aAdd = new System.Windows.Forms.Button();
            this.aEdit = new System.Windows.Forms.Button();
            this.aDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // aList
            // 
            this.aList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aList.FormattingEnabled = true;
            this.aList.Location = new System.Drawing.Point(0, 0);
            this.aList.Name = "aList";
            this.aList.Size = new System.Drawing.Size(155, 28);
            this.aList.TabIndex = 0;
            // 
            // aAdd
            // 
            this.aAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.aAdd.Location = new System.Drawing.Point(155, 0);
            this.aAdd.Name = "aAdd";
            this.aAdd.Size = new System.Drawing.Size(50, 41);
            this.aAdd.TabIndex = 1;
            this.aAdd.TabStop = false;
            this.aAdd.Text = "新增";
            this.aAdd.UseVisualStyleBackColor = true;
            this.aAdd.Click += new System.EventHandler(this.aAdd_Click);
            // 
            // aEdit
            // 
            this.aEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.aEdit.Location = new System.Drawing.Point(205, 0);
            this.aEdit.Name = "aEdit";
            this.aEdit.Size = new System.Drawing.Size(50, 41);
            this.aEdit.TabIndex = 2;
            this.aEdit.TabStop = false;
            this.aEdit.Text = "修改";
            this.aEdit.UseVisualStyleBackColor = true;
            this.aEdit.Click += new System.EventHandler(this.aEdit_Click);
            // 
            // aDelete
            // 
            this.aDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.aDelete.Location = new System.Drawing.Point(255, 0);
            this.aDelete.Name = "aDelete";
            this.aDelete.Size = new System.Drawing.Size(50, 41);
            this.aDelete.TabIndex = 3;
            this.aDelete.TabStop = false;
            this.aDelete.Text = "刪除";
            this.aDelete.UseVisualStyleBackColor = true;
            this.aDelete.Click += new System.EventHandler(this.aDelete_Click);
            // 
            // ListingCommand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aList);
            this.Controls.Add(this.aAdd);
            this.Controls.Add(this.aEdit);
            this.Controls.Add(this.aDelete);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "ListingCommand";
            this.Size = new System.Drawing.Size(305, 41);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox aList;
        private System.Windows.Forms.Button aAdd;
        private System.Windows.Forms.Button aEdit;
        private System.Windows.Forms.Button aDelete;
    }
}
