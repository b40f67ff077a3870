/*
 * Hosts an ordered list of Drawing objects, paints them over an optional scaled background image,
 * and turns mouse input into cell-level events. Painting walks the list from first to last, and
 * hit testing walks it from last to first, so the drawing painted on top is the one that answers a
 * click. Mouse down and move test at the event's own location, while hover, click and double-click
 * read the current cursor position through GetCursorHitTest.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using static DraviNia.Canvas;
using DraviNia.Unit;

namespace DraviNia
{
    public partial class DisplayCanvas : UserControl
    {
        /// <summary>
        /// Order matters: later entries paint over earlier ones and win hit tests where drawings
        /// overlap.
        /// </summary>
        private List<Drawing> _DrawingCollection = new List<Drawing>();
        /// <summary>
        /// Event payload; both fields stay null when the point lies on no cell of any drawing.
        /// </summary>
        public class DrawingCellArgs : EventArgs
        {
            public Drawing Drawing = null;
            public Cell Cell = null;
            public DrawingCellArgs(Drawing pDrawing, Cell pCell)
            {
                this.Drawing = pDrawing;
                this.Cell = pCell;
            }
        }
        public Image CanvasBackgroundImage { get; set; }
        public float CanvasBackgroundImageScale { get; set; }
        /// <summary>
        /// Each event starts with an empty handler, so the mouse handlers can raise it without a
        /// null check even when nobody has subscribed.
        /// </summary>
        public event EventHandler<DrawingCellArgs> CellMouseMove = delegate(Object sender, DrawingCellArgs e) { };
        public event EventHandler<DrawingCellArgs> CellMouseDown = delegate(Object sender, DrawingCellArgs e) { };
        public event EventHandler<DrawingCellArgs> CellMouseClicked = delegate(Object sender, DrawingCellArgs e) { };
        public event EventHandler<DrawingCellArgs> CellMouseHover = delegate(Object sender, DrawingCellArgs e) { };
        public event EventHandler<DrawingCellArgs> CellMouseDoubleClicked = delegate(Object sender, DrawingCellArgs e) { };
        public DisplayCanvas()
        {
            this.InitializeComponent();

            // Double buffering with all painting done in WM_PAINT avoids flicker. ResizeRedraw
            // repaints the whole control after a size change.
            this.SetStyle(
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.Selectable, true);

            this.CanvasBackgroundImage = null;
            this.CanvasBackgroundImageScale = 1.0f;
        }
        /// <summary>
        /// Only stores the drawing and does not repaint, so the caller must invalidate the control
        /// for it to show.
        /// </summary>
        public void AddDrawing(Drawing pDrawing)
        {
            this._DrawingCollection.Add(pDrawing);
        }
        public void RemoveAllDrawing()
        {
            this._DrawingCollection.Clear();
        }
        /// <summary>
        /// Sizes the control to the furthest right and bottom edges of all drawings.
        /// Convert.ToInt32 rounds half to even, so an edge at 10.5 gives 10 and one at 11.5 gives
        /// 12. With no drawings the control becomes 0 by 0.
        /// </summary>
        public void AutoSizeCanvas()
        {
            int _Width = 0;
            int _Height = 0;

            this._DrawingCollection.ForEach(delegate(Drawing _Drawing)
            {
                _Width = Math.Max(_Width, Convert.ToInt32(_Drawing.CanvasArea.Right));
                _Height = Math.Max(_Height, Convert.ToInt32(_Drawing.CanvasArea.Bottom));
            });
            this.Width = _Width;
            this.Height = _Height;

        }
        /// <summary>
        /// Converts the screen cursor position to client coordinates, for events whose arguments
        /// carry no location.
        /// </summary>
        public DrawingCellArgs GetCursorHitTest()
        {
            return this.CellHitTest(this.PointToClient(Cursor.Position));
        }
        public DrawingCellArgs CellHitTest(Point pPoint)
        {
            DrawingCellArgs _CellHitTest = new DrawingCellArgs(null, null);
            Cell _Cell = null;

            var _List = from _Drawing
                   in this._DrawingCollection
                   select _Drawing;

            // Walks a reversed copy so the topmost drawing is tested first and the loop stops at
            // the first cell found.
            foreach (Drawing _Drawing in _List.ToArray().Reverse())
            {
                _Cell = _Drawing.GetCellInfoHitTest(pPoint, true);
                if (_Cell != null)
                {
                    _CellHitTest = new DrawingCellArgs(_Drawing, _Cell);
                    break;
                }
            }
            return _CellHitTest;
        }
        private void DisplayCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            this.CellMouseDown(this, this.CellHitTest(e.Location));
        }
        private void DisplayCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            this.CellMouseMove(this, this.CellHitTest(e.Location));
        }
        private void DisplayCanvas_MouseHover(object sender, EventArgs e)
        {
            this.CellMouseHover(this, this.GetCursorHitTest());
        }
        private void DisplayCanvas_MouseEnter(object sender, EventArgs e)
        {

        }
        private void DisplayCanvas_MouseLeave(object sender, EventArgs e)
        {

        }
        private void DisplayCanvas_MouseClick(object sender, MouseEventArgs e)
        {
            this.CellMouseClicked(this, this.GetCursorHitTest());
        }
        private void DisplayCanvas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.CellMouseDoubleClicked(this, this.GetCursorHitTest());
        }
        /// <summary>
        /// Skipped in the designer, where the drawings are not set up. The background is drawn
        /// first so every drawing lands on top of it.
        /// </summary>
        private void DisplayCanvas_Paint(object sender, PaintEventArgs e)
        {
            if (base.DesignMode)
            {
                return;
            }
            Graphics _TargetGraphic = e.Graphics;

            if (this.CanvasBackgroundImage != null)
            {
                // Draws the whole image at the top-left, scaled by CanvasBackgroundImageScale; a
                // 200 by 100 image at scale 1.5 fills 300 by 150.
                _TargetGraphic.DrawImage(
                            this.CanvasBackgroundImage,
                            new RectangleF(0, 0, this.CanvasBackgroundImage.Width * this.CanvasBackgroundImageScale, this.CanvasBackgroundImage.Height * this.CanvasBackgroundImageScale),
                            new RectangleF(0, 0, this.CanvasBackgroundImage.Width, this.CanvasBackgroundImage.Height),
                            GraphicsUnit.Pixel);
            }


            this._DrawingCollection.ForEach(delegate(Drawing _Unit)
            {
                // Each drawing paints into its own CanvasArea with a zero offset, its own
                // background image and padding.
                _Unit.DrawArea(_TargetGraphic, _Unit.CanvasArea, new PointF(), _Unit.CanvasBackgroundImage, _Unit.Padding, (CanvasLayer)null);
            });
        } // func DisplayCanvas_Paint
    } // class DisplayCanvas
}
