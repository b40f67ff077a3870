namespace rental.Master
{
    partial class CustomerFeatureEdit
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
            this.label1 = new System.Windows.Forms.Label();
            this.aName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.aGroup = new rental.Master.ListingCommand();
            this.label3 = new System.Windows.Forms.Label();
            this.aIndex = new memdb.controls.numberinput();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "名稱:";
            // 
            // aName
            // 
            this.aName.Location = new System.Drawing.Point(81, 16);
            this.aName.MaxLength = 255;
            this.aName.Name = "aName";
            this.aName.Size = new System.Drawing.Size(300, 28);
            this.aName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 20);
            this.label2.TabIndex = 11;
            this.label2.Text = "組別:";
            // 
            // aGroup
            // 
            this.aGroup.Caption = "";
            this.aGroup.CheckSql = "";
            this.aGroup.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aGroup.Location = new System.Drawing.Point(76, 54);
            this.aGroup.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.aGroup.Name = "aGroup";
            this.aGroup.SelectedValue = null;
            this.aGroup.ShowAmount = false;
            this.aGroup.Size = new System.Drawing.Size(305, 41);
            this.aGroup.TabIndex = 1;
            this.aGroup.Type = ListingType.FeatureGroup;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "排序:";
            // 
            // aIndex
            // 
            this.aIndex.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.aIndex.Location = new System.Drawing.Point(81, 106);
            this.aIndex.Name = "aIndex";
            this.aIndex.Size = new System.Drawing.Size(90, 28);
            this.aIndex.TabIndex = 2;
            this.aIndex.Text = "0";
            this.aIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CustomerFeatureEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aIndex);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.aGroup);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.aName);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "CustomerFeatureEdit";
            this.Size = new System.Drawing.Size(420, 160);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox aName;
        private System.Windows.Forms.Label label2;
        private ListingCommand aGroup;
        private System.Windows.Forms.Label label3;
        private memdb.controls.numberinput aIndex;
    }
}
