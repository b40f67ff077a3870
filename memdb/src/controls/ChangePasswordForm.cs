using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace memdb.controls
{
    /// <summary>
    /// Dialog that collects the old, new and confirmation passwords; the caller reads them back
    /// through the three properties after an OK result.
    /// </summary>
    public class ChangePasswordForm : Form
    {
        /// <summary>
        /// Callers replace this check to keep the dialog open; the default accepts any input.
        /// </summary>
        public Func< Boolean > IsValid = ( ) => 
        {
            return true;
        };

        private button aCancel;
        private Label label1;
        private button aOk;
        private Label label2;
        private Label label3;
        private TextBox aOldPassword;
        private TextBox aNewPassword;
        private TextBox aConfirmPassword;

        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ChangePasswordForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so it overrides the BottomCenter alignment the
            // designer sets on both buttons.
            aOk.TextAlign     = ContentAlignment.MiddleCenter;
            aCancel.TextAlign = ContentAlignment.MiddleCenter;
        }

        public String OldPassword
        {
            get
            {
                return aOldPassword.Text;
            }
        }

        public String NewPassword
        {
            get
            {
                return aNewPassword.Text;
            }
        }

        public String ConfirmPassword
        {
            get
            {
                return aConfirmPassword.Text;
            }
        }

        private void aOk_Click( object sender, EventArgs e )
        {
            // aOk has no DialogResult of its own, so when the check fails the dialog stays open
            // with the entered text kept.
            if( IsValid() )
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void aCancel_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 此為設計工具支援所須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordForm));
            this.aCancel = new memdb.controls.button();
            this.label1 = new System.Windows.Forms.Label();
            this.aOk = new memdb.controls.button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.aOldPassword = new System.Windows.Forms.TextBox();
            this.aNewPassword = new System.Windows.Forms.TextBox();
            this.aConfirmPassword = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // aCancel
            // 
            this.aCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aCancel.BackgroundImage")));
            this.aCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aCancel.Caption = "取消";
            this.aCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.aCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aCancel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aCancel.Key = null;
            this.aCancel.Location = new System.Drawing.Point(247, 169);
            this.aCancel.Name = "aCancel";
            this.aCancel.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aCancel.Size = new System.Drawing.Size(108, 40);
            this.aCancel.TabIndex = 4;
            this.aCancel.Text = "取消";
            this.aCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aCancel.UseVisualStyleBackColor = false;
            this.aCancel.WidthCount = 1;
            this.aCancel.Click += new System.EventHandler(this.aCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "舊密碼:";
            // 
            // aOk
            // 
            this.aOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aOk.BackgroundImage")));
            this.aOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aOk.Caption = "確定";
            this.aOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aOk.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aOk.Key = null;
            this.aOk.Location = new System.Drawing.Point(133, 169);
            this.aOk.Name = "aOk";
            this.aOk.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aOk.Size = new System.Drawing.Size(108, 40);
            this.aOk.TabIndex = 3;
            this.aOk.Text = "確定";
            this.aOk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aOk.UseVisualStyleBackColor = false;
            this.aOk.WidthCount = 1;
            this.aOk.Click += new System.EventHandler(this.aOk_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "新密碼:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "確定密碼:";
            // 
            // aOldPassword
            // 
            this.aOldPassword.Location = new System.Drawing.Point(124, 20);
            this.aOldPassword.Name = "aOldPassword";
            this.aOldPassword.PasswordChar = '*';
            this.aOldPassword.Size = new System.Drawing.Size(168, 28);
            this.aOldPassword.TabIndex = 0;
            // 
            // aNewPassword
            // 
            this.aNewPassword.Location = new System.Drawing.Point(124, 59);
            this.aNewPassword.Name = "aNewPassword";
            this.aNewPassword.PasswordChar = '*';
            this.aNewPassword.Size = new System.Drawing.Size(168, 28);
            this.aNewPassword.TabIndex = 1;
            // 
            // aConfirmPassword
            // 
            this.aConfirmPassword.Location = new System.Drawing.Point(124, 101);
            this.aConfirmPassword.Name = "aConfirmPassword";
            this.aConfirmPassword.PasswordChar = '*';
            this.aConfirmPassword.Size = new System.Drawing.Size(168, 28);
            this.aConfirmPassword.TabIndex = 2;
            // 
            // ChangePasswordForm
            // 
            this.AcceptButton = this.aOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.aCancel;
            this.ClientSize = new System.Drawing.Size(369, 221);
            this.Controls.Add(this.aConfirmPassword);
            this.Controls.Add(this.aNewPassword);
            this.Controls.Add(this.aOldPassword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aOk);
            this.Controls.Add(this.aCancel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更改密碼";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
