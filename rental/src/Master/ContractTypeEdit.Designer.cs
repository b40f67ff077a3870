namespace rental.Master
{
    partial class ContractTypeEdit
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
            this.aRemark = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.aName = new System.Windows.Forms.TextBox();
            this.aCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.aForeColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.aBackColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.aForeColorEnabled = new System.Windows.Forms.CheckBox();
            this.aBackColorEnabled = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.aForeColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aBackColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // aRemark
            // 
            this.aRemark.Location = new System.Drawing.Point(79, 129);
            this.aRemark.Multiline = true;
            this.aRemark.Name = "aRemark";
            this.aRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aRemark.Size = new System.Drawing.Size(415, 103);
            this.aRemark.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 67;
            this.label1.Text = "備註:";
            // 
            // aName
            // 
            this.aName.Location = new System.Drawing.Point(79, 14);
            this.aName.Name = "aName";
            this.aName.Size = new System.Drawing.Size(415, 28);
            this.aName.TabIndex = 0;
            // 
            // aCode
            // 
            this.aCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.aCode.Location = new System.Drawing.Point(360, 56);
            this.aCode.Name = "aCode";
            this.aCode.Size = new System.Drawing.Size(134, 28);
            this.aCode.TabIndex = 3;
            this.aCode.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 66;
            this.label3.Text = "名稱:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(309, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 20);
            this.label2.TabIndex = 65;
            this.label2.Text = "編號:";
            this.label2.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 20);
            this.label4.TabIndex = 66;
            this.label4.Text = "字顏色:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 20);
            this.label5.TabIndex = 66;
            this.label5.Text = "底顏色:";
            // 
            // aForeColor
            // 
            this.aForeColor.EditValue = System.Drawing.Color.Empty;
            this.aForeColor.Location = new System.Drawing.Point(100, 52);
            this.aForeColor.Name = "aForeColor";
            this.aForeColor.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.aForeColor.Properties.Appearance.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aForeColor.Properties.Appearance.Options.UseFont = true;
            this.aForeColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aForeColor.Size = new System.Drawing.Size(170, 26);
            this.aForeColor.TabIndex = 2;
            // 
            // aBackColor
            // 
            this.aBackColor.EditValue = System.Drawing.Color.Empty;
            this.aBackColor.Location = new System.Drawing.Point(100, 87);
            this.aBackColor.Name = "aBackColor";
            this.aBackColor.Properties.Appearance.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aBackColor.Properties.Appearance.Options.UseFont = true;
            this.aBackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aBackColor.Size = new System.Drawing.Size(170, 26);
            this.aBackColor.TabIndex = 5;
            // 
            // aForeColorEnabled
            // 
            this.aForeColorEnabled.AutoSize = true;
            this.aForeColorEnabled.Location = new System.Drawing.Point(79, 59);
            this.aForeColorEnabled.Name = "aForeColorEnabled";
            this.aForeColorEnabled.Size = new System.Drawing.Size(15, 14);
            this.aForeColorEnabled.TabIndex = 1;
            this.aForeColorEnabled.UseVisualStyleBackColor = true;
            this.aForeColorEnabled.CheckedChanged += new System.EventHandler(this.aForeColorEnabled_CheckedChanged);
            // 
            // aBackColorEnabled
            // 
            this.aBackColorEnabled.AutoSize = true;
            this.aBackColorEnabled.Location = new System.Drawing.Point(79, 94);
            this.aBackColorEnabled.Name = "aBackColorEnabled";
            this.aBackColorEnabled.Size = new System.Drawing.Size(15, 14);
            this.aBackColorEnabled.TabIndex = 4;
            this.aBackColorEnabled.UseVisualStyleBackColor = true;
            this.aBackColorEnabled.CheckedChanged += new System.EventHandler(this.aBackColorEnabled_CheckedChanged);
            // 
            // ContractTypeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aBackColorEnabled);
            this.Controls.Add(this.aForeColorEnabled);
            this.Controls.Add(this.aBackColor);
            this.Controls.Add(this.aForeColor);
            this.Controls.Add(this.aRemark);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aName);
            this.Controls.Add(this.aCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "ContractTypeEdit";
            this.Size = new System.Drawing.Size(518, 256);
            ((System.ComponentModel.ISupportInitialize)(this.aForeColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aBackColor.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox aRemark;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox aName;
        private System.Windows.Forms.TextBox aCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.ColorPickEdit aForeColor;
        private DevExpress.XtraEditors.ColorPickEdit aBackColor;
        private System.Windows.Forms.CheckBox aForeColorEnabled;
        private System.Windows.Forms.CheckBox aBackColorEnabled;
    }
}
