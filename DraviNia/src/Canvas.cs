/*
 * Implements a WinForms user control that holds a z-ordered list of Drawing units, an optional
 * list of layers and a current selection, and paints and edits them with the mouse. The mouse
 * down, move and up handlers share a set of drag-state fields. A press picks a resize handle or a
 * unit, or starts a rubber-band box. Moves then drag, resize or grow that box, and a release
 * raises the matching changed events and clears the drag state. Painting goes from the Paint event
 * through DrawCanvasPaint and DrawArea, which fill the background, draw units layer by layer, then
 * the units that have no layer, then the selection overlay. Look and format options live in a
 * CanvasSetting instance that private properties forward to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Reflection;
using System.ComponentModel;
using DraviNia.Unit;

namespace DraviNia
{
    public class Canvas : UserControl
    {
        /// <summary>
        /// Help text appended to the Description attributes of several CanvasSetting format
        /// properties, so the property grid lists the placeholders each format string may contain.
        /// </summary>
        private const string KeyRemark = "{p}: Product Key, {d}: Detail Key\n{k}: Cell Key, {r}: Row Key, {c}: Column Key, {n}: Cell Count, {s}: Status";

        /// <summary>
        /// All units in paint order: index 0 is painted first and lies at the bottom, and the last
        /// entry is painted last and is the first one hit-tested.
        /// </summary>
        private List<Drawing> _DrawingCollection = new List<Drawing>();
        /// <summary>
        /// Current selection. Every entry is also in _DrawingCollection, because each path that
        /// adds to it takes units from that list, and RemoveUnit and RemoveAllUnit clear both lists
        /// together.
        /// </summary>
        private List<Drawing> _SelectedDrawingCollection = new List<Drawing>();
        /// <summary>
        /// Layers in paint order; DrawArea walks this list front to back, so a layer later in the
        /// list is drawn over earlier ones.
        /// </summary>
        private List<CanvasLayer> _LayerCollection = new List<CanvasLayer>();

        /// <summary>
        /// Bounding box of the selection plus _SelectGapSize on each side, as computed by
        /// GetSelectedAreaRect. It is Empty when nothing is selected and changes only through
        /// RefreshSelectedArea.
        /// </summary>
        private RectangleF _SelectedArea = Rectangle.Empty;
        /// <summary>
        /// True between a press in design mode and the next release; move handling drags or resizes
        /// only while it is set.
        /// </summary>
        private bool _MouseDown = false;
        /// <summary>
        /// _Sizing and _SizingDirection record that the press landed on a resize handle of the
        /// selection box, and which handle it was.
        /// </summary>
        private bool _Sizing = false;
        private Direction _SizingDirection = Direction.None;
        /// <summary>
        /// Pointer position of the last handled press or move. Move handling takes the drag delta
        /// from it and then replaces it with the current position, so each move applies only the
        /// increment since the previous event.
        /// </summary>
        private PointF _DownPoint = Point.Empty;
        /// <summary>
        /// Rubber-band rectangle in canvas coordinates. It is rebuilt on every move while
        /// _DownSelecting is set and drawn dashed by DrawArea while the button is down.
        /// </summary>
        private RectangleF _DownPointRect = Rectangle.Empty;
        /// <summary>
        /// Set when a press leaves nothing selected, which switches move handling into rubber-band
        /// selection.
        /// </summary>
        private bool _DownSelecting = false;

        /// <summary>
        /// Padding added around the selection bounding box. ChangeNodeSize subtracts it again
        /// before scaling units, so both places rely on the same value.
        /// </summary>
        private int _SelectGapSize = 0;
        /// <summary>
        /// Smallest width and height a unit may have; AddUnit enlarges smaller units and ResizeNode
        /// clamps drags to it.
        /// </summary>
        private Size _UnitMinSize = new Size(1, 1);

        /// <summary>
        /// While _ControlMovingMode is on, a left drag moves the whole control inside its parent
        /// instead of editing units; _ControlMovingLocation keeps the press position in control
        /// coordinates.
        /// </summary>
        private bool _ControlMovingMode = false;
        private bool _ControlMovingMouseDown = false;
        private Point _ControlMovingLocation = new Point();

        /// <summary>
        /// When true, DrawAreaUnit skips unlayered and Default-layer units that lie outside the
        /// rectangle being painted.
        /// </summary>
        public bool DrawVisibleOnly { get; set; }
        public Color SelectionColor { get; set; }
        public Color SelectionCornerColor { get; set; }
        /// <summary>
        /// When true, locked units that are also selected get a lock badge at their top-left
        /// corner.
        /// </summary>
        public bool ShowUnitStatus { get; set; }

        /// <summary>
        /// Tiled brush built from an embedded resource image, used to fill the background when
        /// CanvasDrawBackground is on.
        /// </summary>
        TextureBrush _BackgroundBrush = new TextureBrush(Properties.Resources.backwhite_48);
        public Cursor DefaultCursor { get; set; }
        /// <summary>
        /// When true, InvalidateCell and InvalidateOptimized return without invalidating anything.
        /// </summary>
        bool _StopInvalidate = false;
        /// <summary>
        /// Set by a drag that moved units, so the next mouse release raises ItemLocationChanged
        /// once and then clears it.
        /// </summary>
        bool _ItemMoved = false;
        /// <summary>
        /// Guards against nested painting: Canvas_Paint ignores a paint request while a previous
        /// DrawCanvasPaint call is still running.
        /// </summary>
        bool _Drawing = false;

        /// <summary>
        /// Shared options object. The private Canvas* properties below read and write it instead of
        /// keeping their own fields, so assigning a different Setting changes all of them at once.
        /// </summary>
        public CanvasSetting Setting = new CanvasSetting();
        private IContainer components = null;

        private Mode CanvasMode
        {
            get { return Setting.CanvasMode; }
            set { Setting.CanvasMode = value; }
        }
        private bool CanvasDrawBackground
        {
            get { return Setting.CanvasDrawBackground; }
            set { Setting.CanvasDrawBackground = value; }
        }
        private Image CanvasBackgroundImage
        {
            get { return Setting.CanvasBackgroundImage; }
            set { Setting.CanvasBackgroundImage = value; }
        }
        private float CanvasBackgroundImageScale
        {
            get { return Setting.CanvasBackgroundImageScale; }
            set { Setting.CanvasBackgroundImageScale = value; }
        }
        private int CanvasBackgroundImageX
        {
            get { return Setting.CanvasBackgroundImageX; }
            set { Setting.CanvasBackgroundImageX = value; }
        }
        private int CanvasBackgroundImageY
        {
            get { return Setting.CanvasBackgroundImageY; }
            set { Setting.CanvasBackgroundImageY = value; }
        }
        private Color CanvasBackgroundColor
        {
            get { return Setting.CanvasBackgroundColor; }
            set { Setting.CanvasBackgroundColor = value; }
        }

        /// <summary>
        /// Switching the mode either way drops any pending control drag and refreshes the cursor,
        /// which becomes SizeAll while the mode is on.
        /// </summary>
        public bool ControlMovingMode
        {
            get { return _ControlMovingMode; }
            set {
                _ControlMovingMode = value;
                _ControlMovingMouseDown = false;
                _ControlMovingLocation = Point.Empty;
                Cursor = GetDefaultCursor();
            }
        }

        #region "Events"
        /// <summary>
        /// Each event starts with an empty delegate, so the code raises it without a null check
        /// even when no handler is attached.
        /// </summary>
        public event EventHandler UnitSelected = delegate { };
        public event EventHandler UnitCountChanged = delegate { };
        public event EventHandler PaintFinished = delegate { };
        public event EventHandler ItemSizing = delegate { };
        public event EventHandler ItemMoving = delegate { };
        public event EventHandler ItemSizeChanged = delegate { };
        public event EventHandler ItemLocationChanged = delegate { };
        public event EventHandler<ItemClickedArgs> ItemClicked = delegate { };
        public event EventHandler<ItemClickedArgs> ItemHover = delegate { };
        public event EventHandler<PaintEventArgs> BeforePaint = delegate { };
        public event EventHandler<PaintEventArgs> AfterPaint = delegate { };
        public event EventHandler<PaintEventArgs> InitGraphics = delegate { };
        public event EventHandler ItemStartDrawing = delegate { };
        public event EventHandler<ItemDrawingArgs> ItemBeforeDrawing = delegate { };
        public event EventHandler<ItemDrawingArgs> ItemAfterDrawing = delegate { };
        public event EventHandler ItemEndDrawing = delegate { };
        #endregion

        #region "Constructors & Destructors"
        /// <summary>
        /// Turns on double-buffered user painting that redraws on resize and marks the control as
        /// not selectable. It then writes the canvas defaults into Setting and sets the selection
        /// colors, the status badge and the default cursor.
        /// </summary>
        public Canvas()
        {
            InitializeComponent();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);

            CanvasBackgroundImageScale = 1;
            CanvasBackgroundImage = null;
            CanvasMode = Mode.Design;
            CanvasDrawBackground = true;
            CanvasBackgroundImageX = 0;
            CanvasBackgroundImageY = 0;
            CanvasBackgroundColor = Color.Transparent;
            DrawVisibleOnly = false;

            SelectionColor = Color.FromArgb(50, 50, 50);
            SelectionCornerColor = Color.FromArgb(50, 50, 50);
            ShowUnitStatus = true;
            DefaultCursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Canvas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Canvas";
            this.Size = new System.Drawing.Size(354, 292);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Canvas_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Canvas_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Canvas_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Canvas_MouseUp);
            this.ResumeLayout(false);
        }
        #endregion

        public void SetCanvasDrawBackground(bool pEnabled)
        {
            CanvasDrawBackground = pEnabled;
        }
        #region "Drawing Operations"
        /// <summary>
        /// Grows any side below _UnitMinSize, optionally centers the unit in the control, appends
        /// it on top of the paint order and optionally makes it the only selected unit.
        /// UnitCountChanged is raised once here, in addition to whatever AddSelectedUnit raises
        /// when pSelected is true.
        /// </summary>
        public void AddUnit(Drawing pUnit, bool pPlaceCenter = true, bool pSelected = false)
        {
            if (pUnit.CanvasSize.Width < _UnitMinSize.Width) pUnit.CanvasSize = new SizeF(_UnitMinSize.Width, pUnit.CanvasSize.Height);
            if (pUnit.CanvasSize.Height < _UnitMinSize.Height) pUnit.CanvasSize = new SizeF(pUnit.CanvasSize.Width, _UnitMinSize.Height);
            // Centering uses the control's current size: in a 354 x 292 control a 100 x 50 unit is
            // placed at ((354-100)/2, (292-50)/2) = (127, 121).
            if (pPlaceCenter)
            {
                //fix the postion at midlde of canvas
                pUnit.CanvasLocation = Point.Round(new PointF(
                    (Width - pUnit.CanvasArea.Width) / 2,
                    (Height - pUnit.CanvasArea.Height) / 2));
            }

            _DrawingCollection.Add(pUnit);
            if (pSelected)
            {
                // The selection is cleared without an event and the unit is then added with
                // events, so UnitSelected is raised once, for the new single selection.
                ClearSelected(true);
                AddSelectedUnit(pUnit);
            }
            UnitCountChanged(this, new EventArgs());
        }
        /// <summary>
        /// Empties the selection but does not recompute _SelectedArea; callers that need the
        /// selection box and handles to disappear call RefreshSelectedArea afterwards.
        /// </summary>
        public void ClearSelected(bool pNoEvent = false)
        {
            _SelectedDrawingCollection.Clear();
            if (!pNoEvent) UnitSelected(this, new EventArgs());
        }
        /// <summary>
        /// Units that are not on the canvas, and units that are already selected, are ignored. With
        /// pNoEvent the selection box is not refreshed either, so a caller that adds several units
        /// quietly calls RefreshSelectedArea once when it is done.
        /// </summary>
        public void AddSelectedUnit(Drawing pUnit, bool pNoEvent = false)
        {
            if (_DrawingCollection.Contains(pUnit))
            {
                if (!_SelectedDrawingCollection.Contains(pUnit))
                {
                    _SelectedDrawingCollection.Add(pUnit);
                    if (!pNoEvent)
                    {
                        RefreshSelectedArea();
                        UnitSelected(this, new EventArgs());
                        UnitCountChanged(this, new EventArgs());
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of AddSelectedUnit: does nothing for a unit that is not selected, and pNoEvent
        /// also skips the RefreshSelectedArea call.
        /// </summary>
        public void UnselectUnit(Drawing pUnit, bool pNoEvent = false)
        {
            if (_SelectedDrawingCollection.Contains(pUnit))
            {
                _SelectedDrawingCollection.Remove(pUnit);
                if (!pNoEvent)
                {
                    RefreshSelectedArea();
                    UnitSelected(this, new EventArgs());
                    UnitCountChanged(this, new EventArgs());
                }
            }
        }
        public void RemoveAllUnit()
        {
            _DrawingCollection.Clear();
            _SelectedDrawingCollection.Clear();
            UnitCountChanged(this, new EventArgs());
        }
        /// <summary>
        /// Removes the unit from both the drawing list and the selection, and raises
        /// UnitCountChanged even when the unit was not on the canvas. _SelectedArea is left as it
        /// was, which is why RemoveSelectedUnit refreshes it afterwards.
        /// </summary>
        public void RemoveUnit(Drawing pUnit)
        {
            if (_DrawingCollection.Contains(pUnit)) _DrawingCollection.Remove(pUnit);
            if (_SelectedDrawingCollection.Contains(pUnit)) _SelectedDrawingCollection.Remove(pUnit);
            UnitCountChanged(this, new EventArgs());
        }
        public void RemoveSelectedUnit()
        {
            // Iterates over a copy because RemoveUnit takes each unit out of the live selection
            // list during the loop.
            _SelectedDrawingCollection.ToList().ForEach(_Unit =>
            {
                RemoveUnit(_Unit);
            });
            RefreshSelectedArea();
            UnitCountChanged(this, new EventArgs());
        }
        /// <summary>
        /// Goes through RemoveUnit, so besides moving the unit to the end of the list (painted
        /// last, hit first) it also drops the unit from the selection and raises UnitCountChanged.
        /// </summary>
        public void MoveToFront(Drawing pUnit)
        {
            if (_DrawingCollection.Contains(pUnit))
            {
                RemoveUnit(pUnit);
                _DrawingCollection.Add(pUnit);
            }
        }
        /// <summary>
        /// Same as MoveToFront but reinserts at index 0, so the unit is painted first and
        /// hit-tested last; it also leaves the selection.
        /// </summary>
        public void MoveToBack(Drawing pUnit)
        {
            if (_DrawingCollection.Contains(pUnit))
            {
                RemoveUnit(pUnit);
                _DrawingCollection.Insert(0, pUnit);
            }
        }
        /// <summary>
        /// Moves the unit one step up or down in paint order and leaves it in place at either end.
        /// For [A, B, C], raising A gives new index 1: removing A leaves [B, C], and reinserting at
        /// 1 gives [B, A, C]. As in MoveToFront, RemoveUnit also unselects the unit.
        /// </summary>
        public void ChangeLevel(Drawing pUnit, bool pIsUp)
        {
            if (_DrawingCollection.Contains(pUnit))
            {
                int _OrgLevel = _DrawingCollection.IndexOf(pUnit);
                int _NewLevel = _OrgLevel;
                if (pIsUp)
                {
                    if (_NewLevel < _DrawingCollection.Count - 1)
                    {
                        _NewLevel += 1;
                    }
                }
                else
                {
                    if (_NewLevel > 0)
                    {
                        _NewLevel -= 1;
                    }
                }

                if (_NewLevel != _OrgLevel)
                {
                    RemoveUnit(pUnit);
                    _DrawingCollection.Insert(_NewLevel, pUnit);
                }
            }
        }
        /// <summary>
        /// Same one-step move for layers. Because DrawArea paints layers in list order, moving a
        /// layer up draws its units over those of the layer below. The list is changed directly, so
        /// units keep their layer and their selection.
        /// </summary>
        public void ChangeLayerLevel(CanvasLayer pLayer, bool pIsUp)
        {
            if (_LayerCollection.Contains(pLayer))
            {
                int _OrgLevel = _LayerCollection.IndexOf(pLayer);
                int _NewLevel = _OrgLevel;
                if (pIsUp)
                {
                    if (_NewLevel < _LayerCollection.Count - 1)
                    {
                        _NewLevel += 1;
                    }
                }
                else
                {
                    if (_NewLevel > 0)
                    {
                        _NewLevel -= 1;
                    }
                }

                if (_NewLevel != _OrgLevel)
                {
                    _LayerCollection.Remove(pLayer);
                    _LayerCollection.Insert(_NewLevel, pLayer);
                }
            }
        }
        /// <summary>
        /// A null or empty key returns every layer; otherwise Key is matched ignoring case. The
        /// result is a new list, so callers may change the layer list while looping over it.
        /// </summary>
        public List<CanvasLayer> GetLayer(string pLayerKey = "")
        {
            var _Result = _LayerCollection.Where(_Layer => string.IsNullOrEmpty(pLayerKey) || string.Compare(pLayerKey, _Layer.Key, true) == 0);
            return _Result.ToList();
        }
        /// <summary>
        /// Works on the copy returned by GetLayer, since RemoveLayer removes entries from
        /// _LayerCollection during the loop.
        /// </summary>
        public void ClearLayer(bool pDeleteUnits)
        {
            var _Removings = GetLayer("");
            _Removings.ForEach(_Layer =>
            {
                RemoveLayer(_Layer, pDeleteUnits);
            });
        }
        public void AddLayer(CanvasLayer pLayer)
        {
            _LayerCollection.Add(pLayer);
        }
        /// <summary>
        /// Clears LayerKey on every unit of the layer, so units that are kept move into the group
        /// without a layer that DrawArea paints after all layers. With pDeleteUnits they are also
        /// removed from the canvas.
        /// </summary>
        public void RemoveLayer(CanvasLayer pLayer, bool pDeleteUnits)
        {
            if (_LayerCollection.Contains(pLayer))
            {
                List<Drawing> _Units = GetUnitCollection(pLayer.Key, false);
                _Units.ForEach(_Unit =>
                {
                    _Unit.LayerKey = "";
                    if (pDeleteUnits)
                    {
                        RemoveUnit(_Unit);
                    }
                });
                _LayerCollection.Remove(pLayer);
            }
        }
        /// <summary>
        /// Unions every unit's GetActualArea into a rectangle that starts as the empty one at (0,
        /// 0), so the result also spans the origin: a single unit at (50, 50) sized 10 x 10 yields
        /// (0, 0, 60, 60). With no units the result is the empty rectangle.
        /// </summary>
        public RectangleF GetUnitArea()
        {
            RectangleF _Area = new RectangleF();
            _DrawingCollection.ForEach(_Unit =>
            {
                _Area = RectangleF.Union(_Area, _Unit.GetActualArea());
            });
            return _Area;
        }

        /// <summary>
        /// Returns the live list itself, so adding, removing or reordering through it changes the
        /// canvas directly without raising UnitCountChanged.
        /// </summary>
        public List<Drawing> GetUnitCollection()
        {
            return _DrawingCollection;
        }
        /// <summary>
        /// Returns a new list in selection order, so callers can change it without affecting the
        /// canvas.
        /// </summary>
        public List<Drawing> GetSelectedUnitCollection()
        {
            return _SelectedDrawingCollection.ToList();
        }
        /// <summary>
        /// Returns the selected units ordered by their position in the drawing list, bottom first.
        /// Each index becomes a string key that is parsed back for sorting. Because every selected
        /// unit is on the canvas, the indexes are distinct and no entry overwrites another.
        /// </summary>
        public List<Drawing> GetSortedSelectedUnitCollection()
        {
            Dictionary<string, Drawing> _SortedSelectedList = new Dictionary<string, Drawing>();
            _SelectedDrawingCollection.ForEach(_Unit =>
            {
                int _Level = _DrawingCollection.IndexOf(_Unit);
                _SortedSelectedList[_Level.ToString()] = _Unit;
            });
            var _Result = _SortedSelectedList.OrderBy(_Unit => int.Parse(_Unit.Key)).Select(_Unit => _Unit.Value);
            return _Result.ToList();
        }

        /// <summary>
        /// With pNoLayerOnly, only units whose LayerKey is null or empty are returned and pLayerKey
        /// is ignored. Otherwise an empty pLayerKey matches every unit, and a non-empty one matches
        /// LayerKey ignoring case. pSelectedOnly narrows either result to the selection, and the
        /// order always follows the drawing list.
        /// </summary>
        public List<Drawing> GetUnitCollection(string pLayerKey, bool pSelectedOnly, bool pNoLayerOnly = false)
        {
            List<Drawing> _Result = new List<Drawing>();
            if (pNoLayerOnly)
            {
                var _Units = _DrawingCollection.Where(_Item => string.IsNullOrEmpty(_Item.LayerKey)).Where(_Unit =>
                {
                    if (pSelectedOnly) return _SelectedDrawingCollection.Contains(_Unit);
                    return true;
                });
                _Result.AddRange(_Units.ToArray());
            }
            else
            {
                var _Units = _DrawingCollection.Where(_Item => string.IsNullOrEmpty(pLayerKey) || string.Compare(pLayerKey, _Item.LayerKey, true) == 0).Where(_Unit =>
                {
                    if (pSelectedOnly) return _SelectedDrawingCollection.Contains(_Unit);
                    return true;
                });
                _Result.AddRange(_Units.ToArray());
            }
            return _Result;
        }
        /// <summary>
        /// Recomputes the selection box from the current selection and requests a repaint. Call it
        /// after any change to _SelectedDrawingCollection made without the event-raising helpers.
        /// </summary>
        public void RefreshSelectedArea()
        {
            _SelectedArea = GetSelectedAreaRect(_SelectedDrawingCollection);
            InvalidateOptimized();
        }
        public RectangleF GetSelectedArea()
        {
            return _SelectedArea;
        }
        private RectangleF GetRedrawArea()
        {
            return GetRedrawArea(RectangleF.Empty);
        }
        private RectangleF GetRedrawArea(RectangleF pDefault)
        {
            RectangleF _BKArea = pDefault;
            if (Parent == null) return _BKArea;
            if (Width > Parent.Width && Height > Parent.Height)
            {
                _BKArea = new RectangleF(Location.X * -1, Location.Y * -1, Parent.Width, Parent.Height);
            }
            return _BKArea;
        }
        /// <summary>
        /// Builds the invalidation region from the selected units or from all units. Each unit's
        /// GetActualArea is grown by 50 pixels on every side, so outlines, handles and the lock
        /// badge around a unit are repainted too: a unit at (10, 10) sized 20 x 20 adds (-40, -40,
        /// 120, 120).
        /// </summary>
        private Region GetRedrawAreaUnitOnly(bool pSelectOnly)
        {
            Region _Region = new Region();
            if (pSelectOnly)
            {
                _SelectedDrawingCollection.ForEach(_Unit =>
                 {
                     RectangleF _Rect = new RectangleF(_Unit.GetActualArea().Left - 50, _Unit.GetActualArea().Top - 50,
                         _Unit.GetActualArea().Width + 100, _Unit.GetActualArea().Height + 100);
                     _Region.Union(_Rect);
                 });
            }
            else
            {
                _DrawingCollection.ForEach(_Unit =>
                {
                    RectangleF _Rect = new RectangleF(_Unit.GetActualArea().Left - 50, _Unit.GetActualArea().Top - 50,
                        _Unit.GetActualArea().Width + 100, _Unit.GetActualArea().Height + 100);
                    _Region.Union(_Rect);
                });
            }
            return _Region;
        }
        private bool StopInvalidate
        {
            get { return _StopInvalidate; }
            set
            {
                _StopInvalidate = value;
                if (!_StopInvalidate) InvalidateOptimized();
            }
        }
        #endregion

        #region "Action"
        /// <summary>
        /// SizeAll while moving the control, otherwise the DefaultCursor that the host can set.
        /// </summary>
        private Cursor GetDefaultCursor()
        {
            if (_ControlMovingMode)
            {
                return Cursors.SizeAll;
            }
            else
            {
                return DefaultCursor;
            }
        }
        /// <summary>
        /// Checks units from the top of the paint order down, so overlapping units resolve to the
        /// one drawn last. The point is treated as a 1 x 1 rectangle and tested against CanvasArea,
        /// and units rejected by FilterHitTest are skipped. Returns null when nothing is hit.
        /// </summary>
        public Drawing GetHitTest(PointF pPoint)
        {
            RectangleF _MouseHit = new RectangleF(pPoint.X, pPoint.Y, 1, 1);
            //Get hit mouse point

            var _DrawingCollectionList = _DrawingCollection.ToList();
            _DrawingCollectionList.Reverse();
            foreach (var _Drawing in _DrawingCollectionList)
            {
                if (FilterHitTest(_Drawing))
                {
                    if (_MouseHit.IntersectsWith(_Drawing.CanvasArea))
                    {
                        return _Drawing;
                    }
                }
            }
            return null;
        }
        public List<Drawing> GetUnitByKey(string pKey, bool pIgnoreCase)
        {
            var _Items = _DrawingCollection.Where(_Drawing => string.Compare(_Drawing.CanvasKey, pKey, pIgnoreCase) == 0);
            return _Items.ToList();
        }
        /// <summary>
        /// Walks the drawings whose CanvasKey matches, in paint order. For the first of them that
        /// has a CellList entry with a matching Key, it returns that entry's value. Returns null
        /// when there is no match, and both comparisons follow pIgnoreCase.
        /// </summary>
        public Cell GetCellByKey(string pDrawingKey, string pCellKey, bool pIgnoreCase)
        {
            Cell _Result = null;
            var _Drawings = _DrawingCollection.Where(_Drawing => string.Compare(_Drawing.CanvasKey, pDrawingKey, pIgnoreCase) == 0);
            foreach (var _Drawing in _Drawings)
            {
                var _Cells = _Drawing.CellList.Where(_Cell => string.Compare(_Cell.Key, pCellKey, pIgnoreCase) == 0).Select(_Cell => _Cell.Value);
                if (_Cells.Count() > 0)
                {
                    _Result = _Cells.First();
                    break;
                }
            }
            return _Result;
        }
        /// <summary>
        /// Bounding box of the units' CanvasArea, widened by _SelectGapSize on every side. For
        /// units at (10, 10, 20, 20) and (50, 5, 10, 10), the corners are (10, 5) and (60, 30),
        /// giving (10, 5, 50, 25) with a gap of zero. An empty list gives RectangleF.Empty.
        /// </summary>
        public RectangleF GetSelectedAreaRect(List<Drawing> pCollection)
        {
            RectangleF _Result = RectangleF.Empty;
            if (pCollection.Count > 0)
            {
                PointF _StartPoint = new PointF(pCollection[0].CanvasArea.X, pCollection[0].CanvasArea.Y);
                PointF _EndPoint = new PointF(pCollection[0].CanvasArea.Right, pCollection[0].CanvasArea.Bottom);
                pCollection.ForEach(_Unit =>
                {
                    _StartPoint.X = Math.Min(_StartPoint.X, _Unit.CanvasArea.X);
                    _StartPoint.Y = Math.Min(_StartPoint.Y, _Unit.CanvasArea.Y);
                    _EndPoint.X = Math.Max(_EndPoint.X, _Unit.CanvasArea.Right);
                    _EndPoint.Y = Math.Max(_EndPoint.Y, _Unit.CanvasArea.Bottom);
                });
                _Result = new RectangleF(_StartPoint.X, _StartPoint.Y, _EndPoint.X - _StartPoint.X, _EndPoint.Y - _StartPoint.Y);
                _Result.X -= _SelectGapSize;
                _Result.Y -= _SelectGapSize;
                _Result.Width += _SelectGapSize * 2;
                _Result.Height += _SelectGapSize * 2;
            }
            else
            {
                _Result = RectangleF.Empty;
            }
            return _Result;
        }

        /// <summary>
        /// Decides what a press means. Read-only mode only clears drag state, select-only mode
        /// reports the clicked unit and cell through ItemClicked, and control-moving mode records
        /// the press. In design mode, a press on a resize handle starts sizing, and a press inside
        /// the box of a multi-selection keeps it for a group drag. Any other press reselects the
        /// topmost unit under the pointer, adding it to the selection when Ctrl is held.
        /// </summary>
        private void Canvas_MouseDown(object sender, MouseEventArgs e)
        {
            // While a control drag is in progress, further presses are ignored until the release.
            if (_ControlMovingMouseDown) return;

            if (CanvasMode == Mode.Readonly) { ClearMoveAction(); return; }
            RectangleF _MouseHit = new RectangleF(e.X, e.Y, 1, 1);

            if (CanvasMode == Mode.SelectOnly)
            {
                Drawing _Drawing = GetHitTest(_MouseHit.Location);
                if (_Drawing != null && _Drawing.CanvasAllowSelect)
                {
                    Cell _Cell = _Drawing.GetCellInfoHitTest(e.Location, true);
                    ItemClicked(this, new ItemClickedArgs(_Drawing, _Cell, e));
                }
                return;
            }

            if (_ControlMovingMode)
            {
                _ControlMovingMouseDown = true;
                _ControlMovingLocation = e.Location;
                return;
            }

            bool _HasFocused = Focus();
            _DownSelecting = false;
            _Sizing = false;
            _SizingDirection = Direction.None;
            _MouseDown = true;
            _DownPoint = _MouseHit.Location;

            // Handles are checked before units, so a press on a handle starts a resize even when a
            // unit lies under it.
            if (_SelectedArea != Rectangle.Empty)
            {
                //Check the anchors are hitted (for resizing selected area)
                Direction _Direction = GetNodeDirection(_MouseHit);
                if (_Direction != Direction.None)
                {
                    _Sizing = true;
                    _SizingDirection = _Direction;
                    return;
                }
            }

            // Snapshot of the selection, compared at the end so that UnitSelected is raised only
            // when the set of selected units changed.
            List<Drawing> _OldSelectedCollection = new List<Drawing>();
            _OldSelectedCollection.AddRange(_SelectedDrawingCollection.ToArray());

            //Move selected units
            if (_SelectedDrawingCollection.Count >= 2)
            {
                // A press inside the box of a multi-selection returns with the selection
                // untouched, so the move that follows drags all selected units together.
                if (_MouseHit.IntersectsWith(GetSelectedArea()))
                {
                    return;
                }
                else
                {
                    int _Count = 0;
                    foreach (Drawing _Drawing in _SelectedDrawingCollection)
                    {
                        if (_MouseHit.IntersectsWith(_Drawing.CanvasArea)) _Count++;
                    }
                    if (_SelectedDrawingCollection.Count >= 2 && ModifierKeys == Keys.Control)
                    {
                        foreach (Drawing _Drawing in _SelectedDrawingCollection)
                        {
                            if (_MouseHit.IntersectsWith(_Drawing.CanvasArea))
                            {
                                _SelectedDrawingCollection.Remove(_Drawing);
                                RefreshSelectedArea();
                                break;
                            }
                        }
                    }
                    if (_Count > 0) return;
                }
            }

            //Select unit
            if (ModifierKeys != Keys.Control) _SelectedDrawingCollection.Clear();
            // Unless Ctrl is held, the selection was just cleared. Only the topmost unit under the
            // pointer is then added, because the loop stops at the first hit.
            var _DrawingCollectionList = _DrawingCollection.ToList();
            _DrawingCollectionList.Reverse();
            foreach (var _Drawing in _DrawingCollectionList)
            {
                if (FilterHitTest(_Drawing))
                {
                    if (_MouseHit.IntersectsWith(_Drawing.CanvasArea))
                    {
                        if (!_SelectedDrawingCollection.Contains(_Drawing)) _SelectedDrawingCollection.Add(_Drawing);
                        break;
                    }
                }
            }

            RefreshSelectedArea();

            // When nothing is under the pointer and nothing was kept with Ctrl, move handling
            // switches to rubber-band selection.
            if (_SelectedDrawingCollection.Count <= 0) _DownSelecting = true;

            if (CheckSelectedUnitChanged(_OldSelectedCollection))
                UnitSelected(this, new EventArgs());
        }
        /// <summary>
        /// Compares membership only, so the same units in a different order count as no change: old
        /// {A, B} and new {B, A} give false, while old {A} and new {A, B} give true.
        /// </summary>
        private bool CheckSelectedUnitChanged(List<Drawing> pOldCollection)
        {
            bool _ChangedFlag = false;
            if (_SelectedDrawingCollection.Count == 0 && pOldCollection.Count == 0)
            {
                return _ChangedFlag;
            }

            var _DroppedUnits = pOldCollection.Where(_Unit => !_SelectedDrawingCollection.Contains(_Unit));
            if (_DroppedUnits.Count() > 0)
            {
                _ChangedFlag = true;
            }
            else
            {
                var _AddUnits = _SelectedDrawingCollection.Where(_Unit => !pOldCollection.Contains(_Unit));
                if (_AddUnits.Count() > 0)
                {
                    _ChangedFlag = true;
                }
            }

            return _ChangedFlag;
        }
        /// <summary>
        /// Ends any gesture. A control drag simply stops, a resize refreshes the box and raises
        /// ItemSizeChanged, and a move raises ItemLocationChanged once. Drag state is then cleared
        /// and UnitSelected is raised on every release, even when the selection did not change.
        /// </summary>
        private void Canvas_MouseUp(object sender, MouseEventArgs e)
        {
            if (_ControlMovingMode)
            {
                _ControlMovingMouseDown = false;
                return;
            }

            if (_Sizing)
            {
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
        /// <summary>
        /// Resets the cursor, then does one of four things: move the control, grow the rubber band,
        /// drag or resize the selection, or show a resize cursor over a handle. In select-only mode
        /// it also raises ItemHover for the unit under the pointer.
        /// </summary>
        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = GetDefaultCursor();
            if (_ControlMovingMode&&_ControlMovingMouseDown)
            {
                // e.Location is relative to the control, which moves along with the pointer, so
                // subtracting the press offset keeps the same point of the control under the
                // cursor. At Location (-100, -50), with a press at (200, 150) and the pointer now
                // at (210, 140), the new location is (-90, -60) before clamping.
                Point _NewPoint = new Point(Location.X - (_ControlMovingLocation.X - e.Location.X),
                    Location.Y - (_ControlMovingLocation.Y - e.Location.Y));
                Location = CheckCanvasLocation(_NewPoint);
                return;
            }

            _DownPointRect = RectangleF.Empty;
            if (_DownSelecting)
            {
                // Normalizes the band so it has a positive size whichever way the pointer went: a
                // press at (100, 80) and the pointer at (40, 120) give (40, 80, 60, 40).
                _DownPointRect = new RectangleF(0, 0, Math.Abs(e.Location.X - _DownPoint.X), Math.Abs(e.Location.Y - _DownPoint.Y));
                if (e.Location.X > _DownPoint.X) _DownPointRect.X = _DownPoint.X;
                else _DownPointRect.X = e.Location.X;
                if (e.Location.Y > _DownPoint.Y) _DownPointRect.Y = _DownPoint.Y;
                else _DownPointRect.Y = e.Location.Y;

                //Filter selected range
                _DrawingCollection.ForEach(_Unit =>
                {
                    // Every unit that passes FilterHitTest is selected exactly when it touches the
                    // band, so shrinking the band also unselects the units it no longer covers.
                    if (FilterHitTest(_Unit))
                    {
                        if (_Unit.CanvasArea.IntersectsWith(_DownPointRect))
                        {
                            if (!_SelectedDrawingCollection.Contains(_Unit))
                            {
                                _SelectedDrawingCollection.Add(_Unit);
                            }
                        }
                        else
                        {
                            if (_SelectedDrawingCollection.Contains(_Unit)) _SelectedDrawingCollection.Remove(_Unit);
                        }
                    }
                });

                RefreshSelectedArea();
                InvalidateOptimized();
                UnitSelected(this, new EventArgs());
            }
            else if (_MouseDown && e.Button == System.Windows.Forms.MouseButtons.Left && _SelectedDrawingCollection.Count > 0)
            {
                // Offset since the last event: with _DownPoint at (100, 100) and the pointer at
                // (105, 98), each unlocked selected unit moves by (5, -2). Locked units stay where
                // they are but remain selected.
                PointF _NewPoint = new PointF(e.X - _DownPoint.X, e.Y - _DownPoint.Y);
                PointF _TempPoint = e.Location;
                if (!_Sizing)
                {
                    //Move selected units (When drag move)
                    _SelectedDrawingCollection.ForEach(_Unit =>
                    {
                        if (_Unit.Locked) return;
                        RectangleF _Area = _Unit.CanvasArea;
                        _Area.X += _NewPoint.X;
                        _Area.Y += _NewPoint.Y;
                        _Unit.CanvasLocation = _Area.Location;
                    });
                    _ItemMoved = true;
                }
                else
                {
                    ChangeDirectionCursor(_SizingDirection);
                    // ChangeNodeSize returns the pointer unchanged, so during a resize _DownPoint
                    // also simply follows the pointer.
                    _TempPoint = ChangeNodeSize(_SizingDirection, _TempPoint);
                }
                RefreshSelectedArea();
                _DownPoint = _TempPoint;

                if (_Sizing) ItemSizing(this, new EventArgs());
                else ItemMoving(this, new EventArgs());
            }
            else if (!_MouseDown && _SelectedDrawingCollection.Count > 0)
            {
                //When just hover
                Direction _Direction = GetNodeDirection(new RectangleF(e.Location, new SizeF(1, 1)));
                ChangeDirectionCursor(_Direction);
            }

            //Event
            if (CanvasMode == Mode.SelectOnly)
            {
                // The hand cursor shows over a selectable unit, but for a unit with ShowCellDetail
                // only when the pointer is over one of its cells. ItemHover handlers may replace
                // _Args.Cursor, and the cursor is set from it after they return.
                Drawing _Drawing = GetHitTest(e.Location);
                ItemClickedArgs _Args = new ItemClickedArgs(_Drawing, null, e, Cursor);
                if (_Drawing != null)
                {
                    if (_Drawing.CanvasAllowSelect)
                    {
                        Cell _Cell = _Drawing.GetCellInfoHitTest(e.Location, true);
                        if (_Drawing.ShowCellDetail)
                        {
                            if (_Cell != null)
                            {
                                Cursor = Cursors.Hand;
                                _Args.Cell = _Cell;
                                _Args.Cursor = Cursor;
                            }
                        }
                        else
                        {
                            Cursor = Cursors.Hand;
                            _Args.Cell = _Cell;
                            _Args.Cursor = Cursor;
                        }
                    }
                }
                ItemHover(this, _Args);
                Cursor = _Args.Cursor;
            }
        }
        /// <summary>
        /// Clamps a location for the control inside its Parent, which must not be null. A canvas
        /// larger than the parent is kept covering it: X stays at most 0 and the right edge stays
        /// right of the client area. With a 400-wide parent and a 1000-wide canvas, X = 50 becomes
        /// 0 and X = -700 becomes -600. On an axis where the canvas is smaller it is centered
        /// instead, so a 300-wide canvas gets X = 50.
        /// </summary>
        public Point CheckCanvasLocation(Point pPoint)
        {
            Rectangle _Area = Parent.ClientRectangle;
            if (pPoint.X > 0) pPoint.X = 0;
            if (pPoint.Y > 0) pPoint.Y = 0;
            if (Width + pPoint.X < _Area.Right) pPoint.X = _Area.Width - Width;
            if (Height + pPoint.Y < _Area.Bottom) pPoint.Y = _Area.Height - Height;
            if (Width < _Area.Width)
            {
                pPoint.X = (_Area.Width - Width) / 2;
            }
            if (Height < _Area.Height)
            {
                pPoint.Y = (_Area.Height - Height) / 2;
            }
            return pPoint;
        }
        /// <summary>
        /// Ends the press, resize and rubber-band states and repaints; _ItemMoved and the
        /// control-drag state are reset elsewhere.
        /// </summary>
        private void ClearMoveAction()
        {
            _MouseDown = false;
            _Sizing = false;
            _DownSelecting = false;
            InvalidateOptimized();
        }
        /// <summary>
        /// Same reset as setting ControlMovingMode to false, but the cursor is not updated; the
        /// next mouse move restores it through GetDefaultCursor.
        /// </summary>
        public void CancelControlMoving()
        {
            _ControlMovingMode = false;
            _ControlMovingMouseDown = false;
            _ControlMovingLocation = Point.Empty;
        }
        /// <summary>
        /// Hook for subclasses: units for which it returns false are skipped by hit testing, press
        /// selection and rubber-band selection. Drawing is not affected.
        /// </summary>
        public virtual bool FilterHitTest(Drawing pItem)
        {
            return true;
        }
        #endregion

        #region "Rectangle Nodes"
        /// <summary>
        /// Always resets to the default cursor first, and during control moving keeps that SizeAll
        /// cursor. Opposite corners share a diagonal arrow, so TopLeft and BottomRight both use
        /// SizeNWSE.
        /// </summary>
        private void ChangeDirectionCursor(Direction pDirection)
        {
            Cursor = GetDefaultCursor();
            if (_ControlMovingMode) return;
            switch (pDirection)
            {
                case Direction.None: break;
                case Direction.Left: Cursor = Cursors.SizeWE; break;
                case Direction.Right: Cursor = Cursors.SizeWE; break;
                case Direction.Top: Cursor = Cursors.SizeNS; break;
                case Direction.Bottom: Cursor = Cursors.SizeNS; break;
                case Direction.TopLeft: Cursor = Cursors.SizeNWSE; break;
                case Direction.TopRight: Cursor = Cursors.SizeNESW; break;
                case Direction.BottomLeft: Cursor = Cursors.SizeNESW; break;
                case Direction.BottomRight: Cursor = Cursors.SizeNWSE; break;
                case Direction.Center: break;
            }
        }
        /// <summary>
        /// Places 6 x 6 handles inside the area, at the four corners and the middles of the four
        /// edges. For (10, 20, 100, 50), Top is at (57, 20), Bottom at (57, 64), Left at (10, 42)
        /// and Right at (104, 42). DrawArea paints these same rectangles, so hit testing and
        /// drawing agree.
        /// </summary>
        private Dictionary<Direction, RectangleF> GenerateNodes(RectangleF pArea)
        {
            int _NodeSize = 6; // Node W and H
            Dictionary<Direction, RectangleF> _NodeList = new Dictionary<Direction, RectangleF>();
            _NodeList[Direction.Top] = new RectangleF(pArea.X + (pArea.Width - _NodeSize) / 2, pArea.Y, _NodeSize, _NodeSize);
            _NodeList[Direction.Bottom] = new RectangleF(pArea.X + (pArea.Width - _NodeSize) / 2, pArea.Y + pArea.Height - _NodeSize, _NodeSize, _NodeSize);
            _NodeList[Direction.Left] = new RectangleF(pArea.X, pArea.Y + (pArea.Height - _NodeSize) / 2, _NodeSize, _NodeSize);
            _NodeList[Direction.Right] = new RectangleF(pArea.X + pArea.Width - _NodeSize, pArea.Y + (pArea.Height - _NodeSize) / 2, _NodeSize, _NodeSize);
            _NodeList[Direction.TopLeft] = new RectangleF(pArea.X, pArea.Y, _NodeSize, _NodeSize);
            _NodeList[Direction.BottomLeft] = new RectangleF(pArea.X, pArea.Y + pArea.Height - _NodeSize, _NodeSize, _NodeSize);
            _NodeList[Direction.TopRight] = new RectangleF(pArea.X + pArea.Width - _NodeSize, pArea.Y, _NodeSize, _NodeSize);
            _NodeList[Direction.BottomRight] = new RectangleF(pArea.X + pArea.Width - _NodeSize, pArea.Y + pArea.Height - _NodeSize, _NodeSize, _NodeSize);
            return _NodeList;
        }
        /// <summary>
        /// Returns the handle of the selection box that the pointer rectangle touches, or None when
        /// there is no selection or no handle is hit. If the box is small enough for handles to
        /// overlap, the first match met while enumerating the dictionary wins.
        /// </summary>
        private Direction GetNodeDirection(RectangleF pPoint)
        {
            Direction _Result = Direction.None;
            if (_SelectedArea != Rectangle.Empty)
            {
                var _NodeList = GenerateNodes(_SelectedArea);
                foreach (var _Node in _NodeList.Keys.ToList())
                {
                    if (pPoint.IntersectsWith(_NodeList[_Node]))
                    {
                        _Result = _Node;
                        break;
                    }
                }
            }
            return _Result;
        }
        #endregion

        #region "Drawing"
        /// <summary>
        /// Repaints only the cell's Area and, like InvalidateOptimized, does nothing while
        /// _StopInvalidate is set.
        /// </summary>
        public void InvalidateCell(Cell pCell)
        {
            if (_StopInvalidate) return;
            Invalidate(new Region(pCell.Area));
        }
        public void InvalidateOptimized(bool pSelectedAreaOnly = false)
        {
            if (_StopInvalidate) return;
            Invalidate(GetRedrawAreaUnitOnly(pSelectedAreaOnly));
        }
        /// <summary>
        /// Resizes the selection toward the pointer for the given handle. A single unlocked unit is
        /// resized from its own CanvasArea, and its aspect ratio is kept when Shift is held or the
        /// unit has KeepProportion. For several units, the gap is stripped from the selection box
        /// and the box is resized. Each unlocked unit's offset within the box and its size are then
        /// scaled by the box's width and height ratios.
        /// </summary>
        private PointF ChangeNodeSize(Direction pDirection, PointF pCurrentPoint)
        {
            bool _MinHeight = false;
            bool _MinWidth = false;

            if (_SelectedDrawingCollection.Count == 1)
            {
                if (!_SelectedDrawingCollection[0].Locked)
                {
                    RectangleF _NewSelectedArea = ResizeNode(pDirection, _SelectedDrawingCollection[0].CanvasArea, pCurrentPoint, _UnitMinSize, ref _MinWidth, ref _MinHeight);
                    if (ModifierKeys == Keys.Shift || _SelectedDrawingCollection[0].KeepProportion)
                        _NewSelectedArea = KeepRatio(_NewSelectedArea, pDirection, _SelectedDrawingCollection[0].CanvasSize.Width, _SelectedDrawingCollection[0].CanvasSize.Height);
                    _SelectedDrawingCollection[0].CanvasLocation = _NewSelectedArea.Location;
                    _SelectedDrawingCollection[0].CanvasSize = _NewSelectedArea.Size;
                }
            }
            else
            {
                RectangleF _OriSelectedArea = _SelectedArea;
                _OriSelectedArea.X += _SelectGapSize;
                _OriSelectedArea.Y += _SelectGapSize;
                _OriSelectedArea.Width -= _SelectGapSize * 2;
                _OriSelectedArea.Height -= _SelectGapSize * 2;
                PointF _NewPonit = pCurrentPoint;
                RectangleF _NewSelectedArea = ResizeNode(pDirection, _OriSelectedArea, _NewPonit, _UnitMinSize, ref _MinWidth, ref _MinHeight);

                if (ModifierKeys == Keys.Shift)
                {
                    _NewSelectedArea = KeepRatio(_NewSelectedArea, pDirection, _OriSelectedArea.Width, _OriSelectedArea.Height);
                }

                // Dragging Right on a (0, 0, 100, 100) box to x = 150 gives a width scale of 1.5
                // and a height scale of 1: a unit at (20, 10) sized 40 x 40 moves to (30, 10) and
                // becomes 60 x 40.
                float _WidthScale = _NewSelectedArea.Width / _OriSelectedArea.Width;
                float _HeightScale = _NewSelectedArea.Height / _OriSelectedArea.Height;

                _SelectedDrawingCollection.ForEach(_Unit =>
                {
                    if (_Unit.Locked) return;
                    float _OriX = (_Unit.CanvasLocation.X - _OriSelectedArea.Left) * _WidthScale;
                    float _OriY = (_Unit.CanvasLocation.Y - _OriSelectedArea.Top) * _HeightScale;
                    float _NewWidth = _Unit.CanvasArea.Width * _WidthScale;
                    float _NewHeight = _Unit.CanvasArea.Height * _HeightScale;
                    // When the handle moved the left or top edge, the scaled offset is also
                    // shifted by how far that edge moved. Dragging Left from x = 0 to 20 on a
                    // 100-wide box gives scale 0.8, so a unit at x = 20 goes to 20 * 0.8 + 20 = 36
                    // and keeps its relative place in the narrower box.
                    if (pDirection == Direction.Left || pDirection == Direction.BottomLeft)
                    {
                        _OriX += _NewSelectedArea.Left - _OriSelectedArea.Left;
                    }
                    else if (pDirection == Direction.Top || pDirection == Direction.TopRight)
                    {
                        _OriY += _NewSelectedArea.Top - _OriSelectedArea.Top;                      
                    }
                    else if (pDirection == Direction.TopLeft)
                    {
                        _OriX += _NewSelectedArea.Left - _OriSelectedArea.Left;
                        _OriY += _NewSelectedArea.Top - _OriSelectedArea.Top;
                    }
                    else
                    {
                        _OriX = (_Unit.CanvasLocation.X - _OriSelectedArea.Left) * _WidthScale;
                        _OriY = (_Unit.CanvasLocation.Y - _OriSelectedArea.Top) * _HeightScale;
                    }
                    _Unit.CanvasLocation = new PointF(_OriSelectedArea.Left + _OriX, _OriSelectedArea.Top + _OriY);
                    _Unit.CanvasSize = new SizeF(_NewWidth, _NewHeight);
                });
            }
            return pCurrentPoint;
        }
        /// <summary>
        /// Forces the area to the height-to-width ratio of pWidth and pHeight. For side handles and
        /// corners the height follows the width; for the top and bottom handles the width follows
        /// the height. The origin is then moved back by the size change on the axis that the switch
        /// picks. Dragging TopLeft of a 200 x 100 shape (ratio 0.5) to 300 x 100 makes it 300 x 150
        /// and moves Y up by 50, which keeps the bottom edge.
        /// </summary>
        private RectangleF KeepRatio(RectangleF pArea, Direction pDirection, float pWidth, float pHeight)
        {
            RectangleF _Result = pArea;
            float _Ratio = 1;
            _Ratio = pHeight / pWidth;
            if (pDirection == Direction.Left || pDirection == Direction.Right || pDirection == Direction.BottomLeft
                || pDirection == Direction.BottomRight || pDirection == Direction.TopLeft || pDirection == Direction.TopRight)
            {
                _Result.Size = new SizeF(_Result.Width, _Result.Width * _Ratio);
            }
            else
            {
                _Result.Size = new SizeF(_Result.Height / _Ratio, _Result.Height);
            }

            float _WidthGap = _Result.Size.Width - pArea.Size.Width;
            float _HeightGap = _Result.Size.Height - pArea.Size.Height;

            switch (pDirection)
            {
                case Direction.None: break;
                case Direction.Left: _Result.X -= _WidthGap; break;
                case Direction.Right: _Result.X -= _WidthGap; break;
                case Direction.Top: _Result.Y -= _HeightGap; break;
                case Direction.Bottom: _Result.Y -= _HeightGap; break;
                case Direction.TopLeft: _Result.Y -= _HeightGap; break;
                case Direction.TopRight: _Result.Y -= _HeightGap; break;
                case Direction.BottomLeft: _Result.X -= _WidthGap; break;
                case Direction.BottomRight: break;
                case Direction.Center: break;
            }
            return _Result;
        }
        /// <summary>
        /// Moves the dragged edges of pArea to the pointer. Gaps are measured from the area's
        /// top-left corner, so a right or bottom edge takes the gap as its new size. A left or top
        /// edge instead moves the origin by the gap and shrinks by the same amount, which keeps the
        /// opposite edge. For (10, 10, 100, 50), dragging Right to x = 60 gives width 50, and
        /// dragging Left to x = 30 gives X = 30 and width 80.
        /// </summary>
        private RectangleF ResizeNode(Direction pDirection, RectangleF pArea, PointF pNewPoint, SizeF pMinSize, ref bool pMinWidth, ref bool pMinHeight)
        {
            RectangleF _NewSize = pArea;
            float _WidthGap = pNewPoint.X - _NewSize.X;
            float _HeightGap = pNewPoint.Y - _NewSize.Y;

            switch (pDirection)
            {
                case Direction.None: break;
                case Direction.Left: _NewSize.Width -= _WidthGap; _NewSize.X += _WidthGap; break;
                case Direction.Right: _NewSize.Width = _WidthGap; break;
                case Direction.Top: _NewSize.Height -= _HeightGap; _NewSize.Y += _HeightGap; break;
                case Direction.Bottom: _NewSize.Height = _HeightGap; break;
                case Direction.TopLeft: _NewSize.Width -= _WidthGap; _NewSize.Height -= _HeightGap; _NewSize.Y += _HeightGap; _NewSize.X += _WidthGap; break;
                case Direction.TopRight: _NewSize.Width = _WidthGap; _NewSize.Height -= _HeightGap; _NewSize.Y += _HeightGap; break;
                case Direction.BottomLeft: _NewSize.Width -= _WidthGap; _NewSize.Height = _HeightGap; _NewSize.X += _WidthGap; break;
                case Direction.BottomRight: _NewSize.Width = _WidthGap; _NewSize.Height = _HeightGap; break;
                case Direction.Center: break;
            }

            // A drag past the opposite edge yields a size below the minimum, which is raised to
            // pMinSize. When the top or left edge moved, the origin is recomputed from the current
            // bottom or right so that edge stays. Dragging Top of (10, 10, 100, 50) to y = 80
            // gives Y 80, height -20 and bottom 60, so Y becomes 59 with height 1.
            if (pMinSize != Size.Empty)
            {
                if (_NewSize.Height < pMinSize.Height)
                {
                    if (_NewSize.Y != pArea.Y) _NewSize.Y = _NewSize.Bottom - pMinSize.Height;
                    _NewSize.Height = pMinSize.Height;
                    pMinHeight = true;
                }
                if (_NewSize.Width < pMinSize.Width)
                {
                    if (_NewSize.X != pArea.X) _NewSize.X = _NewSize.Right - pMinSize.Width;
                    _NewSize.Width = pMinSize.Width;
                    pMinWidth = true;
                }
            }
            return _NewSize;
        }
        /// <summary>
        /// Paints everything into the given graphics in a fixed order: background fill, background
        /// image, each layer's units, units without a layer, then the selection overlay when
        /// pDrawSelection is set. Units whose LayerKey names no layer in the list are not painted,
        /// unless some layer's Key is empty, which matches every unit. Any exception replaces the
        /// output with a white fill and the error text in red.
        /// </summary>
        public void DrawArea(Graphics _TargetGraphic, Rectangle _Area, bool pDrawSelection = true)
        {
            try
            {
                // The tiled brush takes priority; the solid color is used only when the tile is
                // off and the color is not Transparent.
                if (CanvasDrawBackground)
                {
                    _TargetGraphic.FillRectangle(_BackgroundBrush, _Area);
                }
                else if (CanvasBackgroundColor != Color.Transparent)
                {
                    _TargetGraphic.FillRectangle(new SolidBrush(CanvasBackgroundColor), _Area);
                }
                // The image is drawn at its pixel size times the scale, with its top-left at the
                // configured X and Y: a 200 x 100 image at scale 1.5 fills 300 x 150.
                if (CanvasBackgroundImage != null)
                {
                    _TargetGraphic.DrawImage(CanvasBackgroundImage,
                        new RectangleF(CanvasBackgroundImageX, CanvasBackgroundImageY,
                        CanvasBackgroundImage.Width * CanvasBackgroundImageScale, CanvasBackgroundImage.Height * CanvasBackgroundImageScale),
                        new RectangleF(0, 0, CanvasBackgroundImage.Width, CanvasBackgroundImage.Height), GraphicsUnit.Pixel);
                }

                ItemStartDrawing(this, new EventArgs());
                foreach (var _Layer in _LayerCollection)
                {
                    GetUnitCollection(_Layer.Key, false,false).ForEach(_Unit =>
                    {
                        // When the selection is not drawn, Locked is cleared for the call and
                        // restored afterwards, so the lock badge that DrawAreaUnit paints for
                        // locked selected units is left out.
                        bool _HaveToLockUnit = _Unit.Locked;
                        if (!pDrawSelection) _Unit.Locked = false;
                        DrawAreaUnit(_TargetGraphic, ref _Area, _Unit, _Layer);
                        _Unit.Locked = _HaveToLockUnit;
                    });
                }
                //Read the Units which layer removed
                GetUnitCollection("", false,true).ForEach(_Unit =>
                {
                    bool _HaveToLockUnit = _Unit.Locked;
                    if(!pDrawSelection) _Unit.Locked = false;
                    DrawAreaUnit(_TargetGraphic, ref _Area, _Unit, null);
                    _Unit.Locked = _HaveToLockUnit;
                });
                ItemEndDrawing(this, new EventArgs());

                //Draw the selected AREA
                if (pDrawSelection)
                {
                    if (_SelectedArea != Rectangle.Empty)
                    {
                        Pen _SelectAreaPen = new Pen(SelectionColor, 1);
                        _SelectAreaPen.DashPattern = new float[] { 3, 5 };
                        _TargetGraphic.DrawRectangle(_SelectAreaPen, _SelectedArea.X, _SelectedArea.Y, _SelectedArea.Width, _SelectedArea.Height);
                        GenerateNodes(_SelectedArea).Values.ToList().ForEach(_Rect =>
                        {
                            _TargetGraphic.FillRectangle(new SolidBrush(SelectionCornerColor), _Rect);
                            _TargetGraphic.DrawRectangle(new Pen(SelectionCornerColor), _Rect.X, _Rect.Y, _Rect.Width, _Rect.Height);
                        });
                    }

                    // The rubber band is drawn only while the button is held and a band exists.
                    if (_MouseDown && _DownPointRect != Rectangle.Empty)
                    {
                        Pen _DownRectPen = new Pen(Color.DarkGray, 1);
                        _DownRectPen.DashStyle = DashStyle.Dash;
                        _TargetGraphic.DrawRectangle(_DownRectPen, _DownPointRect.X, _DownPointRect.Y, _DownPointRect.Width, _DownPointRect.Height);
                    }

                    // With several units selected, each gets its own outline: the first in
                    // selection order uses the selection color, and the others use gray with a
                    // longer dash.
                    if (_SelectedDrawingCollection.Count >= 2)
                    {
                        int _Count = 0;
                        _SelectedDrawingCollection.ForEach(_Unit =>
                        {
                            int _Gap = 0;
                            Pen _ItemSelectPen = new Pen(Color.FromArgb(150, 150, 150), 1);
                            _ItemSelectPen.DashPattern = new float[] { 5, 10 };
                            if (_Count == 0)
                            {
                                _ItemSelectPen = new Pen(SelectionColor, 1);
                                _ItemSelectPen.DashPattern = new float[] { 3, 5 };
                            }
                            _Count++;
                            _TargetGraphic.DrawRectangle(_ItemSelectPen, _Unit.CanvasArea.X - _Gap, _Unit.CanvasArea.Y - _Gap, _Unit.CanvasArea.Width + _Gap * 2, _Unit.CanvasArea.Height + _Gap * 2);
                        });
                    }
                }
            }
            catch (Exception _E)
            {
                _TargetGraphic.FillRectangle(new SolidBrush(Color.White), _TargetGraphic.ClipBounds);
                _TargetGraphic.DrawString(string.Format("{0}\n{1}", _E.Message, _E.StackTrace), Font, new SolidBrush(Color.Red), _Area);
            }
        }

        /// <summary>
        /// With DrawVisibleOnly, a unit that is unlayered or on a Default layer is skipped when its
        /// CanvasArea misses the area being painted, and false is returned; units on other layer
        /// types are always drawn. Each drawn unit is wrapped in ItemBeforeDrawing and
        /// ItemAfterDrawing, with a null layer for unlayered units.
        /// </summary>
        private bool DrawAreaUnit(Graphics _TargetGraphic, ref Rectangle _Area, Drawing _Unit, CanvasLayer pLayer)
        {
            if (DrawVisibleOnly && (pLayer == null || pLayer.Type == LayerType.Default))
            {
                if (!_Unit.CanvasArea.IntersectsWith(_Area)) return false;
            }

            ItemBeforeDrawing(this, new ItemDrawingArgs(_Unit, pLayer));

            if (_Unit.CanvasBackgroundImage == null)
                _Unit.DrawArea(_TargetGraphic, _Unit.CanvasArea, new PointF(), null, _Unit.Padding, pLayer);
            else
                _Unit.DrawArea(_TargetGraphic, _Unit.CanvasArea, new PointF(), _Unit.CanvasBackgroundImage, _Unit.Padding, pLayer);

            ItemAfterDrawing(this, new ItemDrawingArgs(_Unit, pLayer));

            // The badge is drawn at the unit's top-left at the image's own size, only when
            // ShowUnitStatus is on and the unit is both locked and selected.
            if (ShowUnitStatus)
            {
                if (_Unit.Locked && _SelectedDrawingCollection.Contains(_Unit))
                {
                    _TargetGraphic.DrawImage(Properties.Resources.locked59, 
                        new Rectangle(Point.Round(_Unit.CanvasArea.Location), Properties.Resources.locked59.Size));
                }
            }
            return true;
        }

        private void Canvas_Paint(object sender, PaintEventArgs e)
        {
            if (_Drawing) return;
            _Drawing = true;
            DrawCanvasPaint(e);
            _Drawing = false;
        }
        #endregion

        private void StartDrawCanvasPaint(PaintEventArgs e)
        {
            Invoke((MethodInvoker)delegate {
                _Drawing = true;
                DrawCanvasPaint(e);
                _Drawing = false;
            });
        }

        /// <summary>
        /// Paints only at run time and only once Main.IsReady is true. InitGraphics runs outside
        /// the try block, so an exception from one of its handlers is not turned into on-screen
        /// error text, while exceptions from BeforePaint, AfterPaint or PaintFinished handlers are.
        /// </summary>
        private void DrawCanvasPaint(PaintEventArgs e)
        {
            if (DesignMode) return;
            if (!Main.IsReady) return;
            InitGraphics(this, e);
            try
            {
                BeforePaint(this, e);
                DrawArea(e.Graphics, e.ClipRectangle);
                AfterPaint(this, e);

                PaintFinished(this, new EventArgs());
            }
            catch (Exception _E)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.White), e.ClipRectangle);
                e.Graphics.DrawString(string.Format("{0}\n{1}", _E.Message, _E.StackTrace), Font, new SolidBrush(Color.Red), new PointF(10, 10));
            }
        }

        /// <summary>
        /// Places a new list holding the selected units on the clipboard, stored under its
        /// List&lt;Drawing&gt; type.
        /// </summary>
        public void CopySelectedToClipboard()
        {
            Clipboard.SetDataObject(GetSelectedUnitCollection());
        }
        /// <summary>
        /// Reads the data back by the List&lt;Drawing&gt; type. When it is present, the Copy of
        /// each entry is added centered and unselected, raising UnitCountChanged each time, so
        /// several pasted units of equal size land on top of one another.
        /// </summary>
        public void PasteFromClipboard()
        {
            IDataObject _Object = Clipboard.GetDataObject();
            object _Desrialized = _Object.GetData(typeof(List<Drawing>));
            if (_Desrialized != null)
            {
                List<Drawing> _DrawingCollection = _Desrialized as List<Drawing>;
                _DrawingCollection.ForEach(_Unit =>
                {
                    AddUnit(_Unit.Copy(), true, false);
                });
            }
        }

        /// <summary>
        /// This control checks only Readonly and SelectOnly. Every other value, including the
        /// default Design as well as Selection and Verify, gets the full editing behavior here.
        /// </summary>
        public enum Mode { Design, Readonly, SelectOnly, Selection, Verify }

        //Unit Node definiation
        public enum Direction { None, Left, Right, Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }

        #region "Components"
        /// <summary>
        /// Serializable set of canvas look, format and legend options, shown in a property grid
        /// through the Category, DisplayName, Description and DefaultValue attributes. CanvasMode
        /// is a NonSerialized field, so binary serialization of a setting leaves the mode out.
        /// </summary>
        [Serializable]
        public class CanvasSetting
        {
            public CanvasSetting()
            {
                CanvasKeyFormat = "{p}.{d}.{k}";
                CanvasCaptionFormat = "{p}{d}{k}";
                CanvasBackgroundImageScale = 1;
                CanvasBackgroundImage = null;
                CanvasMode = Mode.Design;
                CanvasDrawBackground = true;
                CanvasBackgroundImageX = 0;
                CanvasBackgroundImageY = 0;
                CanvasBackgroundColor = Color.Transparent;
                CanvasTooltipTitleFormat = "{p}{d}{k} ({s})";
                CanvasTooltipFormat = "";
                CanvasAvailableTooltipFormat = "(Available)";
                CanvasAvailableTooltipTitleFormat = "{p}{d}{k}";
                CanvasDateTimeFormat = "yyyy/MM/dd";
                ShowLegend = true;
                LegendPoint = new System.Drawing.Point(0, -1);
                LegendFont = new Font("Verdana", 12F);
                LegendTopDown = false;
                LegendSameWidth = false;
                LegendBorder = true;
                LegendItemBorder = true;
                LegendShowImage = true;
                LegendDistance = 5;
                LegendImageDistance = 0;
                LegendFloating = true;
            }

            /// <summary>
            /// Hidden from the property grid by Browsable(false) but still settable in code; its
            /// Description appends KeyRemark so the placeholder list appears under the property.
            /// </summary>
            [Browsable(false)]
            [Category("Canvas")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Key Format")]
            [Description("Set the key format of the canvas to identify the data" +
                        "\n" + KeyRemark)]
            [DefaultValue("{p}.{d}.{k}")]
            public string CanvasKeyFormat { get; set; }

            [Category("Canvas")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Caption Format")]
            [Description("Set the caption format of the canvas to show the data" +
                        "\n" + "(For Display Purpose Only)" +
                        "\n" + KeyRemark)]
            [DefaultValue("{p}{d}{k}")]
            public string CanvasCaptionFormat { get; set; }

            [Category("Canvas")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Draw Background")]
            [Description("Draw the canvas board")]
            [DefaultValue(true)]
            public bool CanvasDrawBackground { get; set; }

            [Category("Canvas")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Image")]
            [Description("Set the background image")]
            [DefaultValue(null)]
            public Image CanvasBackgroundImage { get; set; }

            [Category("Canvas")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Image Scale")]
            [Description("Set the drawing scale of the background image")]
            [DefaultValue(1f)]
            public float CanvasBackgroundImageScale { get; set; }

            [Category("Canvas")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Location X")]
            [Description("Set the left of the background image")]
            [DefaultValue(0)]
            public int CanvasBackgroundImageX { get; set; }

            [Category("Canvas")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Location Y")]
            [Description("Set the top of the background image")]
            [DefaultValue(0)]
            public int CanvasBackgroundImageY { get; set; }

            [Category("Canvas")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Background Color")]
            [Description("Set the background color of the canvas")]
            [DefaultValue(typeof(Color), "Transparent")]
            public Color CanvasBackgroundColor { get; set; }

            [Category("Canvas")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Tooltip Title Format")]
            [Description("Set the tooltip title format of the canvas" +
                        "\n" + KeyRemark)]
            [DefaultValue("{p}{d}{k} ({s})")]
            public string CanvasTooltipTitleFormat { get; set; }

            [Category("Canvas")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Tooltip Format")]
            [Description("Set the tooltip format of the canvas" +
                        "\n" + KeyRemark)]
            [DefaultValue("")]
            public string CanvasTooltipFormat { get; set; }

            [Category("Canvas")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Available Tooltip Format")]
            [Description("Set the available tooltip format of the canvas" +
                        "\n" + KeyRemark)]
            [DefaultValue("(Available)")]
            public string CanvasAvailableTooltipFormat { get; set; }

            [Category("Canvas")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Available Tooltip Title Format")]
            [Description("Set the available tooltip title format of the canvas" +
                        "\n" + KeyRemark)]
            [DefaultValue("{p}{d}{k}")]
            public string CanvasAvailableTooltipTitleFormat { get; set; }

            [Category("Canvas")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("DateTime Format")]
            [Description("Set the datetime format of the canvas")]
            [DefaultValue("yyyy/MM/dd")]
            public string CanvasDateTimeFormat { get; set; }

            [Category("Legend")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Legend Location")]
            [Description("Set the location of the legend")]
            [DefaultValue(typeof(Point), "-1,0")]
            public Point LegendPoint { get; set; }

            [Category("Legend")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Show Legend")]
            [Description("Show the legend")]
            [DefaultValue(true)]
            public bool ShowLegend { get; set; }

            [Category("Legend")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Legend Font")]
            [Description("Set the font of the legend")]
            [DefaultValue(typeof(Font), "Verdana, 12pt")]
            public Font LegendFont { get; set; }

            [Category("Legend")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Legend Top Down")]
            [Description("Draw the legend top-to-down")]
            [DefaultValue(false)]
            public bool LegendTopDown { get; set; }

            [Category("Legend")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Same Width")]
            [Description("Set the legend items with the same width")]
            [DefaultValue(false)]
            public bool LegendSameWidth { get; set; }

            [Category("Legend")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Item Border")]
            [Description("Show the legend items border")]
            [DefaultValue(true)]
            public bool LegendItemBorder { get; set; }

            [Browsable(false)]
            [Category("Legend")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Legend Border")]
            [Description("Show the legend border")]
            [DefaultValue(true)]
            public bool LegendBorder { get; set; }

            [Category("Legend")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Show Image")]
            [Description("Show the legend items image")]
            [DefaultValue(true)]
            public bool LegendShowImage { get; set; }

            [Category("Legend")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Distance")]
            [Description("Set the distance between the legend items")]
            [DefaultValue(5)]
            public int LegendDistance { get; set; }

            [Category("Legend")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Image Distance")]
            [Description("Set the distance between the image and caption")]
            [DefaultValue(0)]
            public int LegendImageDistance { get; set; }

            [Category("Legend")]
            [RefreshProperties(RefreshProperties.All)]
            [DisplayName("Legend Floating")]
            [Description("Set the legend floating")]
            [DefaultValue(true)]
            public bool LegendFloating { get; set; }

            [NonSerialized]
            public Canvas.Mode CanvasMode = Canvas.Mode.Design;
        }

        /// <summary>
        /// A named group that units join by storing the layer's Key in LayerKey; units are matched
        /// to it ignoring case. The key is a fresh GUID in its 32-digit form without hyphens, so
        /// layers with the same caption stay distinct.
        /// </summary>
        [Serializable]
        public class CanvasLayer
        {
            public CanvasLayer(string pCaption, LayerType pType = LayerType.Default, bool pDrawUnit = true, bool pHighlightUnit = false)
            {
                Key = System.Guid.NewGuid().ToString("n");
                Caption = pCaption;
                Type = pType;
                DrawUnit = pDrawUnit;
                HighlightUnit = pHighlightUnit;
            }

            public string Key = "";
            public string Caption = "";
            /// <summary>
            /// Type decides culling: DrawVisibleOnly in DrawAreaUnit applies only to units on
            /// Default layers and to unlayered units.
            /// </summary>
            public LayerType Type = LayerType.Default;
            public bool Visible = true;
            public bool DrawUnit = true;
            public bool HighlightUnit = false;
            public Color HighlightColor = System.Drawing.Color.Red;
            public int DisplayOrder = 0;
            /// <summary>
            /// Returning the caption makes list controls that show layers display it.
            /// </summary>
            public override string ToString()
            {
                return Caption;
            }
        }

        /// <summary>
        /// Carries the unit, the cell under the pointer (null when there is none) and the mouse
        /// args for ItemClicked and ItemHover. For ItemHover the Cursor field is both input and
        /// output: the canvas sets the cursor it chose, then applies whatever Cursor holds after
        /// the handlers run.
        /// </summary>
        public class ItemClickedArgs : EventArgs
        {
            public Drawing Drawing = null;
            public Cell Cell = null;
            public MouseEventArgs Args = null;
            public Cursor Cursor = Cursors.Default;
            public ItemClickedArgs(Drawing pDrawing, Cell pCell, MouseEventArgs e)
            {
                Drawing = pDrawing;
                Cell = pCell;
                Args = e;
            }
            public ItemClickedArgs(Drawing pDrawing, Cell pCell, MouseEventArgs e, Cursor Cursor)
            {
                Drawing = pDrawing;
                Cell = pCell;
                Args = e;
                this.Cursor = Cursor;
            }
        }
        /// <summary>
        /// Layer is null for units drawn outside any layer.
        /// </summary>
        public class ItemDrawingArgs : EventArgs
        {
            public Drawing Drawing = null;
            public CanvasLayer Layer = null;
            public ItemDrawingArgs(Drawing pDrawing, CanvasLayer pLayer)
            {
                Drawing = pDrawing;
                Layer = pLayer;
            }
        }
        /// <summary>
        /// Only Default is singled out in this file, for DrawVisibleOnly culling; the other values
        /// reach Drawing.DrawArea through the layer passed to it.
        /// </summary>
        public enum LayerType { Default, ClippingMask, KnockoutMask, MustSee }
        #endregion
    }
}
