namespace rental.Master {
	partial class UserEdit {
		/// <summary> 
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 清除任何使用中的資源。
		/// </summary>
		/// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserEdit));
            this.aName = new System.Windows.Forms.TextBox();
            this.aLogin = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.aPassword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.aPasswordOther = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.aUnSelectAll = new memdb.controls.button();
            this.aSelectAll = new memdb.controls.button();
            this.aUserSecurity = new rental.Master.UserSecurity();
            this.aPasswordOtherPanel = new System.Windows.Forms.Panel();
            this.aPasswordOtherPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aName
            // 
            this.aName.Location = new System.Drawing.Point(104, 70);
            this.aName.Name = "aName";
            this.aName.Size = new System.Drawing.Size(242, 28);
            this.aName.TabIndex = 1;
            // 
            // aLogin
            // 
            this.aLogin.Location = new System.Drawing.Point(104, 24);
            this.aLogin.Name = "aLogin";
            this.aLogin.Size = new System.Drawing.Size(134, 28);
            this.aLogin.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 20);
            this.label3.TabIndex = 17;
            this.label3.Text = "顯示名稱:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 20);
            this.label2.TabIndex = 16;
            this.label2.Text = "登入名稱:";
            // 
            // aPassword
            // 
            this.aPassword.Location = new System.Drawing.Point(104, 119);
            this.aPassword.Name = "aPassword";
            this.aPassword.PasswordChar = '*';
            this.aPassword.Size = new System.Drawing.Size(242, 28);
            this.aPassword.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(53, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 19;
            this.label1.Text = "密碼:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label4.Location = new System.Drawing.Point(104, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 17);
            this.label4.TabIndex = 20;
            this.label4.Text = "*留白表示不更改密碼";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label5.Location = new System.Drawing.Point(90, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(131, 17);
            this.label5.TabIndex = 49;
            this.label5.Text = "*留白表示不更改密碼";
            // 
            // aPasswordOther
            // 
            this.aPasswordOther.Location = new System.Drawing.Point(90, 3);
            this.aPasswordOther.Name = "aPasswordOther";
            this.aPasswordOther.PasswordChar = '*';
            this.aPasswordOther.Size = new System.Drawing.Size(242, 28);
            this.aPasswordOther.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 20);
            this.label6.TabIndex = 48;
            this.label6.Text = "受權密碼:";
            // 
            // aUnSelectAll
            // 
            this.aUnSelectAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aUnSelectAll.BackgroundImage")));
            this.aUnSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aUnSelectAll.Caption = "全不選";
            this.aUnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aUnSelectAll.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aUnSelectAll.Key = null;
            this.aUnSelectAll.Location = new System.Drawing.Point(289, 408);
            this.aUnSelectAll.Name = "aUnSelectAll";
            this.aUnSelectAll.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aUnSelectAll.Size = new System.Drawing.Size(72, 30);
            this.aUnSelectAll.TabIndex = 6;
            this.aUnSelectAll.TabStop = false;
            this.aUnSelectAll.Text = "全不選";
            this.aUnSelectAll.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aUnSelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aUnSelectAll.UseVisualStyleBackColor = false;
            this.aUnSelectAll.WidthCount = 1;
            this.aUnSelectAll.Click += new System.EventHandler(this.aUnSelectAll_Click);
            // 
            // aSelectAll
            // 
            this.aSelectAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aSelectAll.BackgroundImage")));
            this.aSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aSelectAll.Caption = "全選";
            this.aSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aSelectAll.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aSelectAll.Key = null;
            this.aSelectAll.Location = new System.Drawing.Point(289, 372);
            this.aSelectAll.Name = "aSelectAll";
            this.aSelectAll.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aSelectAll.Size = new System.Drawing.Size(72, 30);
            this.aSelectAll.TabIndex = 5;
            this.aSelectAll.TabStop = false;
            this.aSelectAll.Text = "全選";
            this.aSelectAll.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aSelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aSelectAll.UseVisualStyleBackColor = false;
            this.aSelectAll.WidthCount = 1;
            this.aSelectAll.Click += new System.EventHandler(this.aSelectAll_Click);
            // 
            // aUserSecurity
            // 
            this.aUserSecurity.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aUserSecurity.Location = new System.Drawing.Point(368, 4);
            this.aUserSecurity.Margin = new System.Windows.Forms.Padding(4);
            this.aUserSecurity.Name = "aUserSecurity";
            this.aUserSecurity.Size = new System.Drawing.Size(236, 434);
            this.aUserSecurity.TabIndex = 4;
            // 
            // aPasswordOtherPanel
            // 
            this.aPasswordOtherPanel.Controls.Add(this.aPasswordOther);
            this.aPasswordOtherPanel.Controls.Add(this.label5);
            this.aPasswordOtherPanel.Controls.Add(this.label6);
            this.aPasswordOtherPanel.Location = new System.Drawing.Point(13, 184);
            this.aPasswordOtherPanel.Name = "aPasswordOtherPanel";
            this.aPasswordOtherPanel.Size = new System.Drawing.Size(338, 69);
            this.aPasswordOtherPanel.TabIndex = 3;
            this.aPasswordOtherPanel.Visible = false;
            // 
            // UserEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aPasswordOtherPanel);
            this.Controls.Add(this.aUnSelectAll);
            this.Controls.Add(this.aSelectAll);
            this.Controls.Add(this.aUserSecurity);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.aPassword);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aName);
            this.Controls.Add(this.aLogin);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UserEdit";
            this.Size = new System.Drawing.Size(610, 442);
            this.aPasswordOtherPanel.ResumeLayout(false);
            this.aPasswordOtherPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox aName;
		private System.Windows.Forms.TextBox aLogin;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox aPassword;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
        private UserSecurity aUserSecurity;
        private memdb.controls.button aUnSelectAll;
        private memdb.controls.button aSelectAll;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox aPasswordOther;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel aPasswordOtherPanel;
	}
}
