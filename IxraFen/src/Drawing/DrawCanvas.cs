/*
 * Provides a zoomable design surface that holds an ordered list of DrawItem objects and a separate
 * list of the selected ones, where list order is z-order and later items lie on top. Each paint
 * centres a board in the control and draws every item both on screen and into an off-screen board
 * bitmap. Mouse down picks the gesture (resize handle, keep multi-selection, click select or
 * rubber band), mouse move applies it as increments from _DownPoint, and mouse up finishes group
 * resizing and clears the gesture flags. Item geometry is read and written inside each item's
 * Scale(CanvasScale) scope, so it is compared with mouse positions in scaled control coordinates.
 * Shift+wheel zooms by resizing the control itself, and the other wheel gestures scroll it within
 * its parent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;

namespace IxraFen.Drawing
{
    public partial class DrawCanvas : UserControl
    {
        /// <summary>
        /// Read by CreateUnitFromSelectedArea to choose how a dragged rectangle is measured: Single
        /// raises it to UnitMinSize, and Grid divides it by GridColumnRowCount.
        /// </summary>
        public enum CreateType
        {
            Single,
            Grid
        }

        /// <summary>
        /// Names a selection handle from GenerateNodes, an edge for ResizeNode or a nudge for
        /// MoveNode. None means no handle was hit, and Center is accepted by every switch but
        /// changes nothing.
        /// </summary>
        public enum Direction
        {
            None,
            Left,
            Right,
            Top,
            Bottom,
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight,
            Center
        }

        /// <summary>
        /// The active tool. Selection uses the default cursor and makes a rubber-band drag select
        /// items. Every other value looks up its cursor in CursorCollection and makes a rubber-band
        /// drag end in CreateUnitFromSelectedArea.
        /// </summary>
        public enum SelectionType
        {
            Selection,
            Rectangle,
            Oval,
            Triangle,
            Grid,
            Line
        }

        /// <summary>
        /// Design enables editing and is the only mode that draws the board shadow, fill and
        /// outline. Click only hit-tests and raises ItemSelected. Readonly ignores presses.
        /// SelectOnly has no branch of its own, so the mouse handlers treat it like Design.
        /// </summary>
        public enum Mode
        {
            Design,
            Click,
            Readonly,
            SelectOnly
        }

        /// <summary>
        /// Payload of ItemSelected in Click mode: the item under the press and the original mouse
        /// arguments, so handlers can read the button and the location.
        /// </summary>
        public class ItemSelectedArgs : EventArgs
        {
            public DrawItem Item = null;
            public MouseEventArgs Args = null;

            public ItemSelectedArgs(DrawItem pItem, MouseEventArgs e)
            {
                Item = pItem;
                Args = e;
            }
        }

        /// <summary>
        /// Describes the board: its unscaled size, the color around the items on screen, the
        /// ShowBoardOnly flag and a dots-per-inch figure used only for unit conversion.
        /// </summary>
        public class BackgroundInfo
        {
            /// <summary>
            /// Unscaled board size; paint multiplies it by CanvasScale and centres the result in
            /// the control.
            /// </summary>
            public SizeF BoardSize = new SizeF(500f, 400f);
            public GraphicsUnit Unit = GraphicsUnit.Pixel;
            /// <summary>
            /// Empty (or Transparent) makes DrawBoardImage show the checkerboard brush on screen;
            /// any other color fills the board solid.
            /// </summary>
            public Color BackColor = Color.Empty;
            public bool ShowBackgroundOnly = false;
            public float Resolution = 72f;

            /// <summary>
            /// Field-by-field copy. Every field is a value type, so the copy can be changed without
            /// touching the original.
            /// </summary>
            public BackgroundInfo Clone()
            {
                BackgroundInfo _Clone = new BackgroundInfo();
                _Clone.BoardSize = BoardSize;
                _Clone.Unit = Unit;
                _Clone.BackColor = BackColor;
                _Clone.ShowBackgroundOnly = ShowBackgroundOnly;
                _Clone.Resolution = Resolution;
                return _Clone;
            }

            /// <summary>
            /// Treats BoardSize as pixels and converts it with Resolution in dots per inch. Only
            /// Inch and Millimeter change it; every other unit returns BoardSize as is. Example:
            /// 500x400 at 72 dpi gives about 6.94x5.56 inches, or 25.4*500/72 ≈ 176.4 by 141.1
            /// millimetres.
            /// </summary>
            public SizeF GetConvertedBoardSize()
            {
                SizeF _Size = BoardSize;
                switch (Unit)
                {
                    case GraphicsUnit.Display:
                        break;
                    case GraphicsUnit.Document:
                        break;
                    case GraphicsUnit.Inch:
                        _Size.Width = _Size.Width / Resolution;
                        _Size.Height = _Size.Height / Resolution;
                        break;
                    case GraphicsUnit.Millimeter:
                        _Size.Width = 25.4f * _Size.Width / Resolution;
                        _Size.Height = 25.4f * _Size.Height / Resolution;
                        break;
                    case GraphicsUnit.Pixel:
                        break;
                    case GraphicsUnit.Point:
                        break;
                    case GraphicsUnit.World:
                        break;
                }
                return _Size;
            }
        }

        /// <summary>
        /// Used for the board outline and for the dark squares of the checker brush. The brush
        /// takes the color when it is built, so RefreshBoardBrush has to run again after this
        /// changes.
        /// </summary>
        public Color BoardLineColor { get; set; }

        public Mode CanvasMode { get; set; }

        /// <summary>
        /// Reset to empty at the start of every paint and then grown to the largest Area width and
        /// the largest Area height among the items drawn, so it is only meaningful once a paint has
        /// finished, for example inside PaintFinished.
        /// </summary>
        public SizeF MaxCanvasSize { get; set; }

        /// <summary>
        /// While true, InvalidateOptimized does nothing. Setting it back to false issues one
        /// repaint, so batched changes appear together.
        /// </summary>
        public bool StopInvalidate
        {
            get { return _StopInvalidate; }
            set { _StopInvalidate = value; if (!_StopInvalidate) InvalidateOptimized(); }
        }

        /// <summary>
        /// Turns the mouse into a tool for panning the whole control inside its parent. Setting it
        /// either way drops any drag in progress and resets the cursor (SizeAll while on).
        /// </summary>
        public bool ControlMovingMode
        {
            get { return _ControlMovingMode; }
            set { _ControlMovingMode = value; ControlMovingMouseDown = false; ControlMovingLocation = Point.Empty; Cursor = GetDefaultCursor(); }
        }

        /// <summary>
        /// While panning, set by MouseDown and cleared by MouseUp; ControlMovingLocation holds the
        /// press point in control coordinates and serves as the drag anchor in MouseMove.
        /// </summary>
        public bool ControlMovingMouseDown { get; set; }
        public Point ControlMovingLocation { get; set; }

        /// <summary>
        /// All items in z-order: index 0 is painted first and is found last by hit tests.
        /// </summary>
        List<DrawItem> _UnitMasterCollection = new List<DrawItem>();
        /// <summary>
        /// Selected items, in the order they were selected. Paint copies membership here into each
        /// item's Selected flag.
        /// </summary>
        List<DrawItem> _SelectedUnitMasterCollection = new List<DrawItem>();
        /// <summary>
        /// Bounding box of the selection in scaled control coordinates, padded by _SelectGapSize;
        /// Empty means nothing is selected. Only RefreshSelectedArea rebuilds it, so it goes stale
        /// until that runs.
        /// </summary>
        RectangleF _SelectedArea = (RectangleF)Rectangle.Empty;
        /// <summary>
        /// True from a design-mode press until release; MouseMove only drags or resizes while it is
        /// set.
        /// </summary>
        bool _MouseDown = false;
        /// <summary>
        /// Set when the press landed on a selection handle; _SizingDirection records which handle.
        /// </summary>
        bool _Sizing = false;
        Direction _SizingDirection = Direction.None;
        /// <summary>
        /// Last processed pointer position. MouseMove shifts items by the delta from it and then
        /// advances it, so each move applies only the increment.
        /// </summary>
        PointF _DownPoint = (PointF)Point.Empty;
        /// <summary>
        /// Normalized rubber-band rectangle, rebuilt on every move and emptied whenever no rubber
        /// band is being drawn.
        /// </summary>
        RectangleF _DownPointRect = (RectangleF)Rectangle.Empty;
        /// <summary>
        /// True when a press left the selection empty, so the drag that follows draws a rubber
        /// band.
        /// </summary>
        bool _DownSelecting = false;
        /// <summary>
        /// Pixels of padding on each side of the selection box; ChangeNodeSize accounts for it when
        /// it turns a handle position into per-item targets.
        /// </summary>
        int _SelectGapSize = 2;
        /// <summary>
        /// Smallest width and height that a resize, a group layout or a measured rubber band may
        /// reach.
        /// </summary>
        Size _UnitMinSize = new Size(10, 10);
        BackgroundInfo _Background = new BackgroundInfo();
        SelectionType _CursorSelection = SelectionType.Selection;
        Dictionary<SelectionType, Cursor> _CursorCollection = new Dictionary<SelectionType, Cursor>();
        CreateType _UnitCreateType = CreateType.Single;
        ColumnRowCount _GridColumnRowCount = new ColumnRowCount();
        /// <summary>
        /// Advanced once per Grid-mode rubber band in CreateUnitFromSelectedArea.
        /// </summary>
        int _GroupIndex = 1;
        /// <summary>
        /// Zoom factor, 1.0 being 100%; the wheel keeps it within (0, 4].
        /// </summary>
        float _Scale = 1.0f;
        /// <summary>
        /// Set by a drag-move so that MouseUp raises ItemLocationChanged once per gesture instead
        /// of once per mouse move.
        /// </summary>
        bool _ItemMoved = false;
        bool _StopInvalidate = false;
        bool _ControlMovingMode = false;
        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised without a null check.
        /// </summary>
        public event EventHandler UnitSelected = delegate { };
        public event EventHandler UnitCountChanged = delegate { };
        public event EventHandler PaintFinished = delegate { };
        public event EventHandler ItemSizeChanged = delegate { };
        public event EventHandler ItemLocationChanged = delegate { };
        public event EventHandler<ItemSelectedArgs> ItemSelected = delegate { };
        public event EventHandler ScaleChanged = delegate { };

        /// <summary>
        /// Grid size for CreateType.Grid, 5 by 5 by default.
        /// </summary>
        public class ColumnRowCount
        {
            public int RowCount = 5;
            public int ColumnCount = 5;
        }

        /// <summary>
        /// Double buffering with AllPaintingInWmPaint and UserPaint avoids flicker on full redraws.
        /// ResizeRedraw repaints after ScaleCanvas changes Size, and Selectable lets the Focus call
        /// in MouseDown succeed.
        /// </summary>
        public DrawCanvas()
        {
            InitializeComponent();

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);

            BoardLineColor = Color.LightGray;
            CanvasMode = Mode.Design;
            MaxCanvasSize = SizeF.Empty;

            // Must run after BoardLineColor is assigned, because the brush takes that color when
            // it is built; 16 gives 16-pixel checker squares.
            RefreshBoardBrush(16);

            // The wheel is subscribed here in code, alongside the handlers the designer wires.
            MouseWheel += new MouseEventHandler(OnDrawCanvasMouseWheel);
        }

        /// <summary>
        /// Override point used only by GetHitTest: returning false hides an item from Click-mode
        /// presses and from the hand cursor. Design-mode selection tests items directly and ignores
        /// this filter.
        /// </summary>
        public virtual bool FilterHitTest(DrawItem pItem)
        {
            return true;
        }

        /// <summary>
        /// Shift alone zooms, Ctrl alone scrolls horizontally and anything else scrolls vertically.
        /// Scrolling moves the control by half the wheel delta (120 becomes 60 pixels) before
        /// CheckCanvasLocation clamps the position.
        /// </summary>
        private void OnDrawCanvasMouseWheel(object sender, MouseEventArgs e)
        {
            var _NewY = Location.Y;
            var _NewX = Location.X;
            //Scale
            if (Control.ModifierKeys == Keys.Shift)
            {
                var _NewScale = CanvasScale;
                if (e.Delta > 0) _NewScale = CanvasScale + 0.1f;
                else _NewScale = CanvasScale - 0.1f;
                // Rounding to one decimal keeps repeated 0.1 steps from drifting (0.30000001
                // becomes 0.3).
                _NewScale = (float)Math.Round(_NewScale, 1);
                // Only scales in (0, 4.0] are applied; at 0.1, one step down gives 0.0, which is
                // rejected, and at 4.0 one step up is rejected too.
                if (_NewScale > 0.0f && _NewScale <= 4.0f)
                {
                    // Every item refreshes its static image before ScaleCanvas sets the new scale,
                    // which triggers the repaint.
                    RefreshAllStaticImage();
                    ScaleCanvas(_NewScale);
                    ScaleChanged(this, new EventArgs());
                }
            }
            else
            {
                if (Control.ModifierKeys == Keys.Control)
                    _NewX = Location.X + e.Delta / 2;
                else
                    _NewY = Location.Y + e.Delta / 2;

                var _NewLocation = new Point(_NewX, _NewY);
                Location = CheckCanvasLocation(_NewLocation);

            }

        }

        /// <summary>
        /// Tool cursors supplied by the host; GetDefaultCursor uses the default arrow for any tool
        /// that has no entry here.
        /// </summary>
        public Dictionary<SelectionType, Cursor> CursorCollection
        {
            get { return _CursorCollection; }
        }

        /// <summary>
        /// Returns the live master list, not a copy. Items added through it skip AddUnit's
        /// centring, and items removed through it stay in the selection list.
        /// </summary>
        public List<DrawItem> DrawItems
        {
            get
            {
                return _UnitMasterCollection;
            }
        }

        /// <summary>
        /// The live selection list; GetSelectedUnit returns a copy instead.
        /// </summary>
        public List<DrawItem> SelectedDrawItems
        {
            get
            {
                return _SelectedUnitMasterCollection;
            }
        }

        public CreateType UnitCreateType
        {
            get { return _UnitCreateType; }
            set { _UnitCreateType = value; }
        }

        /// <summary>
        /// Setting the tool does not change the cursor at once; the next mouse move applies it
        /// through GetDefaultCursor.
        /// </summary>
        public SelectionType CursorSelection
        {
            get { return _CursorSelection; }
            set { _CursorSelection = value; }
        }

        public Size UnitMinSize
        {
            get { return _UnitMinSize; }
            set { _UnitMinSize = value; }
        }

        public ColumnRowCount GridColumnRowCount
        {
            get { return _GridColumnRowCount; }
            set { _GridColumnRowCount = value; }
        }

        /// <summary>
        /// Integer view of Background.BoardSize. The getter truncates through SizeF.ToSize (500.7
        /// becomes 500), and paint uses this truncated size.
        /// </summary>
        public Size BoardSize
        {
            get
            {
                return Background.BoardSize.ToSize();
            }
            set
            {
                Background.BoardSize = value;
            }
        }

        /// <summary>
        /// When false, the board bitmap keeps the transparent pixels of a new Bitmap, so
        /// GetBoardImage holds only the item pixels.
        /// </summary>
        bool _BoardImageDrawBackground = true;
        public bool BoardImageDrawBackground
        {
            get { return _BoardImageDrawBackground; }
            set { _BoardImageDrawBackground = value; }
        }

        /// <summary>
        /// Empty fills the board bitmap with the checker brush (or with white when there is no
        /// brush); any other color fills it solid.
        /// </summary>
        Color _BoardImageBackColor = Color.Empty;
        public Color BoardImageBackColor
        {
            get { return _BoardImageBackColor; }
            set { _BoardImageBackColor = value; }
        }

        /// <summary>
        /// Replacing the object does not repaint; the next invalidation shows the change.
        /// </summary>
        public BackgroundInfo Background
        {
            get { return _Background; }
            set { _Background = value; }
        }

        /// <summary>
        /// Setting it recomputes the selection box, which depends on the scaled item areas, and
        /// repaints. It does not resize the control; ScaleCanvas does that.
        /// </summary>
        public float CanvasScale
        {
            get
            {
                return _Scale;
            }
            set
            {
                _Scale = value;
                RefreshSelectedArea();
                InvalidateOptimized();
            }
        }

        /// <summary>
        /// Stored in Background; each change triggers a repaint.
        /// </summary>
        public bool ShowBoardOnly
        {
            get
            {
                return Background.ShowBackgroundOnly;
            }
            set
            {
                Background.ShowBackgroundOnly = value;
                InvalidateOptimized();
            }
        }

        /// <summary>
        /// Asks every item, selected or not, to refresh its static image.
        /// </summary>
        public void RefreshAllStaticImage()
        {
            _UnitMasterCollection.ForEach(_Unit =>
            {
                _Unit.RefreshStaticImage();
            });
        }

        /// <summary>
        /// Sets the zoom, then sizes the control to 1.2 times the screen that shows it plus a
        /// 200-pixel margin, all multiplied by the scale. Example: a 1920x1080 screen at scale 1.5
        /// gives (2304+200)*1.5 = 3756 by (1296+200)*1.5 = 2244 pixels.
        /// </summary>
        public void ScaleCanvas(float pScale, bool pCenter = false)
        {
            CanvasScale = pScale;
            Rectangle _ScreenBound = Screen.FromControl(this).Bounds;
            Size _OldSize = Size;
            int _Gap = 200;
            //计算最大画布
            Size = new Size(Convert.ToInt32((_ScreenBound.Width * 1.2 + _Gap) * pScale),
                Convert.ToInt32((_ScreenBound.Height * 1.2 + _Gap) * pScale));
            // With pCenter the control is centred in its parent, which must exist. Otherwise it
            // shifts by half the change in size, so the point under its centre stays put: growing
            // from 3000 to 3756 wide moves X left by 378.
            Point _NewLocation = Location;
            if (pCenter)
            {//置中
                _NewLocation = new Point((Parent.Width - Width) / 2, (Parent.Height - Height) / 2);
            }
            else
            {
                //计算置中
                _NewLocation.X += (_OldSize.Width - Size.Width) / 2;
                _NewLocation.Y += (_OldSize.Height - Size.Height) / 2;
            }
            // Clamping comes last, so CheckCanvasLocation checks the new Size against the parent.
            Location = CheckCanvasLocation(_NewLocation);
        }

        /// <summary>
        /// Fills a temporary bitmap with pColor and draws it through a color matrix whose Matrix33
        /// (the alpha factor) is pPercent, giving a translucent overlay; 0.1 shows pColor at 10% of
        /// its alpha. pArea needs a positive width and height, because Bitmap rejects a zero size.
        /// </summary>
        public void DrawShadowImage(Graphics pGraphic, Rectangle pArea, Color pColor, float pPercent)
        {
            Bitmap _TempBitmap = new Bitmap(pArea.Width, pArea.Height);

            using (Graphics _TempGraphic = Graphics.FromImage(_TempBitmap))
            {
                _TempGraphic.FillRectangle(new SolidBrush(pColor), 0, 0, _TempBitmap.Width, _TempBitmap.Height);
            }

            System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix();
            matrix.Matrix33 = pPercent;
            System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
            attributes.SetColorMatrix(matrix);
            pGraphic.DrawImage(_TempBitmap, pArea, 0, 0, _TempBitmap.Width, _TempBitmap.Height, GraphicsUnit.Pixel, attributes);
            _TempBitmap.Dispose();
        }

        TextureBrush _BoardBackgroundBrush = null;
        /// <summary>
        /// Builds a square tile of 2*pSize pixels whose top-left and bottom-right quarters are
        /// BoardLineColor and whose other two quarters are white. A TextureBrush tiles it into a
        /// checkerboard of pSize-pixel squares.
        /// </summary>
        public void RefreshBoardBrush(int pSize)
        {
            var _BackBoard = new Bitmap(pSize * 2, pSize * 2);
            //背板
            using (Graphics _BackBoardGraphics = Graphics.FromImage(_BackBoard))
            {
                _BackBoardGraphics.FillRectangle(new SolidBrush(Color.White), 0, 0, _BackBoard.Width, _BackBoard.Height);
                _BackBoardGraphics.FillRectangle(new SolidBrush(BoardLineColor), 0, 0, _BackBoard.Width / 2, _BackBoard.Height / 2);
                _BackBoardGraphics.FillRectangle(new SolidBrush(BoardLineColor), _BackBoard.Width / 2, _BackBoard.Height / 2, _BackBoard.Width / 2, _BackBoard.Height / 2);
            }
            //背板貼働
            _BoardBackgroundBrush = new TextureBrush(_BackBoard);
            // The tile can be disposed right away because TextureBrush keeps its own copy of the
            // image.
            _BackBoard.Dispose();
        }

        /// <summary>
        /// Off-screen copy of the board contents, with items at board-relative positions;
        /// DrawBoardImage creates it again on every paint.
        /// </summary>
        Bitmap _BoardImage = null;
        /// <summary>
        /// Returns the bitmap from the most recent paint, or null before the first one. The next
        /// paint disposes and replaces it, so a caller that keeps it must copy it.
        /// </summary>
        public Bitmap GetBoardImage()
        {
            return _BoardImage;
        }

        /// <summary>
        /// SizeAll while panning; otherwise the default arrow for the Selection tool, or the tool's
        /// registered cursor if it has one.
        /// </summary>
        private Cursor GetDefaultCursor()
        {
            if (ControlMovingMode)
            {
                return Cursors.SizeAll;
            }
            else
            {
                switch (CursorSelection)
                {
                    case SelectionType.Selection:
                        return Cursors.Default;
                }

                if (_CursorCollection.ContainsKey(CursorSelection))
                    return _CursorCollection[CursorSelection];
                else
                    return Cursors.Default;
            }


        }

        /// <summary>
        /// With pPlaceCenter, the item is centred in the whole control rather than on the board,
        /// using its scaled size: a 100-wide item at scale 1.5 in a 3756-wide control gets AreaX =
        /// (3756-150)/2 = 1803. Appending puts it on top of the z-order. Nothing is repainted and
        /// no event is raised.
        /// </summary>
        public void AddUnit(DrawItem pUnit, bool pPlaceCenter = true)
        {
            if (pPlaceCenter)
            {
                using (pUnit.Scale(CanvasScale))
                {
                    pUnit.AreaX = (Width - pUnit.GetArea().Width) / 2;
                    pUnit.AreaY = (Height - pUnit.GetArea().Height) / 2;
                }
            }
            _UnitMasterCollection.Add(pUnit);
        }

        /// <summary>
        /// Clears both lists but leaves _SelectedArea and the screen as they are until
        /// RefreshSelectedArea or a repaint.
        /// </summary>
        public void RemoveAllUnit()
        {
            _UnitMasterCollection.Clear();
            _SelectedUnitMasterCollection.Clear();
        }

        /// <summary>
        /// Removes the item from both lists, so the selection keeps no item that is missing from
        /// the master list; an absent item is ignored.
        /// </summary>
        public void RemoveUnit(DrawItem pUnit)
        {
            if (_UnitMasterCollection.Contains(pUnit))
                _UnitMasterCollection.Remove(pUnit);

            if (_SelectedUnitMasterCollection.Contains(pUnit))
                _SelectedUnitMasterCollection.Remove(pUnit);
        }

        /// <summary>
        /// Iterates a copy because RemoveUnit shrinks the selection list, and List.ForEach throws
        /// when its list changes during the walk.
        /// </summary>
        public void RemoveSelectedUnit()
        {
            _SelectedUnitMasterCollection.ToList().ForEach(_Unit =>
            {
                RemoveUnit(_Unit);
            });
        }

        /// <summary>
        /// The same live list as DrawItems.
        /// </summary>
        public List<DrawItem> GetUnitCollection()
        {
            return _UnitMasterCollection;
        }

        /// <summary>
        /// Replaces _BoardImage with a bitmap the size of the scaled board and returns a Graphics
        /// on it, which the caller draws into and disposes. Outside Design mode it returns at once,
        /// so nothing is drawn on screen and the bitmap keeps no background. In Design mode it
        /// draws the shadow, fills the board on screen and, when BoardImageDrawBackground is set,
        /// in the bitmap, then outlines the board.
        /// </summary>
        private Graphics DrawBoardImage(Graphics pTargetGraphic, RectangleF pBoardRect)
        {
            if (_BoardImage != null) _BoardImage.Dispose();
            _BoardImage = new Bitmap(Convert.ToInt32(pBoardRect.Width), Convert.ToInt32(pBoardRect.Height));
            Graphics _BoardTargetBitmapGraphic = Graphics.FromImage(_BoardImage);

            if (CanvasMode != Mode.Design)
                return _BoardTargetBitmapGraphic;

            // The shadow is shifted 3 pixels right and down and grown by 3, so after the board is
            // painted over it, only a thin band shows below and to the right.
            Rectangle _ShadowRect = new Rectangle((Convert.ToInt32(pBoardRect.X) + 3), Convert.ToInt32(pBoardRect.Y + 3), Convert.ToInt32(pBoardRect.Width) + 3, Convert.ToInt32(pBoardRect.Height) + 3);
            DrawShadowImage(pTargetGraphic, _ShadowRect, Color.Black, 0.1f);

            if (_BoardBackgroundBrush == null)
            {
                //繪製棋盤底色
                pTargetGraphic.FillRectangle(new SolidBrush(Background.BackColor), pBoardRect);
                //繪製棋盤上繪圖的背景
                if (BoardImageDrawBackground)
                {
                    if (BoardImageBackColor == Color.Empty)
                        _BoardTargetBitmapGraphic.FillRectangle(new SolidBrush(Color.White), new RectangleF(0, 0, _BoardImage.Width, _BoardImage.Height));
                    else
                        _BoardTargetBitmapGraphic.FillRectangle(new SolidBrush(BoardImageBackColor), new RectangleF(0, 0, _BoardImage.Width, _BoardImage.Height));
                }
            }
            else
            {
                //繪製棋盤底色
                if (Background.BackColor == Color.Empty || Background.BackColor == Color.Transparent)
                {
                    // An Empty or Transparent Background.BackColor shows the checker pattern on
                    // screen; any other color is filled solid.
                    pTargetGraphic.FillRectangle(_BoardBackgroundBrush, pBoardRect);
                }
                else
                {
                    pTargetGraphic.FillRectangle(new SolidBrush(Background.BackColor), pBoardRect);
                }
                //繪製棋盤上繪圖的背景
                if (BoardImageDrawBackground)
                {
                    // The bitmap gets the checker pattern unless a BoardImageBackColor was set.
                    if (BoardImageBackColor == Color.Empty)
                        _BoardTargetBitmapGraphic.FillRectangle(_BoardBackgroundBrush, new RectangleF(0, 0, _BoardImage.Width, _BoardImage.Height));
                    else
                        _BoardTargetBitmapGraphic.FillRectangle(new SolidBrush(BoardImageBackColor), new RectangleF(0, 0, _BoardImage.Width, _BoardImage.Height));
                }
            }

            //繪製棋盤外框
            pTargetGraphic.DrawRectangle(new Pen(BoardLineColor), pBoardRect.X, pBoardRect.Y, pBoardRect.Width, pBoardRect.Height);

            // The caller owns this Graphics; paint disposes it once every item has been drawn into
            // it.
            return _BoardTargetBitmapGraphic;
        }

        /// <summary>
        /// Draws in this order: the board, every item (on screen and into the board bitmap), the
        /// selection box with its eight handles, the rubber band, and a dashed outline around each
        /// selected item when two or more are selected. Then it raises PaintFinished.
        /// </summary>
        private void DrawCavnvas_Paint(object sender, PaintEventArgs e)
        {
            // Cleared here so it ends up describing only the items drawn in this paint.
            MaxCanvasSize = SizeF.Empty;

            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.TextRenderingHint = TextRenderingHint.SystemDefault;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            //TargetGraphic The Graphics on the DrawCanvas
            Graphics _TargetGraphic = e.Graphics;

            //Get the invalidated area on the DrawCanvas
            RectangleF _RedrawRect = GetRedrawArea(new RectangleF(0, 0, Width, Height));

            Region _OldRegion = _TargetGraphic.Clip;
            {
                _TargetGraphic.InterpolationMode = InterpolationMode.HighQualityBicubic;
                _TargetGraphic.TextRenderingHint = TextRenderingHint.SystemDefault;
                _TargetGraphic.SmoothingMode = SmoothingMode.AntiAlias;

                // The board centred at the current scale: a 500x400 board at scale 2 in a
                // 3000x2000 control sits at (1000, 600) with size 1000x800.
                RectangleF _BoardRect = new RectangleF((Width - BoardSize.Width * CanvasScale) / 2.0f, (Height - BoardSize.Height * CanvasScale) / 2.0f,
                    BoardSize.Width * CanvasScale, BoardSize.Height * CanvasScale);

                Graphics _BoardTargetBitmapGraphic = DrawBoardImage(_TargetGraphic, _BoardRect);

                // Every item gets InitDraw in a pass of its own before any item is drawn.
                _UnitMasterCollection.ForEach(_Unit =>
                {
                    using (_Unit.Scale(CanvasScale))
                    {
                        _Unit.InitDraw();
                    }
                });
                _UnitMasterCollection.ForEach(_Unit =>
                {
                    using (_Unit.Scale(CanvasScale))
                    {
                        // The Selected flag is taken from the selection list before drawing, so
                        // each item can render its selected state.
                        _Unit.Selected = _SelectedUnitMasterCollection.Contains(_Unit);
                        if (_Unit.Visible && !_Unit.IsNoDraw())
                        {
                            // Ungrouped items, and grouped items that are not being resized, are
                            // drawn normally. A grouped item in the middle of a resize is drawn as
                            // a grid preview of its group instead.
                            if (string.IsNullOrEmpty(_Unit.Group) || !_Unit.Sizing)
                            {
                                // Drawing on screen is skipped for items outside the visible part
                                // of the control, but the board bitmap always receives the item,
                                // shifted by the board origin so that its coordinates are
                                // board-relative.
                                if (_RedrawRect.IntersectsWith(_Unit.Area))
                                    _Unit.DrawImage(_TargetGraphic);

                                _Unit.DrawImage(_BoardTargetBitmapGraphic, new RectangleF(
                                    _Unit.GetArea().X - _BoardRect.X, _Unit.GetArea().Y - _BoardRect.Y,
                                    _Unit.GetArea().Width, _Unit.GetArea().Height));

                                // Width and height are tracked separately, so MaxCanvasSize can
                                // combine the width of one item with the height of another.
                                if (_Unit.Area.Width > MaxCanvasSize.Width)
                                    MaxCanvasSize = new SizeF(_Unit.Area.Width, MaxCanvasSize.Height);
                                if (_Unit.Area.Height > MaxCanvasSize.Height)
                                    MaxCanvasSize = new SizeF(MaxCanvasSize.Width, _Unit.Area.Height);
                            }
                            else if (!string.IsNullOrEmpty(_Unit.Group) && _Unit.Sizing)
                            {
                                // Rows are the distinct Top values and columns the distinct Left
                                // values among the selected members of the group, so a 3-column,
                                // 2-row group spanning 300x200 is previewed in 100x100 cells.
                                int _RowCount = 0;
                                int _ColCount = 0;
                                var _GroupRect = GetGroupRect(_Unit, ref _RowCount, ref _ColCount);
                                var _UnitWidth = _GroupRect.Width / _ColCount;
                                var _UnitHeight = _GroupRect.Height / _RowCount;

                                var _Left = _GroupRect.Left;
                                var _Top = _GroupRect.Top;

                                // Group names match case-insensitively, and members are laid out
                                // in GroupIndex order.
                                var _Units = _SelectedUnitMasterCollection.Where(_UnitItem => string.Compare(_Unit.Group, _UnitItem.Group, true) == 0).OrderBy(_UnitItem => _UnitItem.GroupIndex);
                                var _UnitList = _Units.ToList();
                                if (_UnitList.Count > 0)
                                {
                                    for (int _RowIndex = 0, i2 = 0; i2 < _RowCount; i2++)
                                    {
                                        _Left = _GroupRect.Left;
                                        for (int _ColIndex = 0; _ColIndex < _ColCount; _ColIndex++)
                                        {
                                            // _RowIndex indexes _UnitList and advances once per
                                            // filled cell; cells beyond the member count stay
                                            // empty.
                                            if (_RowIndex < _UnitList.Count)
                                            {
                                                _UnitList[_RowIndex].DrawImage(_TargetGraphic, new RectangleF(_Left, _Top, _UnitWidth, _UnitHeight));
                                                _RowIndex++;
                                            }
                                            _Left += _UnitWidth;
                                        }
                                        _Top += _UnitHeight;
                                    }
                                }
                            }
                        }
                    }
                });

                // The bitmap now holds every visible item, so its Graphics is released before the
                // overlays, which go on screen only.
                _BoardTargetBitmapGraphic.Dispose();
            }
            if (ShowBoardOnly)
                _TargetGraphic.Clip = _OldRegion;

            //繪製選取的範圍
            if (_SelectedArea != (RectangleF)Rectangle.Empty)
            {
                // Dotted green outline plus the eight handles from GenerateNodes, the same
                // rectangles that GetNodeDirection hit-tests.
                Pen _SelectPen = new Pen(Color.LightGreen, 2);
                _SelectPen.DashStyle = DashStyle.Dot;
                _TargetGraphic.DrawRectangle(_SelectPen, _SelectedArea.X, _SelectedArea.Y, _SelectedArea.Width, _SelectedArea.Height);

                GenerateNodes(_SelectedArea).Values.ToList().ForEach(_Rect =>
                {
                    _TargetGraphic.FillRectangle(new SolidBrush(Color.LawnGreen), _Rect);
                    _TargetGraphic.DrawRectangle(new Pen(Color.Green), _Rect.X, _Rect.Y, _Rect.Width, _Rect.Height);
                });
            }

            // The rubber band shows only while the button is held and MouseMove has built a
            // non-empty rectangle.
            if (_MouseDown)
            {
                if (_DownPointRect != (RectangleF)Rectangle.Empty)
                {
                    Pen _DownPen = new Pen(Color.DarkGray, 1);
                    _DownPen.DashStyle = DashStyle.Dash;
                    _TargetGraphic.DrawRectangle(_DownPen, _DownPointRect.X, _DownPointRect.Y, _DownPointRect.Width, _DownPointRect.Height);
                }
            }

            // With two or more selected, each item also gets its own dashed outline (5 on, 10
            // off), so members stay distinct inside the shared box.
            if (_SelectedUnitMasterCollection.Count >= 2)
            {
                _SelectedUnitMasterCollection.ForEach(_Unit =>
                {
                    int _Gap = 0;
                    using (_Unit.Scale(CanvasScale))
                    {
                        Pen _DotPen = new Pen(Color.FromArgb(102, 102, 102), 1);
                        _DotPen.DashPattern = new float[] { 5.0f, 10.0f };
                        _TargetGraphic.DrawRectangle(_DotPen, _Unit.GetArea().X - _Gap, _Unit.GetArea().Y - _Gap, _Unit.GetArea().Width + _Gap * 2, _Unit.GetArea().Height + _Gap * 2);
                    }
                });
            }
            // Raised after every paint; MaxCanvasSize and GetBoardImage reflect this paint from
            // here on.
            PaintFinished(this, new EventArgs());
        }

        /// <summary>
        /// Places 6-pixel handles just inside the edges of pArea, with corners flush and edge
        /// handles centred on their side. For (10,10,100,50), Top lands at (57,10), Right at
        /// (104,32) and BottomRight at (104,54).
        /// </summary>
        private Dictionary<Direction, RectangleF> GenerateNodes(RectangleF pArea)
        {
            int _NodeSize = 6;
            Dictionary<Direction, RectangleF> _Collection = new Dictionary<Direction, RectangleF>();
            _Collection[Direction.Top] = new RectangleF(pArea.X + (pArea.Width - _NodeSize) / 2, pArea.Y, _NodeSize, _NodeSize);
            _Collection[Direction.Bottom] = new RectangleF(pArea.X + (pArea.Width - _NodeSize) / 2, pArea.Y + pArea.Height - _NodeSize, _NodeSize, _NodeSize);
            _Collection[Direction.Left] = new RectangleF(pArea.X, pArea.Y + (pArea.Height - _NodeSize) / 2, _NodeSize, _NodeSize);
            _Collection[Direction.Right] = new RectangleF(pArea.X + pArea.Width - _NodeSize, pArea.Y + (pArea.Height - _NodeSize) / 2, _NodeSize, _NodeSize);
            _Collection[Direction.TopLeft] = new RectangleF(pArea.X, pArea.Y, _NodeSize, _NodeSize);
            _Collection[Direction.BottomLeft] = new RectangleF(pArea.X, pArea.Y + pArea.Height - _NodeSize, _NodeSize, _NodeSize);
            _Collection[Direction.TopRight] = new RectangleF(pArea.X + pArea.Width - _NodeSize, pArea.Y, _NodeSize, _NodeSize);
            _Collection[Direction.BottomRight] = new RectangleF(pArea.X + pArea.Width - _NodeSize, pArea.Y + pArea.Height - _NodeSize, _NodeSize, _NodeSize);
            return _Collection;
        }

        /// <summary>
        /// Returns a copy, so callers can change the selection while walking the result.
        /// </summary>
        public List<DrawItem> GetSelectedUnit()
        {
            return _SelectedUnitMasterCollection.ToList();
        }

        /// <summary>
        /// Puts the selected items into z-order by keying each on its index in the master list. The
        /// keys are strings parsed back to int, so the order is numeric (2 before 10) rather than
        /// text order.
        /// </summary>
        public List<DrawItem> GetSortedSelectedUnit()
        {
            Dictionary<string, DrawItem> _SortedSelectedList = new Dictionary<string, DrawItem>();
            _SelectedUnitMasterCollection.ForEach(_Unit =>
            {
                var _Index = _UnitMasterCollection.IndexOf(_Unit);
                _SortedSelectedList[_Index.ToString()] = _Unit;
            });
            var _Ordered = _SortedSelectedList.OrderBy(_Unit => int.Parse(_Unit.Key)).Select(_Unit => _Unit.Value);
            return _Ordered.ToList();
        }

        /// <summary>
        /// Tests a 1x1 rectangle at the point against each item's scaled area, from the topmost
        /// item down, skipping items rejected by FilterHitTest. Returns null when nothing is hit.
        /// </summary>
        public DrawItem GetHitTest(Point pPoint)
        {
            RectangleF _EmptyRect = new RectangleF(pPoint.X, pPoint.Y, 1, 1);
            // Reversing a copy leaves the master list's z-order untouched.
            var _Reverse = _UnitMasterCollection.ToList();
            _Reverse.Reverse();
            //以Z-order排列到最底部開始抓碰到的圖形
            foreach (var _Unit in _Reverse)
            {
                using (_Unit.Scale(CanvasScale))
                {
                    if (FilterHitTest(_Unit))
                    {
                        if (_EmptyRect.IntersectsWith(_Unit.GetArea()))
                        {
                            return _Unit;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first handle of the current selection box that the point's 1x1 rectangle
        /// touches, or None when nothing is selected or no handle is hit.
        /// </summary>
        private Direction GetNodeDirection(PointF pPoint)
        {
            var _Direction = Direction.None;
            if (_SelectedArea != (RectangleF)Rectangle.Empty)
            {
                RectangleF _EmptyRect = new RectangleF(pPoint.X, pPoint.Y, 1, 1);
                var _Nodes = GenerateNodes(_SelectedArea);
                foreach (var direction in _Nodes.Keys.ToList())
                {
                    if (_EmptyRect.IntersectsWith(_Nodes[direction]))
                    {
                        _Direction = direction;
                        break;
                    }
                }
            }
            return _Direction;
        }

        /// <summary>
        /// Restores the tool cursor first, then puts on the resize arrow for the handle; panning
        /// mode keeps SizeAll. Opposite corners share a diagonal arrow.
        /// </summary>
        private void ChangeDirectionCursor(Direction pDirection)
        {
            Cursor = GetDefaultCursor();
            if (ControlMovingMode)
                return;

            switch (pDirection)
            {
                case Direction.None:
                    break;
                case Direction.Left:
                case Direction.Right:
                    Cursor = Cursors.SizeWE;
                    break;
                case Direction.Top:
                case Direction.Bottom:
                    Cursor = Cursors.SizeNS;
                    break;
                case Direction.TopLeft:
                case Direction.BottomRight:
                    Cursor = Cursors.SizeNWSE;
                    break;
                case Direction.TopRight:
                case Direction.BottomLeft:
                    Cursor = Cursors.SizeNESW;
                    break;
                case Direction.Center:
                    break;
            }
        }

        /// <summary>
        /// Moves the edges named by pDirection to pNewPoint. For a left or top edge the origin
        /// moves and the size shrinks by the same amount, so the far edge stays put; for a right or
        /// bottom edge the size becomes the distance from the origin to the point. Example:
        /// (100,100,50,50) dragged Left to x=80 gives (80,100,70,50); dragged Right to x=180 gives
        /// width 80.
        /// </summary>
        private RectangleF ResizeNode(Direction pDirection, RectangleF pArea, PointF pNewPoint, SizeF pMinSize, ref bool pMinWidth, ref bool pMinHeight)
        {
            var _NewArea = pArea;
            var _PlusX = pNewPoint.X - _NewArea.X;
            var _PlusY = pNewPoint.Y - _NewArea.Y;
            switch (pDirection)
            {
                case Direction.None:
                    break;
                case Direction.Left:
                    _NewArea.Width -= _PlusX;
                    _NewArea.X += _PlusX;
                    break;
                case Direction.Right:
                    _NewArea.Width = _PlusX;
                    break;
                case Direction.Top:
                    _NewArea.Height -= _PlusY;
                    _NewArea.Y += _PlusY;
                    break;
                case Direction.Bottom:
                    _NewArea.Height = _PlusY;
                    break;
                case Direction.TopLeft: //x, y, width, height
                    _NewArea.Width -= _PlusX;
                    _NewArea.Height -= _PlusY;
                    _NewArea.Y += _PlusY;
                    _NewArea.X += _PlusX;
                    break;
                case Direction.TopRight:
                    _NewArea.Width = _PlusX;
                    _NewArea.Height -= _PlusY;
                    _NewArea.Y += _PlusY;
                    break;
                case Direction.BottomLeft:
                    _NewArea.Width -= _PlusX;
                    _NewArea.Height = _PlusY;
                    _NewArea.X += _PlusX;
                    break;
                case Direction.BottomRight:
                    _NewArea.Width = _PlusX;
                    _NewArea.Height = _PlusY;
                    break;
                case Direction.Center:
                    break;
            }

            // SizeF.Empty turns the clamp off, so sizes may reach zero or go negative. Otherwise a
            // short side is raised to the minimum, and if the origin moved, it is pulled back to
            // keep the far edge: (100,100,50,50) dragged Top to y=148 becomes Y=140, Height=10,
            // still ending at 150. The ref flags only ever become true, so callers start them
            // false.
            if (pMinSize != (SizeF)Size.Empty)
            {
                if (_NewArea.Height < pMinSize.Height)
                {
                    if (_NewArea.Y != pArea.Y)
                        _NewArea.Y = _NewArea.Bottom - pMinSize.Height;
                    _NewArea.Height = pMinSize.Height;
                    pMinHeight = true;
                }
                if (_NewArea.Width < pMinSize.Width)
                {
                    if (_NewArea.X != pArea.X)
                        _NewArea.X = _NewArea.Right - pMinSize.Width;
                    _NewArea.Width = pMinSize.Width;
                    pMinWidth = true;
                }
            }

            return _NewArea;
        }

        /// <summary>
        /// Paint and the handle hit-tests read only the cached _SelectedArea, so this must run
        /// after any change to the selection or to item geometry.
        /// </summary>
        public void RefreshSelectedArea()
        {
            _SelectedArea = GetSelectedAreaRect(_SelectedUnitMasterCollection);
            InvalidateOptimized();
        }

        public RectangleF GetSelectedArea()
        {
            return _SelectedArea;
        }

        /// <summary>
        /// Union of the items' scaled areas, padded by _SelectGapSize on every side; an empty list
        /// gives RectangleF.Empty. Items at (10,10,20,20) and (50,40,10,10) give (10,10,50,40),
        /// padded to (8,8,54,44).
        /// </summary>
        private RectangleF GetSelectedAreaRect(List<DrawItem> pCollection)
        {
            RectangleF _ResultRect = RectangleF.Empty;
            if (pCollection.Count > 0)
            {
                using (pCollection[0].Scale(CanvasScale))
                {
                    var _StartPoint = new PointF(pCollection[0].GetArea().X, pCollection[0].GetArea().Y);
                    var _EndPoint = new PointF(pCollection[0].GetArea().Right, pCollection[0].GetArea().Bottom);
                    pCollection.ForEach(_Unit =>
                    {
                        using (_Unit.Scale(CanvasScale))
                        {
                            _StartPoint.X = Math.Min(_StartPoint.X, _Unit.GetArea().X);
                            _StartPoint.Y = Math.Min(_StartPoint.Y, _Unit.GetArea().Y);
                            _EndPoint.X = Math.Max(_EndPoint.X, _Unit.GetArea().Right);
                            _EndPoint.Y = Math.Max(_EndPoint.Y, _Unit.GetArea().Bottom);
                        }
                    });
                    _ResultRect = new RectangleF(_StartPoint.X, _StartPoint.Y, _EndPoint.X - _StartPoint.X, _EndPoint.Y - _StartPoint.Y);
                    _ResultRect.X -= _SelectGapSize;
                    _ResultRect.Y -= _SelectGapSize;
                    _ResultRect.Width += _SelectGapSize * 2;
                    _ResultRect.Height += _SelectGapSize * 2;
                }
            }
            else
            {
                _ResultRect = RectangleF.Empty;
            }
            return _ResultRect;
        }

        /// <summary>
        /// Ends the gesture. _DownPointRect keeps its value, but paint stops drawing the rubber
        /// band because _MouseDown is now false.
        /// </summary>
        private void ClearMoveAction()
        {
            _MouseDown = false;
            _Sizing = false;
            _DownSelecting = false;
            InvalidateOptimized();
        }

        /// <summary>
        /// The ControlMovingMode setter also clears the drag state and puts back the tool cursor.
        /// </summary>
        public void CancelControlMoving()
        {
            ControlMovingMode = false;
            ControlMovingMouseDown = false;
            ControlMovingLocation = Point.Empty;
        }

        /// <summary>
        /// Handles a press. Readonly ignores it, Click mode only reports clickable items, and
        /// panning mode records the anchor. Design-mode presses follow this order: handle hit
        /// (resize), press on a multi-selection (keep it for dragging), then click selection of the
        /// topmost item, or a rubber band when nothing ends up selected.
        /// </summary>
        private void DrawCavnvas_MouseDown(object sender, MouseEventArgs e)
        {
            var _EmptyRect = new RectangleF(e.X, e.Y, 1, 1);

            if (CanvasMode == Mode.Readonly)
                return;

            if (CanvasMode == Mode.Click)
            {
                var _Item = GetHitTest(e.Location);
                if (_Item != null)
                    if (_Item.AllowClick)
                        ItemSelected(this, new ItemSelectedArgs(_Item, e));
            }
            else
            {
                // Panning ignores selection entirely; MouseMove moves the control while
                // ControlMovingMouseDown holds.
                if (ControlMovingMode)
                {
                    ControlMovingMouseDown = true;
                    ControlMovingLocation = e.Location;
                    return;
                }

                // Taking focus lets keyboard events reach the canvas after a click.
                this.Focus();
                _DownSelecting = false;
                _Sizing = false;
                _SizingDirection = Direction.None;
                _MouseDown = true;
                _DownPoint = e.Location;

                // Handles are checked first, so a press on a handle resizes even when it also lies
                // over an item.
                if (_SelectedArea != (RectangleF)Rectangle.Empty)
                {
                    Direction _Direction = GetNodeDirection(e.Location);
                    if (_Direction != Direction.None)
                    {
                        _Sizing = true;
                        _SizingDirection = _Direction;
                        return;
                    }
                }

                // With two or more selected, a press on any selected item keeps the whole
                // selection so it can be dragged together. _Hits is counted before the Ctrl
                // removal, so a Ctrl+press still returns here.
                if (_SelectedUnitMasterCollection.Count >= 2)
                {
                    var _Hits = 0;
                    foreach (var _Item in _SelectedUnitMasterCollection)
                    {
                        using (_Item.Scale(CanvasScale))
                        {
                            if (_EmptyRect.IntersectsWith(_Item.GetArea()))
                                _Hits++;
                        }
                    }
                    //Ctrl click the selected unit, remove from selected list
                    if (_SelectedUnitMasterCollection.Count >= 2 && Control.ModifierKeys == Keys.Control)
                    {
                        foreach (var _Unit in _SelectedUnitMasterCollection)
                        {
                            using (_Unit.Scale(CanvasScale))
                            {
                                if (_EmptyRect.IntersectsWith(_Unit.GetArea()))
                                {
                                    // Breaking right after Remove keeps the foreach from running
                                    // on after its list has changed; only the first hit item is
                                    // deselected.
                                    _SelectedUnitMasterCollection.Remove(_Unit);
                                    RefreshSelectedArea();
                                    break;
                                }
                            }
                        }
                    }

                    if (_Hits > 0)
                        return;
                }

                // Without Ctrl the press replaces the selection; with Ctrl the hit item is added
                // to what is already selected.
                if (Control.ModifierKeys != Keys.Control)
                    _SelectedUnitMasterCollection.Clear();

                // Only the topmost item under the pointer is taken, and SelectUnitGroup adds the
                // rest of its group.
                var _Reverse = _UnitMasterCollection.ToList();
                _Reverse.Reverse();
                foreach (var _Unit in _Reverse)
                {
                    using (_Unit.Scale(CanvasScale))
                    {
                        if (_EmptyRect.IntersectsWith(_Unit.GetArea()))
                        {
                            if (!_SelectedUnitMasterCollection.Contains(_Unit))
                                _SelectedUnitMasterCollection.Add(_Unit);
                            SelectUnitGroup(_Unit);
                            break;
                        }
                    }
                }

                RefreshSelectedArea();

                // A press on empty canvas with nothing selected starts a rubber band. With Ctrl
                // held and items already selected, no rubber band starts.
                if (_SelectedUnitMasterCollection.Count <= 0)
                    _DownSelecting = true;

                // Raised for every design-mode press that gets this far, whether or not the
                // selection changed.
                UnitSelected(this, new EventArgs());
            }
        }

        /// <summary>
        /// Adds, or with pDeselect removes, every other member of pUnit's group found in the master
        /// list; the caller handles pUnit itself. Items without a group are ignored.
        /// </summary>
        private void SelectUnitGroup(DrawItem pUnit, bool pDeselect = false)
        {
            if (string.IsNullOrEmpty(pUnit.Group))
                return;

            if (!pDeselect)
            {
                var _Selected = from _Unit in _UnitMasterCollection where string.Compare(pUnit.Group, _Unit.Group, true) == 0 && _Unit != pUnit
                                && !_SelectedUnitMasterCollection.Contains(_Unit) select _Unit;
                if (_Selected.Count() > 0)
                {
                    _SelectedUnitMasterCollection.AddRange(_Selected.ToList());
                }
            }
            else
            {
                var _Selected = from _Unit in _UnitMasterCollection where string.Compare(pUnit.Group, _Unit.Group, true) == 0 && _Unit != pUnit
                                && _SelectedUnitMasterCollection.Contains(_Unit) select _Unit;
                if (_Selected.Count() > 0)
                {
                    _Selected.ToList().ForEach(_Unit =>
                    {
                        _SelectedUnitMasterCollection.Remove(_Unit);
                    });
                }
            }
        }

        /// <summary>
        /// Finishes the gesture. A rubber band drawn with a tool other than Selection goes to
        /// CreateUnitFromSelectedArea; a handle drag snaps grouped items into cells and raises
        /// ItemSizeChanged; a move raises ItemLocationChanged once. The flags are then cleared and
        /// UnitSelected is raised.
        /// </summary>
        private void DrawCavnvas_MouseUp(object sender, MouseEventArgs e)
        {
            if (ControlMovingMode)
            {
                ControlMovingMouseDown = false;
            }
            else
            {
                //繪製選取範圍結束
                if (_DownSelecting && CursorSelection != SelectionType.Selection)
                {
                    // _DownPointRect still holds the last rubber band here because ClearMoveAction
                    // runs later.
                    CreateUnitFromSelectedArea();
                }
                else if (_Sizing)
                {
                    // ResizeGroup runs before RefreshSelectedArea so the box is built from the
                    // final areas.
                    ResizeGroup();
                    RefreshSelectedArea();
                    ItemSizeChanged(this, new EventArgs());
                }

                if (_ItemMoved)
                {
                    _ItemMoved = false;
                    ItemLocationChanged(this, new EventArgs());
                }

                ClearMoveAction();

                UnitSelected(this, new EventArgs());
            }
        }

        /// <summary>
        /// Measures the last rubber band, in scaled control coordinates. UnitCountChanged is raised
        /// in every case, even for a zero-area band.
        /// </summary>
        private void CreateUnitFromSelectedArea()
        {
            //計算最小單位大小
            RectangleF _EventRect = _DownPointRect;
            // A click without a drag leaves a zero-sized band, and then nothing is measured.
            if (_EventRect.Width > 0 && _EventRect.Height > 0)
            {
                // Single mode raises each side that is at or below UnitMinSize to it: a 4x30 band
                // with a 10x10 minimum becomes 10x30.
                if (UnitCreateType == CreateType.Single)
                {
                    if (_EventRect.Width <= UnitMinSize.Width)
                        _EventRect.Width = UnitMinSize.Width;

                    if (_EventRect.Height <= UnitMinSize.Height)
                        _EventRect.Height = UnitMinSize.Height;
                }
                else if (UnitCreateType == CreateType.Grid)
                {
                    // Grid mode splits the band into equal cells: 5x5 over 200x100 gives 40x20
                    // cells, while a 40x30 band gives 8x6 cells, which are raised to 10x10.
                    var _UnitWidth = _EventRect.Width / GridColumnRowCount.ColumnCount;
                    var _UnitHeight = _EventRect.Height / GridColumnRowCount.RowCount;
                    var _Top = _EventRect.Y;
                    var _Left = _EventRect.X;
                    if (_UnitWidth <= UnitMinSize.Width)
                        _UnitWidth = UnitMinSize.Width;

                    if (_UnitHeight <= UnitMinSize.Height)
                        _UnitHeight = UnitMinSize.Height;

                    int _TempIndex = _GroupIndex;
                    var _SingleIndex = 1;
                    // Walks the cells row by row, moving _Left across each row and _Top down after
                    // it; the positions start over from the band's top-left corner.
                    for (var _RowIndex = 0; _RowIndex < GridColumnRowCount.RowCount; _RowIndex++)
                    {
                        _Left = _EventRect.Left;
                        for (var _ColIndex = 0; _ColIndex < GridColumnRowCount.ColumnCount; _ColIndex++)
                        {
                            _Left += _UnitWidth;
                        }
                        _Top += _UnitHeight;
                    }
                    _GroupIndex++;
                }
            }
            UnitCountChanged(this, new EventArgs());
        }

        /// <summary>
        /// Clamps a proposed position inside Parent.ClientRectangle, which needs a parent. The
        /// control may leave no gap on any side, and on any axis where it is smaller than the
        /// parent it is centred instead. Parent 800 wide, control 3000 wide: X = -2500 would leave
        /// a gap, so X becomes 800-3000 = -2200; a 600-wide control gets X = 100.
        /// </summary>
        public Point CheckCanvasLocation(Point pPoint)
        {
            var _Rect = Parent.ClientRectangle;
            if (pPoint.X > 0)
                pPoint.X = 0;
            if (pPoint.Y > 0)
                pPoint.Y = 0;

            if (Width + pPoint.X < _Rect.Right)
                pPoint.X = _Rect.Width - Width;

            if (Height + pPoint.Y < _Rect.Bottom)
                pPoint.Y = _Rect.Height - Height;

            if (Width < _Rect.Width)
            {
                pPoint.X = (_Rect.Width - Width) / 2;
            }
            if (Height < _Rect.Height)
            {
                pPoint.Y = (_Rect.Height - Height) / 2;
            }

            return pPoint;
        }

        /// <summary>
        /// Puts back the tool cursor, then pans while panning mode is held. Otherwise it updates
        /// the rubber band, drags or resizes the selection, or shows the handle cursor on hover. In
        /// Click mode it also shows a hand over clickable items.
        /// </summary>
        private void DrawCavnvas_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor = GetDefaultCursor();
            if (ControlMovingMode && ControlMovingMouseDown)
            {
                // Moves by the distance between the anchor and the pointer. The anchor stays fixed
                // because the control moves under the pointer: anchor (100,50) and pointer (90,50)
                // move Location.X left by 10.
                Point _NewLocation = new Point(Location.X - (ControlMovingLocation.X - e.Location.X),
                    Location.Y - (ControlMovingLocation.Y - e.Location.Y));
                Location = CheckCanvasLocation(_NewLocation);
            }
            else
            {
                // Emptied on every move, so the rubber band vanishes once no band is being drawn.
                _DownPointRect = RectangleF.Empty;
                if (_DownSelecting)
                {
                    // Normalized so width and height are positive whichever way the drag goes: a
                    // press at (200,200) with the pointer at (150,260) gives (150,200,50,60).
                    _DownPointRect = new RectangleF(0, 0, Math.Abs(e.Location.X - _DownPoint.X), Math.Abs(e.Location.Y - _DownPoint.Y));
                    if (e.Location.X > _DownPoint.X)
                        _DownPointRect.X = _DownPoint.X;
                    else
                        _DownPointRect.X = e.Location.X;
                    if (e.Location.Y > _DownPoint.Y)
                        _DownPointRect.Y = _DownPoint.Y;
                    else
                        _DownPointRect.Y = e.Location.Y;

                    // With the Selection tool the band selects live. Items touching it are
                    // selected along with their group. An item outside it is deselected, with its
                    // group, unless a selected member of the same group still touches the band.
                    if (CursorSelection == SelectionType.Selection)
                    {
                        _UnitMasterCollection.ForEach(_Unit =>
                        {
                            using (_Unit.Scale(CanvasScale))
                            {
                                if (_Unit.GetArea().IntersectsWith(_DownPointRect))
                                {
                                    if (!_SelectedUnitMasterCollection.Contains(_Unit))
                                    {
                                        _SelectedUnitMasterCollection.Add(_Unit);
                                    }
                                    SelectUnitGroup(_Unit);
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(_Unit.Group))
                                    {
                                        var _Groups = from _GroupUnit in _SelectedUnitMasterCollection where string.Compare(_Unit.Group, _GroupUnit.Group, true) == 0
                                                      && _GroupUnit.Area.IntersectsWith(_DownPointRect) select _GroupUnit;
                                        if (_Groups.Count() <= 0)
                                        {
                                            if (_SelectedUnitMasterCollection.Contains(_Unit))
                                                _SelectedUnitMasterCollection.Remove(_Unit);
                                            SelectUnitGroup(_Unit, true);
                                        }
                                    }
                                    else
                                    {
                                        if (_SelectedUnitMasterCollection.Contains(_Unit))
                                            _SelectedUnitMasterCollection.Remove(_Unit);
                                    }
                                }
                            }

                        });
                    }
                    // Runs on every move, so the box and the listeners follow the band as it grows
                    // and shrinks.
                    RefreshSelectedArea();
                    InvalidateOptimized();
                    UnitSelected(this, new EventArgs());
                }
                else if (_MouseDown && _SelectedUnitMasterCollection.Count > 0)
                {
                    // The delta since the previous move; each selected item is shifted by it
                    // inside its scale scope.
                    PointF _NewPoint = new PointF(e.X - _DownPoint.X, e.Y - _DownPoint.Y);
                    PointF _CurrentPoint = e.Location;

                    if (!_Sizing)
                    {
                        _SelectedUnitMasterCollection.ForEach(_Unit =>
                        {
                            using (_Unit.Scale(CanvasScale))
                            {
                                RectangleF _OldArea = _Unit.GetArea();
                                _OldArea.X += _NewPoint.X;
                                _OldArea.Y += _NewPoint.Y;
                                _Unit.Area = _OldArea;
                            }
                        });
                        // Recorded so that MouseUp raises ItemLocationChanged once for the whole
                        // drag.
                        _ItemMoved = true;
                    }
                    else
                    {
                        ChangeDirectionCursor(_SizingDirection);
                        // ChangeNodeSize hands the point back unchanged, so _DownPoint follows the
                        // pointer during a resize as well.
                        _CurrentPoint = ChangeNodeSize(_SizingDirection, _CurrentPoint);
                    }
                    RefreshSelectedArea();

                    // Advancing the anchor keeps each move incremental; measured from the first
                    // press, the items would move by the whole accumulated distance on every
                    // event.
                    _DownPoint = _CurrentPoint;
                    UnitSelected(this, new EventArgs());
                }
                else if (!_MouseDown && _SelectedUnitMasterCollection.Count > 0)
                {
                    // With the button up, hovering a handle only changes the cursor.
                    var _Direction = GetNodeDirection(e.Location);
                    ChangeDirectionCursor(_Direction);
                }

                // Click mode changes no geometry here; it only shows a hand over items that
                // GetHitTest returns and that allow clicks.
                if (CanvasMode == Mode.Click)
                {
                    var _Item = GetHitTest(e.Location);
                    if (_Item != null)
                        if (_Item.AllowClick)
                            Cursor = Cursors.Hand;
                }
            }
        }

        /// <summary>
        /// Shifts every selected item by pCount pixels in scaled coordinates; diagonals move on
        /// both axes, and None and Center leave the items where they are but still repaint. Nothing
        /// happens when the selection is empty, and no event is raised.
        /// </summary>
        public void MoveNode(Direction pDirection, int pCount = 1)
        {
            if (_SelectedUnitMasterCollection.Count > 0)
            {
                _SelectedUnitMasterCollection.ForEach(_Unit =>
                {
                    using (_Unit.Scale(CanvasScale))
                    {
                        RectangleF _OldArea = _Unit.GetArea();
                        switch (pDirection)
                        {
                            case Direction.None:
                                break;
                            case Direction.Left:
                                _OldArea.X -= pCount;
                                break;
                            case Direction.Right:
                                _OldArea.X += pCount;
                                break;
                            case Direction.Top:
                                _OldArea.Y -= pCount;
                                break;
                            case Direction.Bottom:
                                _OldArea.Y += pCount;
                                break;
                            case Direction.TopLeft:
                                _OldArea.X -= pCount;
                                _OldArea.Y -= pCount;
                                break;
                            case Direction.TopRight:
                                _OldArea.X += pCount;
                                _OldArea.Y -= pCount;
                                break;
                            case Direction.BottomLeft:
                                _OldArea.X -= pCount;
                                _OldArea.Y += pCount;
                                break;
                            case Direction.BottomRight:
                                _OldArea.X += pCount;
                                _OldArea.Y += pCount;
                                break;
                            case Direction.Center:

                                break;
                        }
                        _Unit.Area = _OldArea;
                    }
                });
                RefreshSelectedArea();
                InvalidateOptimized();
            }
        }

        /// <summary>
        /// Convenience overload for callers that need only the rectangle and not the row and column
        /// counts.
        /// </summary>
        private RectangleF GetGroupRect(DrawItem pUnit)
        {
            int _RowCount = 0;
            int _ColCount = 0;
            return GetGroupRect(pUnit, ref _RowCount, ref _ColCount);
        }

        /// <summary>
        /// Bounding box of the selected members of pUnit's group, plus counts of their distinct Top
        /// values (rows) and distinct Left values (columns). Equality is exact, so members must
        /// line up exactly to share a row or column: tops 0,0,50,50 with lefts 0,100,0,100 give 2
        /// rows and 2 columns. With no selected members the result is an empty rectangle at the
        /// origin with counts of 0.
        /// </summary>
        private RectangleF GetGroupRect(DrawItem pUnit, ref int pRowCount, ref int pColCount)
        {
            RectangleF _Rect = RectangleF.Empty;

            float _Top = 0;
            float _Left = 0;
            float _Bottom = 0;
            float _Right = 0;
            List<float> _RowCount = new List<float>();
            List<float> _ColCount = new List<float>();
            var _Units = _SelectedUnitMasterCollection.Where(_Unit => string.Compare(pUnit.Group, _Unit.Group, true) == 0).OrderBy(_Unit => _Unit.GroupIndex);
            if (_Units.Count() > 0)
            {
                _Top = _Units.First().GetArea().Top;
                _Left = _Units.First().GetArea().Left;
                _Bottom = _Units.First().GetArea().Bottom;
                _Right = _Units.First().GetArea().Right;
                _Units.ToList().ForEach(_Unit =>
                    {
                        if (!_RowCount.Contains(_Unit.GetArea().Top))
                            _RowCount.Add(_Unit.GetArea().Top);

                        if (!_ColCount.Contains(_Unit.GetArea().Left))
                            _ColCount.Add(_Unit.GetArea().Left);

                        _Top = Math.Min(_Top, _Unit.GetArea().Top);
                        _Left = Math.Min(_Left, _Unit.GetArea().Left);
                        _Bottom = Math.Max(_Bottom, _Unit.GetArea().Bottom);
                        _Right = Math.Max(_Right, _Unit.GetArea().Right);
                    });
            }

            _Rect = new RectangleF(_Left, _Top, _Right - _Left, _Bottom - _Top);

            pRowCount = _RowCount.Count;
            pColCount = _ColCount.Count;

            return _Rect;
        }

        /// <summary>
        /// For each group name among the selected items, recomputes the group's box, raised to
        /// UnitMinSize, and lays its selected members, in GroupIndex order, into equal cells left
        /// to right, wrapping after as many items as there are columns. A 200x100 box with 2
        /// columns and 2 rows gives 100x50 cells at (L,T), (L+100,T), (L,T+50) and (L+100,T+50).
        /// </summary>
        private void ResizeGroup()
        {
            RectangleF _AreaRect = _SelectedArea;
            // Nothing is selected, so there is no group to lay out.
            if (_AreaRect == RectangleF.Empty)
                return;

            //繪製,伸縮等動作都要操作到Group
            float _Top = 0;
            float _Left = 0;
            float _Bottom = 0;
            float _Right = 0;

            var _GroupNames = from _Unit in _SelectedUnitMasterCollection where !string.IsNullOrEmpty(_Unit.Group) select _Unit.Group;
            _GroupNames.Distinct().ToList().ForEach(_Group =>
            {
                var _Units = _SelectedUnitMasterCollection.Where(_Unit => string.Compare(_Group, _Unit.Group, true) == 0).OrderBy(_Unit => _Unit.GroupIndex);
                if (_Units.Count() > 0)
                {
                    _Top = _Units.First().GetArea().Top;
                    _Left = _Units.First().GetArea().Left;
                    _Bottom = _Units.First().GetArea().Bottom;
                    _Right = _Units.First().GetArea().Right;
                    List<float> _RowCount = new List<float>();
                    List<float> _ColCount = new List<float>();
                    _Units.ToList().ForEach(_Unit =>
                        {
                            if (!_RowCount.Contains(_Unit.GetArea().Top))
                                _RowCount.Add(_Unit.GetArea().Top);

                            if (!_ColCount.Contains(_Unit.GetArea().Left))
                                _ColCount.Add(_Unit.GetArea().Left);

                            _Top = Math.Min(_Top, _Unit.GetArea().Top);
                            _Left = Math.Min(_Left, _Unit.GetArea().Left);
                            _Bottom = Math.Max(_Bottom, _Unit.GetArea().Bottom);
                            _Right = Math.Max(_Right, _Unit.GetArea().Right);
                        });
                    var _NewRect = new RectangleF(_Left, _Top, _Right - _Left, _Bottom - _Top);
                    // Only the group box is raised to the minimum; the cells are that box divided
                    // by the counts, so each may still come out below UnitMinSize.
                    if (_NewRect.Width < _UnitMinSize.Width)
                        _NewRect.Width = _UnitMinSize.Width;
                    if (_NewRect.Height < _UnitMinSize.Height)
                        _NewRect.Height = _UnitMinSize.Height;

                    System.Diagnostics.Debug.WriteLine(_NewRect.ToString());

                    if (_RowCount.Count > 0 && _ColCount.Count > 0)
                    {
                        _Left = _NewRect.Left;
                        _Top = _NewRect.Top;
                        var _Width = _NewRect.Width / _ColCount.Count;
                        var _Height = _NewRect.Height / _RowCount.Count;
                        var _UnitCount = 1;
                        _Units.ToList().ForEach(_Unit =>
                        {
                            RectangleF _OldRect = _Unit.GetArea();
                            _OldRect.X = _Left;
                            _OldRect.Y = _Top;
                            _OldRect.Width = _Width;
                            _OldRect.Height = _Height;
                            _Unit.Area = _OldRect;
                            // Clearing Sizing makes paint draw the member normally again instead
                            // of the grid preview.
                            _Unit.Sizing = false;

                            _UnitCount++;
                            if (_UnitCount > _ColCount.Count)
                            {
                                _UnitCount = 1;
                                _Left = _NewRect.Left;
                                _Top += _Height;
                            }
                            else
                            {
                                _Left += _Width;
                            }
                        });
                    }
                }

            });
        }

        /// <summary>
        /// Resizes the selection toward pCurrentPoint from the handle pDirection. A single item is
        /// resized directly with the minimum clamp, and Shift keeps its ratio through KeepRatio.
        /// With several items, each one's target is offset by how far its edge lies inside the box
        /// edge, so every dragged edge moves by the same amount and the layout is kept.
        /// </summary>
        private PointF ChangeNodeSize(Direction pDirection, PointF pCurrentPoint)
        {
            Direction _Direction = pDirection;
            PointF _CurrentPoint = pCurrentPoint;
            bool _MinWidth = false;
            bool _MinHeight = false;

            if (_SelectedUnitMasterCollection.Count == 1)
            {
                using (_SelectedUnitMasterCollection[0].Scale(CanvasScale))
                {
                    // Only one item is selected, so its own area and the minimum size decide the
                    // result directly.
                    RectangleF _NewArea = ResizeNode(_Direction, _SelectedUnitMasterCollection[0].GetArea(), _CurrentPoint, UnitMinSize, ref _MinWidth, ref _MinHeight);
                    if (Control.ModifierKeys == Keys.Shift)
                        _NewArea = _SelectedUnitMasterCollection[0].KeepRatio(_NewArea, _Direction);

                    _SelectedUnitMasterCollection[0].Area = _NewArea;
                }
            }
            else
            {
                // Areas before this step, kept so an axis can be rolled back when any item reaches
                // the minimum.
                var _OriRectCollection = new Dictionary<DrawItem, RectangleF>();

                _SelectedUnitMasterCollection.ForEach(_Unit =>
                {
                    using (_Unit.Scale(CanvasScale))
                    {
                        _OriRectCollection[_Unit] = _Unit.GetArea();
                    }
                });

                _SelectedUnitMasterCollection.ForEach(_Unit =>
                {
                    using (_Unit.Scale(CanvasScale))
                    {
                        PointF _NewPoint = pCurrentPoint;
                        // Right edges at 100 and 80 with the box's right side at 102 and the
                        // pointer dragged to 112 give targets 112+(100-102+4) = 114 and
                        // 112+(80-102+4) = 94, so both edges move by 14.
                        if (pDirection == Direction.Left || pDirection == Direction.TopLeft || pDirection == Direction.BottomLeft)
                            _NewPoint.X += (_Unit.GetArea().X - _SelectedArea.X - _SelectGapSize);
                        else
                            _NewPoint.X += (_Unit.GetArea().Right - _SelectedArea.Right + _SelectGapSize * 2);

                        if (pDirection == Direction.Top || pDirection == Direction.TopLeft || pDirection == Direction.TopRight)
                            _NewPoint.Y += (_Unit.GetArea().Y - _SelectedArea.Y - _SelectGapSize);
                        else
                            _NewPoint.Y += (_Unit.GetArea().Bottom - _SelectedArea.Bottom + _SelectGapSize * 2);

                        RectangleF _NewArea = _Unit.GetArea();
                        if (!string.IsNullOrEmpty(_Unit.Group))
                        {
                            // Grouped members are marked Sizing and resized without a minimum; the
                            // limit is checked on their group box instead, and MouseUp snaps them
                            // into cells through ResizeGroup.
                            _Unit.Sizing = true;
                            _NewArea = ResizeNode(_Direction, _Unit.GetArea(), _NewPoint, SizeF.Empty, ref _MinWidth, ref _MinHeight);
                            if (Control.ModifierKeys == Keys.Shift)
                                _NewArea = _Unit.KeepRatio(_NewArea, _Direction);

                            int _RowCount = 0;
                            int _ColCount = 0;
                            var _GroupRect = GetGroupRect(_Unit, ref _RowCount, ref _ColCount);

                            //如果到達最小寬度
                            if (_GroupRect.Width < UnitMinSize.Width)
                                _MinWidth = true;

                            //如果到達最小高度
                            if (_GroupRect.Height < UnitMinSize.Height)
                                _MinHeight = true;
                        }
                        else
                        {
                            _NewArea = ResizeNode(_Direction, _Unit.GetArea(), _NewPoint, UnitMinSize, ref _MinWidth, ref _MinHeight);
                            if (Control.ModifierKeys == Keys.Shift)
                                _NewArea = _Unit.KeepRatio(_NewArea, _Direction);
                        }

                        _Unit.Area = _NewArea;
                    }
                });

                // If any ungrouped item reached the minimum, or any group box fell below it, every
                // item goes back to its earlier area on that axis, so the whole selection stops
                // together.
                _SelectedUnitMasterCollection.ForEach(_Unit =>
                {
                    using (_Unit.Scale(CanvasScale))
                    {
                        RectangleF _NewArea = _Unit.GetArea();

                        if (_MinWidth)
                        {
                            _NewArea.X = _OriRectCollection[_Unit].X;
                            _NewArea.Width = _OriRectCollection[_Unit].Width;
                        }
                        if (_MinHeight)
                        {
                            _NewArea.Y = _OriRectCollection[_Unit].Y;
                            _NewArea.Height = _OriRectCollection[_Unit].Height;
                        }

                        // Shift applies KeepRatio once more after the rollback, so the kept ratio
                        // holds for the final area.
                        if (Control.ModifierKeys == Keys.Shift)
                            _NewArea = _Unit.KeepRatio(_NewArea, pDirection);

                        _Unit.Area = _NewArea;
                    }
                });

            }
            // Returned unchanged; MouseMove stores it as the next _DownPoint.
            return _CurrentPoint;
        }

        /// <summary>
        /// Adds the filter to each item of a snapshot of the selection; nothing is repainted here.
        /// </summary>
        public void ApplyFilter(DrawFilter pFilter)
        {
            GetSelectedUnit().ForEach(_Unit =>
            {
                _Unit.AddFilter(pFilter, false);
            });
        }

        /// <summary>
        /// Removes the selected items from the master list, clears the selection and raises
        /// UnitSelected; nothing happens when the selection is empty.
        /// </summary>
        public void DeleteSelectedUnit()
        {
            if (_SelectedUnitMasterCollection.Count > 0)
            {
                _SelectedUnitMasterCollection.ForEach(_Unit =>
                {
                    if (_UnitMasterCollection.Contains(_Unit))
                    {
                        _UnitMasterCollection.Remove(_Unit);
                    }
                });
                _SelectedUnitMasterCollection.Clear();
                RefreshSelectedArea();
                UnitSelected(this, new EventArgs());
            }
        }

        private void DrawCavnvas_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void DrawCavnvas_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Arrow keys nudge the selection by 10 pixels each. Marking them as input keys keeps focus
        /// navigation from taking them.
        /// </summary>
        private void DrawCavnvas_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                MoveNode(Direction.Left, 10);
                e.IsInputKey = true;
            }
            if (e.KeyCode == Keys.Right)
            {
                MoveNode(Direction.Right, 10);
                e.IsInputKey = true;
            }
            if (e.KeyCode == Keys.Up)
            {
                MoveNode(Direction.Top, 10);
                e.IsInputKey = true;
            }
            if (e.KeyCode == Keys.Down)
            {
                MoveNode(Direction.Bottom, 10);
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Uses Empty as the fallback, which makes InvalidateOptimized invalidate the whole
        /// control.
        /// </summary>
        private RectangleF GetRedrawArea()
        {
            return GetRedrawArea(RectangleF.Empty);
        }

        /// <summary>
        /// When the control is larger than its parent in both directions, returns the part that
        /// shows through the parent, in control coordinates; otherwise returns pDefault. Location
        /// (-400,-300) with an 800x600 parent gives (400,300,800,600).
        /// </summary>
        private RectangleF GetRedrawArea(RectangleF pDefault)
        {
            var _Result = pDefault;
            if (Parent != null && Width > Parent.Width && Height > Parent.Height)
            {
                _Result = new RectangleF(Location.X * -1, Location.Y * -1, Parent.Width, Parent.Height);
            }
            return _Result;
        }

        /// <summary>
        /// Invalidates the visible part, or the selection box when pSelectedAreaOnly is set, grown
        /// by 100 pixels on every side so that handles and shadows near the edge repaint too. It
        /// falls back to the whole control when no rectangle applies, and does nothing while
        /// StopInvalidate is true.
        /// </summary>
        public void InvalidateOptimized(bool pSelectedAreaOnly = false)
        {
            if (StopInvalidate)
                return;
            //繪製已經顯示的區域
            var _Rect = RectangleF.Empty;
            if (pSelectedAreaOnly && _SelectedArea != RectangleF.Empty)
            {
                _Rect = _SelectedArea;
            }
            else
            {
                _Rect = GetRedrawArea();
            }

            // (400,300,800,600) grows to (300,200,1000,800).
            if (_Rect != RectangleF.Empty)
            {
                //放大範圍
                _Rect = new RectangleF(_Rect.X - 100, _Rect.Y - 100, _Rect.Width + 200, _Rect.Height + 200);
                this.Invalidate(new Region(_Rect));
            }
            else
            {
                this.Invalidate();
            }
        }
    }
}
