using System;
using System.Drawing;
using System.Windows.Forms;
using DraviNia.Unit;

namespace DraviNia
{
    partial class DisplayCanvas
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
            this.SuspendLayout();
            // 
            // DisplayCanvas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "DisplayCanvas";
            this.Size = new System.Drawing.Size(419, 408);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DisplayCanvas_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DisplayCanvas_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DisplayCanvas_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DisplayCanvas_MouseDown);
            this.MouseEnter += new System.EventHandler(this.DisplayCanvas_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.DisplayCanvas_MouseLeave);
            this.MouseHover += new System.EventHandler(this.DisplayCanvas_MouseHover);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DisplayCanvas_MouseMove);
            this.ResumeLayout(false);
        } // func InitializeComponent()
    } // class DisplayCanvas
}
