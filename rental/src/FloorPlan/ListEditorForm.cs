/*
 * Dialog that edits a comma-separated string as one item per line in a multiline text box, closing
 * with OK or Cancel.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace rental.FloorPlan {
	public class ListEditorForm : Form {
		private System.Windows.Forms.TextBox aValue;
		private System.Windows.Forms.Button aCancel;
		private System.Windows.Forms.Button aOk;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components = null;

		public ListEditorForm() {
			InitializeComponent();
		}

		public string Value {
			// Lines are rejoined with commas, so "a,b" shown as lines "a" and "b" reads back as
			// "a,b".
			get { return string.Join(",", aValue.Lines); }
			// An empty string becomes a single empty line.
			set { aValue.Lines = value.Split(",".ToCharArray()); }
		}

		private void aCancel_Click(object sender, EventArgs e) {
			// Setting DialogResult closes the form when it is shown modally.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void aOk_Click(object sender, EventArgs e) {
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.aValue = new System.Windows.Forms.TextBox();
			this.aCancel = new System.Windows.Forms.Button();
			this.aOk = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// aValue
			// 
			this.aValue.Location = new System.Drawing.Point(19, 50);
			this.aValue.Margin = new System.Windows.Forms.Padding(6);
			this.aValue.Multiline = true;
			this.aValue.Name = "aValue";
			this.aValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.aValue.Size = new System.Drawing.Size(302, 351);
			this.aValue.TabIndex = 0;
			// 
			// aCancel
			// 
			this.aCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.aCancel.Location = new System.Drawing.Point(211, 413);
			this.aCancel.Margin = new System.Windows.Forms.Padding(6);
			this.aCancel.Name = "aCancel";
			this.aCancel.Size = new System.Drawing.Size(110, 31);
			this.aCancel.TabIndex = 2;
			this.aCancel.Text = "取消";
			this.aCancel.UseVisualStyleBackColor = true;
			this.aCancel.Click += new System.EventHandler(this.aCancel_Click);
			// 
			// aOk
			// 
			this.aOk.Location = new System.Drawing.Point(89, 413);
			this.aOk.Margin = new System.Windows.Forms.Padding(6);
			this.aOk.Name = "aOk";
			this.aOk.Size = new System.Drawing.Size(110, 31);
			this.aOk.TabIndex = 1;
			this.aOk.Text = "儲存";
			this.aOk.UseVisualStyleBackColor = true;
			this.aOk.Click += new System.EventHandler(this.aOk_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 20);
			this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 24);
			this.label1.TabIndex = 2;
			this.label1.Text = "欄位";
			// 
			// ListEditorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.aCancel;
			this.ClientSize = new System.Drawing.Size(346, 459);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.aOk);
			this.Controls.Add(this.aCancel);
			this.Controls.Add(this.aValue);
			this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(6);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ListEditorForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "欄位";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
