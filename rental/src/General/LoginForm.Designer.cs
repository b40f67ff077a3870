namespace rental.General {
    partial class LoginForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.aPassword = new System.Windows.Forms.TextBox();
            this.aLogin = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.aCancel = new memdb.controls.button();
            this.aOk = new memdb.controls.button();
            this.aMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // aPassword
            // 
            this.aPassword.Location = new System.Drawing.Point(116, 74);
            this.aPassword.Name = "aPassword";
            this.aPassword.PasswordChar = '*';
            this.aPassword.Size = new System.Drawing.Size(211, 28);
            this.aPassword.TabIndex = 1;
            // 
            // aLogin
            // 
            this.aLogin.Location = new System.Drawing.Point(116, 28);
            this.aLogin.Name = "aLogin";
            this.aLogin.Size = new System.Drawing.Size(134, 28);
            this.aLogin.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(65, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 21;
            this.label3.Text = "密碼:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 20);
            this.label2.TabIndex = 20;
            this.label2.Text = "登入名稱:";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "ok");
            this.imageList1.Images.SetKeyName(1, "cancel");
            // 
            // aCancel
            // 
            this.aCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aCancel.BackgroundImage")));
            this.aCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aCancel.Caption = "關閉 ESC";
            this.aCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aCancel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aCancel.ImageIndex = 1;
            this.aCancel.ImageList = this.imageList1;
            this.aCancel.Location = new System.Drawing.Point(276, 181);
            this.aCancel.Name = "aCancel";
            this.aCancel.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aCancel.Size = new System.Drawing.Size(124, 42);
            this.aCancel.TabIndex = 3;
            this.aCancel.Text = "關閉 ESC";
            this.aCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aCancel.UseVisualStyleBackColor = false;
            this.aCancel.WidthCount = 1;
            this.aCancel.Click += new System.EventHandler(this.aCancel_Click);
            // 
            // aOk
            // 
            this.aOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aOk.BackgroundImage")));
            this.aOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aOk.Caption = "登入";
            this.aOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aOk.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aOk.ImageIndex = 0;
            this.aOk.ImageList = this.imageList1;
            this.aOk.Location = new System.Drawing.Point(131, 181);
            this.aOk.Name = "aOk";
            this.aOk.ShortcutKey = System.Windows.Forms.Keys.F4;
            this.aOk.Size = new System.Drawing.Size(124, 42);
            this.aOk.TabIndex = 2;
            this.aOk.Text = "登入 F4";
            this.aOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aOk.UseVisualStyleBackColor = false;
            this.aOk.WidthCount = 1;
            this.aOk.Click += new System.EventHandler(this.aOk_Click);
            // 
            // aMessage
            // 
            this.aMessage.AutoSize = true;
            this.aMessage.ForeColor = System.Drawing.Color.Red;
            this.aMessage.Location = new System.Drawing.Point(33, 137);
            this.aMessage.Name = "aMessage";
            this.aMessage.Size = new System.Drawing.Size(0, 20);
            this.aMessage.TabIndex = 22;
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 243);
            this.Controls.Add(this.aMessage);
            this.Controls.Add(this.aCancel);
            this.Controls.Add(this.aOk);
            this.Controls.Add(this.aPassword);
            this.Controls.Add(this.aLogin);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登入";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LoginForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox aPassword;
        private System.Windows.Forms.TextBox aLogin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imageList1;
        private memdb.controls.button aCancel;
        private memdb.controls.button aOk;
        private System.Windows.Forms.Label aMessage;
    }
}
