/*
 * Message dialog with an icon, a message label and buttons whose clicks set DialogResult. The
 * parameterless constructor leaves the Yes/Cancel pair visible with OK hidden. The typed
 * constructor picks the icon and, for Error and Information, switches to the single OK button
 * through ShowOkOnly. Setting Message grows the label and the form to fit the text, and the
 * bottom-anchored buttons follow the form's bottom edge.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using memdb.controls;
using DevExpress.XtraEditors;

namespace rental.General
{
    /// <summary>
    /// OkCancalForm
    /// </summary>
    public class OkCancalForm : Form
    {
        #region Private attributes
        private button aCancel;
        private button aYes;
        /// <summary>
        /// Hidden by the designer; ShowOkOnly shows it in place of the Yes/Cancel pair.
        /// </summary>
        private button aOk;
        private PictureBox aIcon;
        private LabelControl aMessage;
        #endregion

        #region Override methods
        /// <summary>
        /// 使用中的資源清除。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化元件
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OkCancalForm));
            this.aCancel = new memdb.controls.button();
            this.aYes = new memdb.controls.button();
            this.aOk = new memdb.controls.button();
            this.aIcon = new System.Windows.Forms.PictureBox();
            this.aMessage = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.aIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // aCancel
            // 
            this.aCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.aCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aCancel.BackgroundImage")));
            this.aCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aCancel.Caption = "取消";
            this.aCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aCancel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aCancel.ImageIndex = 1;
            this.aCancel.Key = null;
            this.aCancel.Location = new System.Drawing.Point(243, 302);
            this.aCancel.Margin = new System.Windows.Forms.Padding(5);
            this.aCancel.Name = "aCancel";
            this.aCancel.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aCancel.Size = new System.Drawing.Size(113, 35);
            this.aCancel.TabIndex = 4;
            this.aCancel.Text = "取消";
            this.aCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aCancel.UseVisualStyleBackColor = false;
            this.aCancel.WidthCount = 1;
            this.aCancel.Click += new System.EventHandler(this.aCancel_Click);
            // 
            // aYes
            // 
            this.aYes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.aYes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aYes.BackgroundImage")));
            this.aYes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aYes.Caption = "確定";
            this.aYes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aYes.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aYes.ImageIndex = 0;
            this.aYes.Key = null;
            this.aYes.Location = new System.Drawing.Point(120, 302);
            this.aYes.Margin = new System.Windows.Forms.Padding(5);
            this.aYes.Name = "aYes";
            this.aYes.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aYes.Size = new System.Drawing.Size(113, 35);
            this.aYes.TabIndex = 3;
            this.aYes.Text = "確定";
            this.aYes.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aYes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aYes.UseVisualStyleBackColor = false;
            this.aYes.WidthCount = 1;
            this.aYes.Click += new System.EventHandler(this.aYes_Click);
            // 
            // aOk
            // 
            this.aOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.aOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aOk.BackgroundImage")));
            this.aOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aOk.Caption = "確定";
            this.aOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aOk.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aOk.ImageIndex = 0;
            this.aOk.Key = null;
            this.aOk.Location = new System.Drawing.Point(182, 302);
            this.aOk.Margin = new System.Windows.Forms.Padding(5);
            this.aOk.Name = "aOk";
            this.aOk.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aOk.Size = new System.Drawing.Size(113, 35);
            this.aOk.TabIndex = 5;
            this.aOk.Text = "確定";
            this.aOk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aOk.UseVisualStyleBackColor = false;
            this.aOk.Visible = false;
            this.aOk.WidthCount = 1;
            this.aOk.Click += new System.EventHandler(this.aOk_Click);
            // 
            // aIcon
            // 
            this.aIcon.Location = new System.Drawing.Point(12, 23);
            this.aIcon.Name = "aIcon";
            this.aIcon.Size = new System.Drawing.Size(49, 44);
            this.aIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.aIcon.TabIndex = 7;
            this.aIcon.TabStop = false;
            // 
            // aMessage
            // 
            this.aMessage.AllowHtmlString = true;
            this.aMessage.Appearance.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.aMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.aMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.aMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.aMessage.Location = new System.Drawing.Point(61, 23);
            this.aMessage.Name = "aMessage";
            this.aMessage.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.aMessage.Size = new System.Drawing.Size(404, 255);
            this.aMessage.TabIndex = 8;
            this.aMessage.Text = "-";
            // 
            // OkCancalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 351);
            this.Controls.Add(this.aMessage);
            this.Controls.Add(this.aIcon);
            this.Controls.Add(this.aOk);
            this.Controls.Add(this.aCancel);
            this.Controls.Add(this.aYes);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OkCancalForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OkCancalForm";
            ((System.ComponentModel.ISupportInitialize)(this.aIcon)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public OkCancalForm()
        {
            InitializeComponent();
            // The title is the running product's name, not the designer text.
            Text = Common.GetCurrentFileInfo().ProductName;
        }

        public OkCancalForm(string pMessage, IxraFen.General.Message.MessageType pType)
        {
            InitializeComponent();
            Text = Common.GetCurrentFileInfo().ProductName;
            // Set before the buttons change, so the height adjustment applies to both layouts.
            Message = pMessage;
            
            // Error and Information show only OK. Question and any other type keep OK/Cancel, and
            // other types use the Information icon.
            switch (pType)
            {
                case IxraFen.General.Message.MessageType.Error:
                    aIcon.Image = SystemIcons.Error.ToBitmap();
                    ShowOkOnly();
                    break;
                case IxraFen.General.Message.MessageType.Information:
                    aIcon.Image = SystemIcons.Information.ToBitmap();
                    ShowOkOnly();
                    break;
                case IxraFen.General.Message.MessageType.Question:
                    aIcon.Image = SystemIcons.Question.ToBitmap();
                    break;
                default:
                    aIcon.Image = SystemIcons.Information.ToBitmap();
                    break;
            }
        }

        public string Message
        {
            get { return aMessage.Text; }
            set {
                aMessage.Text = value;
                // Measured after the new text is assigned, so the height reflects the new message.
                int _H = aMessage.PreferredSize.Height;
                // The label and form only ever grow. For example, label 255 and preferred 300 grow
                // both by 45, and the bottom-anchored buttons move down with the form.
                int _Margin = _H - aMessage.Height;
                
                // A message that already fits leaves both sizes unchanged, and so does one shorter
                // than a previous message.
                if (_Margin > 0) 
                {
                    aMessage.Height = _H;
                    Height += _Margin;
                }
            }  
        }

        /// <summary>
        /// Only switches visibility. The message height set earlier is kept, because all three
        /// buttons share the same bottom row.
        /// </summary>
        public void ShowOkOnly()
        {
            aOk.Visible = true;
            aYes.Visible = false;
            aCancel.Visible = false;
        }
        
        private void aOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void aCancel_Click(object sender, EventArgs e)
        {
            // This result is reachable only in the Yes/Cancel layout, because ShowOkOnly hides
            // this button.
            this.DialogResult = DialogResult.Cancel;
        }

        private void aYes_Click(object sender, EventArgs e)
        {
            // Returns the same result as aOk, so callers see OK from either layout.
            this.DialogResult = DialogResult.OK;
        }
    }
}
