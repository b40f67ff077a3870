namespace rental.Master {
	partial class ProductSelectionEdit {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.aProduct = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.aDetailsGroup = new System.Windows.Forms.GroupBox();
			this.aActualTotal = new System.Windows.Forms.Label();
			this.aAmount = new memdb.controls.numberinput();
			this.label1 = new System.Windows.Forms.Label();
			this.aRemark = new System.Windows.Forms.TextBox();
			this.aCaptionValueList = new rental.General.CaptionValueList();
			this.aDetailsGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// aProduct
			// 
			this.aProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.aProduct.FormattingEnabled = true;
			this.aProduct.Location = new System.Drawing.Point(119, 14);
			this.aProduct.Name = "aProduct";
			this.aProduct.Size = new System.Drawing.Size(272, 28);
			this.aProduct.TabIndex = 0;
			this.aProduct.SelectedIndexChanged += new System.EventHandler(this.aProduct_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 17);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(93, 20);
			this.label4.TabIndex = 61;
			this.label4.Text = "優惠及收費:";
			// 
			// aDetailsGroup
			// 
			this.aDetailsGroup.Controls.Add(this.aCaptionValueList);
			this.aDetailsGroup.Location = new System.Drawing.Point(24, 48);
			this.aDetailsGroup.Name = "aDetailsGroup";
			this.aDetailsGroup.Padding = new System.Windows.Forms.Padding(5);
			this.aDetailsGroup.Size = new System.Drawing.Size(367, 274);
			this.aDetailsGroup.TabIndex = 1;
			this.aDetailsGroup.TabStop = false;
			this.aDetailsGroup.Text = "詳情";
			// 
			// aActualTotal
			// 
			this.aActualTotal.AutoSize = true;
			this.aActualTotal.Location = new System.Drawing.Point(20, 334);
			this.aActualTotal.Name = "aActualTotal";
			this.aActualTotal.Size = new System.Drawing.Size(77, 20);
			this.aActualTotal.TabIndex = 63;
			this.aActualTotal.Text = "實際金額:";
			this.aActualTotal.Click += new System.EventHandler(this.aActualTotal_Click);
			// 
			// aAmount
			// 
			this.aAmount.Location = new System.Drawing.Point(103, 331);
			this.aAmount.Name = "aAmount";
			this.aAmount.ReadOnly = true;
			this.aAmount.Size = new System.Drawing.Size(119, 28);
			this.aAmount.TabIndex = 2;
			this.aAmount.Text = "0";
			this.aAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 368);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 20);
			this.label1.TabIndex = 64;
			this.label1.Text = "款項名稱:";
			// 
			// aRemark
			// 
			this.aRemark.Location = new System.Drawing.Point(103, 365);
			this.aRemark.Name = "aRemark";
			this.aRemark.Size = new System.Drawing.Size(278, 28);
			this.aRemark.TabIndex = 3;
			// 
			// aCaptionValueList
			// 
			this.aCaptionValueList.Font = new System.Drawing.Font("Microsoft JhengHei UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.aCaptionValueList.Location = new System.Drawing.Point(10, 31);
			this.aCaptionValueList.Margin = new System.Windows.Forms.Padding(5);
			this.aCaptionValueList.Name = "aCaptionValueList";
			this.aCaptionValueList.Size = new System.Drawing.Size(347, 233);
			this.aCaptionValueList.TabIndex = 0;
			// 
			// ProductSelectionEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.aRemark);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.aAmount);
			this.Controls.Add(this.aActualTotal);
			this.Controls.Add(this.aDetailsGroup);
			this.Controls.Add(this.aProduct);
			this.Controls.Add(this.label4);
			this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.Name = "ProductSelectionEdit";
			this.Size = new System.Drawing.Size(409, 417);
			this.aDetailsGroup.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ComboBox aProduct;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox aDetailsGroup;
		private System.Windows.Forms.Label aActualTotal;
		private memdb.controls.numberinput aAmount;
		private rental.General.CaptionValueList aCaptionValueList;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox aRemark;
	}
}
