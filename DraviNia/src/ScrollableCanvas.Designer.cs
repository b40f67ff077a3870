using System.Drawing;
using static DraviNia.Canvas;
using DraviNia.Unit;

namespace DraviNia
{
    partial class ScrollableCanvas
    {
        private System.ComponentModel.IContainer components = null;
        public DisplayCanvas MainCanvas;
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
			this.MainCanvas = new DisplayCanvas();
			this.SuspendLayout();
			// 
			// MainCanvas
			// 
			this.MainCanvas.Font = new System.Drawing.Font("Verdana", 10F);
			this.MainCanvas.Location = new System.Drawing.Point(0, 0);
			this.MainCanvas.Margin = new System.Windows.Forms.Padding(4);
			this.MainCanvas.Name = "MainCanvas";
			this.MainCanvas.Size = new System.Drawing.Size(233, 204);
			this.MainCanvas.TabIndex = 0;
			// 
			// ScrollableCanvas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(50, 50);
			this.Controls.Add(this.MainCanvas);
			this.DoubleBuffered = true;
			this.Name = "ScrollableCanvas";
			this.Size = new System.Drawing.Size(310, 268);
			this.ResumeLayout(false);
		}
    }
}
