namespace rental.Master
{
    partial class ProductSelection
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
            this.aInfo = new System.Windows.Forms.Label();
            this.aProductList = new System.Windows.Forms.ListBox();
            this.aInputPanel = new System.Windows.Forms.Panel();
            this.aPrice = new rental.General.SelectionNumber();
            this.aQtyCaption = new System.Windows.Forms.Label();
            this.aQty = new memdb.controls.numberinput();
            this.aQtyMinus = new System.Windows.Forms.Button();
            this.aQtyAdd = new System.Windows.Forms.Button();
            this.aRemarkCaption = new System.Windows.Forms.Label();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.aInputPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aInfo
            // 
            this.aInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.aInfo.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.aInfo.Location = new System.Drawing.Point(0, 0);
            this.aInfo.Name = "aInfo";
            this.aInfo.Size = new System.Drawing.Size(700, 36);
            this.aInfo.TabIndex = 0;
            this.aInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // aProductList
            // 
            this.aProductList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aProductList.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.aProductList.IntegralHeight = false;
            this.aProductList.ItemHeight = 27;
            this.aProductList.Location = new System.Drawing.Point(0, 36);
            this.aProductList.Name = "aProductList";
            this.aProductList.Size = new System.Drawing.Size(318, 484);
            this.aProductList.TabIndex = 1;
            this.aProductList.SelectedIndexChanged += new System.EventHandler(this.aProductList_SelectedIndexChanged);
            // 
            // aInputPanel
            // 
            this.aInputPanel.Controls.Add(this.aPrice);
            this.aInputPanel.Controls.Add(this.aQtyCaption);
            this.aInputPanel.Controls.Add(this.aQty);
            this.aInputPanel.Controls.Add(this.aQtyMinus);
            this.aInputPanel.Controls.Add(this.aQtyAdd);
            this.aInputPanel.Controls.Add(this.aRemarkCaption);
            this.aInputPanel.Controls.Add(this.aRemark);
            this.aInputPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.aInputPanel.Location = new System.Drawing.Point(318, 36);
            this.aInputPanel.Name = "aInputPanel";
            this.aInputPanel.Size = new System.Drawing.Size(382, 484);
            this.aInputPanel.TabIndex = 2;
            // 
            // aPrice
            // 
            this.aPrice.Caption = "金額";
            this.aPrice.CaptionVisible = true;
            this.aPrice.Decimal = 0;
            this.aPrice.EnterCaption = "確定";
            this.aPrice.EnterVisible = true;
            this.aPrice.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aPrice.Location = new System.Drawing.Point(5, 0);
            this.aPrice.Margin = new System.Windows.Forms.Padding(5);
            this.aPrice.MaxLength = 10;
            this.aPrice.NagVisible = true;
            this.aPrice.Name = "aPrice";
            this.aPrice.NoCaption = false;
            this.aPrice.NumberAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.aPrice.Size = new System.Drawing.Size(372, 385);
            this.aPrice.TabIndex = 0;
            this.aPrice.UseFirstClear = true;
            this.aPrice.ValueState = true;
            this.aPrice.EnterPress += new System.EventHandler(this.aPrice_EnterPress);
            // 
            // aQtyCaption
            // 
            this.aQtyCaption.AutoSize = true;
            this.aQtyCaption.Location = new System.Drawing.Point(8, 398);
            this.aQtyCaption.Name = "aQtyCaption";
            this.aQtyCaption.Size = new System.Drawing.Size(45, 20);
            this.aQtyCaption.TabIndex = 1;
            this.aQtyCaption.Text = "數量:";
            // 
            // aQty
            // 
            this.aQty.AllowDecimal = false;
            this.aQty.Location = new System.Drawing.Point(66, 395);
            this.aQty.Name = "aQty";
            this.aQty.Size = new System.Drawing.Size(100, 28);
            this.aQty.TabIndex = 2;
            this.aQty.Text = "1";
            // 
            // aQtyMinus
            // 
            this.aQtyMinus.Location = new System.Drawing.Point(172, 391);
            this.aQtyMinus.Name = "aQtyMinus";
            this.aQtyMinus.Size = new System.Drawing.Size(50, 36);
            this.aQtyMinus.TabIndex = 3;
            this.aQtyMinus.TabStop = false;
            this.aQtyMinus.Text = "-";
            this.aQtyMinus.UseVisualStyleBackColor = true;
            this.aQtyMinus.Click += new System.EventHandler(this.aQtyMinus_Click);
            // 
            // aQtyAdd
            // 
            this.aQtyAdd.Location = new System.Drawing.Point(228, 391);
            this.aQtyAdd.Name = "aQtyAdd";
            this.aQtyAdd.Size = new System.Drawing.Size(50, 36);
            this.aQtyAdd.TabIndex = 4;
            this.aQtyAdd.TabStop = false;
            this.aQtyAdd.Text = "+";
            this.aQtyAdd.UseVisualStyleBackColor = true;
            this.aQtyAdd.Click += new System.EventHandler(this.aQtyAdd_Click);
            // 
            // aRemarkCaption
            // 
            this.aRemarkCaption.AutoSize = true;
            this.aRemarkCaption.Location = new System.Drawing.Point(8, 441);
            this.aRemarkCaption.Name = "aRemarkCaption";
            this.aRemarkCaption.Size = new System.Drawing.Size(45, 20);
            this.aRemarkCaption.TabIndex = 5;
            this.aRemarkCaption.Text = "備註:";
            // 
            // aRemark
            // 
            this.aRemark.Location = new System.Drawing.Point(66, 438);
            this.aRemark.Name = "aRemark";
            this.aRemark.Size = new System.Drawing.Size(306, 28);
            this.aRemark.TabIndex = 6;
            // 
            // ProductSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aProductList);
            this.Controls.Add(this.aInputPanel);
            this.Controls.Add(this.aInfo);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "ProductSelection";
            this.Size = new System.Drawing.Size(700, 520);
            this.aInputPanel.ResumeLayout(false);
            this.aInputPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label aInfo;
        private System.Windows.Forms.ListBox aProductList;
        private System.Windows.Forms.Panel aInputPanel;
        private rental.General.SelectionNumber aPrice;
        private System.Windows.Forms.Label aQtyCaption;
        private memdb.controls.numberinput aQty;
        private System.Windows.Forms.Button aQtyMinus;
        private System.Windows.Forms.Button aQtyAdd;
        private System.Windows.Forms.Label aRemarkCaption;
        private System.Windows.Forms.TextBox aRemark;
    }
}
