/*
 * Shows a modal dialog for picking a start and an end date, prefilled with the first and last day
 * of the current month from the database's system date. Callers read StartDate and EndDate after
 * the dialog returns, and both drop the time of day. The OK and Cancel buttons set DialogResult,
 * which closes the modal form with that result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace rental.Master
{
    public class DateRangeForm : Form
    {
        private DateTimePicker aStart;
        private DateTimePicker aEnd;
        private Label label10;
        private Label label1;
        private ImageList imageList1;
        private memdb.controls.button aCancel;
        private memdb.controls.button aOk;
        private System.ComponentModel.IContainer components = null;

        public DateRangeForm()
        {
            InitializeComponent();

            // The database's clock is used rather than the local PC's, so the default month
            // follows the server date.
            DateTime lDate = Common.DBController.GetSystemDateTime().Date;
            lDate = new DateTime(lDate.Year, lDate.Month, 1);
            // Adding one month to the 1st and stepping back one day gives the month's last day,
            // for example the 1st and the 30th for a 30-day month, and the 29th for a leap
            // February.
            DateTime falDate = lDate.AddMonths(1).AddDays(-1);
            aStart.Value = lDate;
            aEnd.Value = falDate;
        }

        private void DateRangeForm_Load(object sender, EventArgs e)
        {    
        }

        /// <summary>
        /// The getter returns Value.Date, so any time the picker holds is cut to midnight, and the
        /// setter stores the date part only.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return aStart.Value.Date;
            }
            set
            {
                aStart.Value = value.Date;
            }
        }

        public DateTime EndDate
        {
            get
            {
                return aEnd.Value.Date;
            }
            set
            {
                aEnd.Value = value.Date;
            }
        }
        
        private void aOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog hides it and makes ShowDialog
            // return this value.
            DialogResult = DialogResult.OK;
        }

        private void aCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 清理所有使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateRangeForm));
            this.aStart = new System.Windows.Forms.DateTimePicker();
            this.aEnd = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.aCancel = new memdb.controls.button();
            this.aOk = new memdb.controls.button();
            this.SuspendLayout();
            // 
            // aStart
            // 
            this.aStart.CustomFormat = "yyyy/MM/dd";
            this.aStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aStart.Location = new System.Drawing.Point(107, 25);
            this.aStart.Margin = new System.Windows.Forms.Padding(5);
            this.aStart.Name = "aStart";
            this.aStart.Size = new System.Drawing.Size(144, 28);
            this.aStart.TabIndex = 0;
            // 
            // aEnd
            // 
            this.aEnd.CustomFormat = "yyyy/MM/dd";
            this.aEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aEnd.Location = new System.Drawing.Point(283, 25);
            this.aEnd.Margin = new System.Windows.Forms.Padding(5);
            this.aEnd.Name = "aEnd";
            this.aEnd.Size = new System.Drawing.Size(144, 28);
            this.aEnd.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 29);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 20);
            this.label10.TabIndex = 25;
            this.label10.Text = "繳款日期:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(259, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 20);
            this.label1.TabIndex = 26;
            this.label1.Text = "-";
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
            this.aCancel.Caption = "取消";
            this.aCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.aCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aCancel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aCancel.ImageIndex = 1;
            this.aCancel.ImageList = this.imageList1;
            this.aCancel.Key = null;
            this.aCancel.Location = new System.Drawing.Point(328, 135);
            this.aCancel.Name = "aCancel";
            this.aCancel.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aCancel.Size = new System.Drawing.Size(125, 42);
            this.aCancel.TabIndex = 3;
            this.aCancel.Text = "取消";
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
            this.aOk.Caption = "選擇";
            this.aOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.aOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aOk.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aOk.ImageIndex = 0;
            this.aOk.ImageList = this.imageList1;
            this.aOk.Key = null;
            this.aOk.Location = new System.Drawing.Point(197, 135);
            this.aOk.Name = "aOk";
            this.aOk.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aOk.Size = new System.Drawing.Size(125, 42);
            this.aOk.TabIndex = 2;
            this.aOk.Text = "選擇";
            this.aOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aOk.UseVisualStyleBackColor = false;
            this.aOk.WidthCount = 1;
            this.aOk.Click += new System.EventHandler(this.aOk_Click);
            // 
            // DateRangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 194);
            this.Controls.Add(this.aCancel);
            this.Controls.Add(this.aOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.aEnd);
            this.Controls.Add(this.aStart);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DateRangeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "選擇日期";
            this.Load += new System.EventHandler(this.DateRangeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
