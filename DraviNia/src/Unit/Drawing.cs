/*
 * Draws a grid of row headers, column headers and detail cells into a rectangle on a Graphics,
 * keeping a Cell object per detail key that lasts from one draw to the next, and saves and
 * restores its settings through reflection-driven ISerializable. The public DrawArea fills the
 * background, shrinks the rectangle by the padding and hands off to the private DrawArea. The
 * private DrawArea computes the column and row rectangles, then builds or reuses each detail Cell
 * from KeyFormat and applies any matching CustomCellCollection entry. It raises CellDrawing,
 * paints the cell, and draws the headers and corner last. Each draw rebuilds CellLocationList and
 * SpecialCellLocationList, which GetCellInfoHitTest reads, so hit testing reflects only the most
 * recent draw; GenerateCellList runs a draw off-screen to fill them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Text;
using System.Drawing.Imaging;
using static DraviNia.Canvas;

namespace DraviNia.Unit
{
    /// <summary>
    /// Because the class implements ISerializable, BinaryFormatter writes only what GetObjectData
    /// adds and reads it back through the private constructor, not by copying fields.
    /// </summary>
    [Serializable]
    public class Drawing : ISerializable
    {
        /// <summary>
        /// Legend of the placeholders that text formats accept. KeyFormat replaces only {r}, {c}
        /// and {n}, so the key legend below leaves out {k}.
        /// </summary>
        private const string KeyRemark = "{k}: Cell Key, {r}: Row Key, {c}: Column Key, {n}: Cell Count";
        private const string KeyRemarkCellOnly = "{r}: Row Key, {c}: Column Key, {n}: Cell Count";

        #region 公開物件 (Public Property)

        /// <summary>
        /// Backing list of column labels. MustSerialize makes it get written even though it carries
        /// a Browsable attribute, which would otherwise exclude it. ColumnHeader is the
        /// comma-joined editable view of this list.
        /// </summary>
        [Browsable(false)]
        [MustSerialize]
        [System.ComponentModel.Category("Column")]
        [RefreshProperties(RefreshProperties.All)]
        public List<string> ColumnHeaderList { get; set; }

        /// <summary>
        /// Backing list of row labels, written to the stream for the same reason as
        /// ColumnHeaderList; RowHeader is its comma-joined view.
        /// </summary>
        [Browsable(false)]
        [MustSerialize]
        [System.ComponentModel.Category("Row")]
        [RefreshProperties(RefreshProperties.All)]
        public List<string> RowHeaderList { get; set; }

        /// <summary>
        /// NoSerialize keeps this string view out of the stream, so only RowHeaderList carries the
        /// rows.
        /// </summary>
        [NoSerialize]
        [System.ComponentModel.Category("[Key Information]")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Row Header")]
        [Description("Set the row header")]
        [DefaultValue("A,B,C,D,E,F,G,H,I,J")]
        public string RowHeader
        {
            get
            {
                // A null list reads as an empty string rather than throwing.
                if (RowHeaderList != null)
                    return string.Join(",", RowHeaderList.ToArray());
                else
                    return "";
            }
            set
            {
                // Assigning always replaces the whole list, unlike AddRowHeader, which appends. A
                // null or empty value leaves an empty list.
                RowHeaderList = new List<string>();
                if (!string.IsNullOrEmpty(value))
                {
                    // Split keeps empty entries and does not trim, so "A,,B" gives three rows with
                    // an empty middle label, and "A, B" gives a second label with a leading space.
                    foreach (string s in value.Split(",".ToCharArray()))
                    {
                        RowHeaderList.Add(s);
                    }
                }
            }
        }

        /// <summary>
        /// Comma-joined view of ColumnHeaderList with the same split and join rules as RowHeader,
        /// and also kept out of the stream.
        /// </summary>
        [NoSerialize]
        [System.ComponentModel.Category("[Key Information]")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Column Header")]
        [Description("Set the column header")]
        [DefaultValue("1,2,3,4,5,6,7,8,9,10")]
        public string ColumnHeader
        {
            get
            {
                if (ColumnHeaderList != null)
                    return string.Join(",", ColumnHeaderList.ToArray());
                else
                    return "";
            }
            set
            {
                ColumnHeaderList = new List<string>();
                if (!string.IsNullOrEmpty(value))
                {
                    foreach (string s in value.Split(",".ToCharArray()))
                    {
                        ColumnHeaderList.Add(s);
                    }
                }
            }
        }

        /// <summary>
        /// Template for the CellList key of each detail cell. DrawArea replaces {c}, then {r}, then
        /// {n}. With "{r}.{c}", row "B" and column "3" give "B.3". Two grid positions that produce
        /// the same key share one Cell object.
        /// </summary>
        [System.ComponentModel.Category("[Key Information]")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Key Format")]
        [Description("Set the key format of the detail\n(For Cell Identification)\n{r}: Row Key, {c}: Column Key, {n}: Cell Count")]
        [DefaultValue("{r}.{c}")]
        public string KeyFormat { get; set; }

        [System.ComponentModel.Category("[Key Information]")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Key")]
        [Description("Set the key of the area\n(For Cell Identification)")]
        [DefaultValue("")]
        public string CanvasKey { get; set; }

        [System.ComponentModel.Category("Column")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Column Color")]
        [Description("Set the color of the column header")]
        [DefaultValue(typeof(Color), "Black")]
        public Color ColumnHeaderForeColor { get; set; }

        /// <summary>
        /// Besides filling column header cells, this color also fills the top-left corner cell.
        /// </summary>
        [System.ComponentModel.Category("Column")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Column Background Color")]
        [Description("Set the background color of the column header")]
        [DefaultValue(typeof(Color), "White")]
        public Color ColumnHeaderBackColor { get; set; }

        /// <summary>
        /// Font passed to DrawHeaderCellInfo for column header text. SetFontSize replaces it with a
        /// bold font.
        /// </summary>
        [System.ComponentModel.Category("Column")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Column Font")]
        [Description("Set the font of the column header")]
        [DefaultValue(typeof(Font), "Verdana, 12pt")]
        public Font ColumnFont { get; set; }

        /// <summary>
        /// When above zero, the header row takes this height and the rest of the grid height is
        /// split evenly among the rows.
        /// </summary>
        [System.ComponentModel.Category("Column")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Column Fixed Height")]
        [Description("Set the fixed height of the column header")]
        [DefaultValue(0.0f)]
        public float FixedColumnHeaderHeight { get; set; }

        [System.ComponentModel.Category("Row")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Row Color")]
        [Description("Set the color of the row header")]
        [DefaultValue(typeof(Color), "Black")]
        public Color RowHeaderForeColor { get; set; }

        [System.ComponentModel.Category("Row")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Row Background Color")]
        [Description("Set the background color of the row header")]
        [DefaultValue(typeof(Color), "White")]
        public Color RowHeaderBackColor { get; set; }

        [System.ComponentModel.Category("Row")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Row Font")]
        [Description("Set the font of the row header")]
        [DefaultValue(typeof(Font), "Verdana, 12pt")]
        public Font RowFont { get; set; }

        /// <summary>
        /// When above zero, the header column takes this width and the rest of the grid width is
        /// split evenly among the columns.
        /// </summary>
        [System.ComponentModel.Category("Row")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Row Fixed Width")]
        [Description("Set the fixed width of the row header")]
        [DefaultValue(0.0f)]
        public float FixedRowHeaderWidth { get; set; }

        /// <summary>
        /// Copied onto a detail Cell only when DrawArea first creates that key. Cells already in
        /// CellList keep their old color when this changes.
        /// </summary>
        [System.ComponentModel.Category("Cell (Available)")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Cell Color")]
        [Description("Set the color of the cell")]
        [DefaultValue(typeof(Color), "Black")]
        public Color DefaultCellForeColor { get; set; }

        /// <summary>
        /// Like DefaultCellForeColor, this is read only when a detail Cell is created.
        /// </summary>
        [System.ComponentModel.Category("Cell (Available)")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Cell Background Color")]
        [Description("Set the background color of the cell")]
        [DefaultValue(typeof(Color), "White")]
        public Color DefaultCellBackColor { get; set; }

        /// <summary>
        /// Captured into a Cell at creation and drawn inside the cell, inset by
        /// CellBackgroundImagePadding.
        /// </summary>
        [System.ComponentModel.Category("Cell (Available)")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Cell Image")]
        [Description("Set the background image of the cell")]
        [DefaultValue(null)]
        public Image DefaultCellBackgroundImage { get; set; }

        /// <summary>
        /// Builds a new StringFormat on every read from the two alignment properties, with trailing
        /// spaces counted when measuring. Each new detail Cell keeps the instance it got at
        /// creation.
        /// </summary>
        [Browsable(false)]
        [System.ComponentModel.Category("Cell (Available)")]
        [RefreshProperties(RefreshProperties.All)]
        public StringFormat DefaultCellStringFormat
        {
            get
            {
                StringFormat mResult = new StringFormat(StringFormatFlags.MeasureTrailingSpaces);
                mResult.Alignment = DefaultCellTextAlignment;
                mResult.LineAlignment = DefaultCellTextLineAlignment;
                return mResult;
            }
        }

        [System.ComponentModel.Category("Cell (Available)")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Cell Text Alignment")]
        [Description("Set the alignment of the cell text")]
        [DefaultValue(typeof(StringAlignment), "Center")]
        public StringAlignment DefaultCellTextAlignment { get; set; }

        [System.ComponentModel.Category("Cell (Available)")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Cell Text Line Alignment")]
        [Description("Set the line alignment of the cell text")]
        [DefaultValue(typeof(StringAlignment), "Center")]
        public StringAlignment DefaultCellTextLineAlignment { get; set; }

        /// <summary>
        /// Insets the cell rectangle before the cell background image is fitted into it. The cell
        /// fill and border are not affected.
        /// </summary>
        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Cell Padding")]
        [Description("Set the padding of the cell")]
        [DefaultValue(typeof(Padding), "0,0,0,0")]
        public Padding CellBackgroundImagePadding { get; set; }

        /// <summary>
        /// Fill color for cells whose Enabled is false. When it is Transparent, the border is also
        /// drawn with a transparent pen, so disabled cells show no outline.
        /// </summary>
        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Disabled Color")]
        [Description("Set the color of the disabled cell")]
        [DefaultValue(typeof(Color), "Transparent")]
        public Color DisableColor { get; set; }

        /// <summary>
        /// Font for detail cell text. Header text uses ColumnFont and RowFont instead.
        /// </summary>
        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Font")]
        [Description("Set the font of the detail")]
        [DefaultValue(typeof(Font), "Verdana, 12pt")]
        public Font StandardFont { get; set; }

        /// <summary>
        /// Triangle turns on the staggered layout in DrawArea. Any other value lays out the full
        /// rectangular grid.
        /// </summary>
        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Shape")]
        [Description("Set the shape of the detail")]
        [DefaultValue(typeof(Shape), "Rectangle")]
        public Shape ShapeType { get; set; }

        /// <summary>
        /// Template for detail text, used when a cell has no CustomText. {c}, {r}, {n} and {k} are
        /// replaced in that order.
        /// </summary>
        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Text Format")]
        [Description("Set the text format of the detail\n{k}: Cell Key, {r}: Row Key, {c}: Column Key, {n}: Cell Count")]
        [DefaultValue("")]
        public string CellTextFormat { get; set; }

        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Padding")]
        [Description("Set the padding of the detail")]
        [DefaultValue(typeof(Padding), "0,0,0,0")]
        public Padding Padding { get; set; }

        /// <summary>
        /// Columns are visited from last to first, but their rectangles are still placed left to
        /// right. The first column label therefore ends up at the right edge, and {n} counts from
        /// the right.
        /// </summary>
        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Right to Left")]
        [Description("Draw the detail right-to-left")]
        [DefaultValue(false)]
        public bool CellRightToLeft { get; set; }

        /// <summary>
        /// Rows are visited from last to first with rectangles placed top down, so the first row
        /// label ends up at the bottom and {n} counts from the bottom.
        /// </summary>
        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Bottom to Top")]
        [Description("Draw the detail bottom-to-top")]
        [DefaultValue(false)]
        public bool CellBottomToTop { get; set; }

        /// <summary>
        /// In triangle layout, this picks which end of the triangle is narrow and which way the
        /// per-row horizontal shift runs. InitSetting sets it to true.
        /// </summary>
        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Shape Bottom to Top")]
        [Description("Draw the detail bottom-to-top for shape")]
        [DefaultValue(false)]
        public bool ShapeBottomToTop { get; set; }

        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Border Color")]
        [Description("Set the border color of the detail")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderColor { get; set; }

        /// <summary>
        /// When set, row headers that scroll past the left edge of the visible clip are pinned to
        /// it, and are cut off below the column header strip.
        /// </summary>
        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Row Header Floating")]
        [Description("Set the row header floating")]
        [DefaultValue(false)]
        public bool RowHeaderFloating { get; set; }

        /// <summary>
        /// When set, column headers that scroll past the top of the visible clip are pinned to it,
        /// and are cut off right of the row header strip.
        /// </summary>
        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Column Header Floating")]
        [Description("Set the column header floating")]
        [DefaultValue(false)]
        public bool ColumnHeaderFloating { get; set; }

        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Mark Style")]
        [Description("Set the drawing style of the mark")]
        [DefaultValue(typeof(HatchStyle), "LightUpwardDiagonal")]
        public HatchStyle MarkStyle { get; set; }

        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Mark Color")]
        [Description("Set the color of the mark")]
        [DefaultValue(typeof(Color), "Red")]
        public Color MarkColor { get; set; }

        /// <summary>
        /// Per-key overrides that CheckCustomCell copies onto matching detail cells on every draw.
        /// Keys match without regard to case.
        /// </summary>
        [MustSerialize]
        [Browsable(false)]
        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Custom Cell Collection")]
        [Description("Set the custom cell collection")]
        public List<Cell> CustomCellCollection { get; set; }

        /// <summary>
        /// Value of {n} for the first detail cell visited. Cells skipped by the triangle layout do
        /// not consume a number.
        /// </summary>
        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Counter Start")]
        [Description("Set the start no. of the cell counter")]
        [DefaultValue(1)]
        public int CounterStart { get; set; }

        /// <summary>
        /// Added to the counter after each detail cell that is actually drawn.
        /// </summary>
        [System.ComponentModel.Category("Detail")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Counter Increment")]
        [Description("Set the increment no. of the cell counter")]
        [DefaultValue(1)]
        public int CounterIncrement { get; set; }

        [System.ComponentModel.Category("View")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Cell Text")]
        [Description("Show the cell text")]
        [DefaultValue(true)]
        public bool CellShowText { get; set; }

        [System.ComponentModel.Category("View")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Cell Image")]
        [Description("Show the cell image")]
        [DefaultValue(true)]
        public bool CellShowImage { get; set; }

        /// <summary>
        /// When false, no column header cells are made and the header row is left out of the height
        /// split, so the details move up into its place.
        /// </summary>
        [System.ComponentModel.Category("View")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Column Header")]
        [Description("Show the column header")]
        [DefaultValue(true)]
        public bool ShowColumnHeader { get; set; }

        /// <summary>
        /// When false, no row header cells are made and the header column is left out of the width
        /// split.
        /// </summary>
        [System.ComponentModel.Category("View")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Row Header")]
        [Description("Show the row header")]
        [DefaultValue(true)]
        public bool ShowRowHeader { get; set; }

        /// <summary>
        /// Draws one rectangle from the grid origin to the farthest right and bottom edge reached
        /// by any detail cell.
        /// </summary>
        [System.ComponentModel.Category("View")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Border")]
        [Description("Show the border of the detail")]
        [DefaultValue(true)]
        public bool ShowBorder { get; set; }

        /// <summary>
        /// Outline drawn around CanvasArea, not around the padded grid. InitSetting turns it off.
        /// </summary>
        [System.ComponentModel.Category("View")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Area Border")]
        [Description("Show the border of the area")]
        [DefaultValue(true)]
        public bool ShowCanvasBorder { get; set; }

        [System.ComponentModel.Category("View")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Cell Background Color")]
        [Description("Show the background color of the cell")]
        [DefaultValue(true)]
        public bool ShowCellBackColor { get; set; }

        [System.ComponentModel.Category("View")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Cell Border")]
        [Description("Show the border of the cell")]
        [DefaultValue(true)]
        public bool ShowCellBorder { get; set; }

        /// <summary>
        /// The corner is drawn only when at least one column header and one row header were
        /// produced.
        /// </summary>
        [System.ComponentModel.Category("View")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Top Left Corner")]
        [Description("Show the top left corner")]
        [DefaultValue(true)]
        public bool ShowTopLeftCorner { get; set; }

        [System.ComponentModel.Category("View")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Tooltip")]
        [Description("Show the tooltip of the detail")]
        [DefaultValue(true)]
        public bool ShowTooltip { get; set; }

        /// <summary>
        /// When false, DrawArea clears the location lists and returns before drawing anything, so
        /// hit testing finds no cells.
        /// </summary>
        [System.ComponentModel.Category("View")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Visible")]
        [Description("Show all details")]
        [DefaultValue(true)]
        public bool ShowCellDetail { get; set; }

        /// <summary>
        /// Top-left of the area. It is forced into the stream by MustSerialize, and together with
        /// CanvasSize it forms CanvasArea.
        /// </summary>
        [MustSerialize]
        [Browsable(false)]
        [System.ComponentModel.Category("Canvas")]
        [RefreshProperties(RefreshProperties.All)]
        public PointF CanvasLocation { get; set; }

        /// <summary>
        /// Has no Browsable attribute, so GetObjectData writes it.
        /// </summary>
        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Size")]
        [Description("Set the size of the area")]
        public SizeF CanvasSize { get; set; }

        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Allow Select")]
        [Description("Allow to select the area")]
        [DefaultValue(true)]
        public bool CanvasAllowSelect { get; set; }

        /// <summary>
        /// RotateFlipCanvasBackgroundImage changes this image object in place.
        /// </summary>
        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Image")]
        [Description("Set the background image of the area")]
        [DefaultValue(null)]
        public Image CanvasBackgroundImage { get; set; }

        /// <summary>
        /// Placement passed to DrawImage for the background image that the public DrawArea
        /// receives.
        /// </summary>
        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Image Direction")]
        [Description("Set the direction of the background image")]
        [DefaultValue(Direction.Center)]
        public Direction CanvasBackgroundImageDirection { get; set; }

        /// <summary>
        /// Drawn by DrawBetterString after the grid, so it sits on top of the cells. When
        /// non-empty, ToString also uses it as the label.
        /// </summary>
        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Caption")]
        [Description("Set the caption of the area")]
        [DefaultValue("")]
        public string CanvasCaption { get; set; }

        /// <summary>
        /// Extra space added between caption lines on top of the font height.
        /// </summary>
        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Caption Line Space")]
        [Description("Set the line space of the caption")]
        [DefaultValue(typeof(float), "3")]
        public float CanvasLineSpace { get; set; }

        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Link Key")]
        [Description("Set the link key of the area")]
        [DefaultValue("")]
        public string CanvasLinkKey { get; set; }

        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Link Key ToolTip")]
        [Description("Set the link key tooltip of the area")]
        [DefaultValue("")]
        public string CanvasLinkKeyTooltip { get; set; }

        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Area Border Color")]
        [Description("Set the border color of the area")]
        [DefaultValue(typeof(Color), "Black")]
        public Color CanvasBorderColor { get; set; }

        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Caption Color")]
        [Description("Set the color of the area caption")]
        [DefaultValue(typeof(Color), "Black")]
        public Color CanvasForeColor { get; set; }

        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Caption Font")]
        [Description("Set the font of the area caption")]
        [DefaultValue(typeof(Font), "Verdana, 12pt")]
        public Font CanvasFont { get; set; }

        /// <summary>
        /// The fill is skipped only when this equals Color.Transparent.
        /// </summary>
        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Background Color")]
        [Description("Set the background color of the area caption")]
        [DefaultValue(typeof(Color), "Transparent")]
        public Color CanvasBackgroundColor { get; set; }

        /// <summary>
        /// Insets the caption rectangle only. The grid is inset by the padding passed to DrawArea.
        /// </summary>
        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Caption Padding")]
        [Description("Set the padding of the area caption")]
        [DefaultValue(typeof(Padding), "0,0,0,0")]
        public Padding CanvasPadding { get; set; }

        /// <summary>
        /// Builds a new StringFormat on each read from the caption alignment properties;
        /// DrawBetterString copies the alignments from it.
        /// </summary>
        [Browsable(false)]
        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        public StringFormat CanvasCaptionStringFormat
        {
            get
            {
                StringFormat mResult = new StringFormat();
                mResult.Alignment = CanvasTextAlignment;
                mResult.LineAlignment = CanvasTextLineAlignment;
                return mResult;
            }
        }

        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Caption Text Alignment")]
        [Description("Set the alignment of the area caption")]
        [DefaultValue(typeof(StringAlignment), "Center")]
        public StringAlignment CanvasTextAlignment { get; set; }

        [System.ComponentModel.Category("Area")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Caption Text Line Alignment")]
        [Description("Set the line alignment of the area caption")]
        [DefaultValue(typeof(StringAlignment), "Center")]
        public StringAlignment CanvasTextLineAlignment { get; set; }

        /// <summary>
        /// Computed from location and size. It is used for the area border and to decide whether
        /// floating headers and the corner may be pinned.
        /// </summary>
        [Browsable(false)]
        public RectangleF CanvasArea
        {
            get
            {
                return new RectangleF(CanvasLocation, CanvasSize);
            }
        }

        #endregion // 公開物件 (Public Property)

        #region 設計屬性 (Design Property)

        [System.ComponentModel.Category("Design")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Locked")]
        [Description("Lock the unit in design mode")]
        [DefaultValue(false)]
        public bool Locked { get; set; }

        [System.ComponentModel.Category("Design")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Keep Proportion")]
        [Description("Keep the unit in proportion")]
        [DefaultValue(false)]
        public bool KeepProportion { get; set; }

        [System.ComponentModel.Category("Design")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Layer Key")]
        [Description("The layer of the unit")]
        [DefaultValue("")]
        public string LayerKey { get; set; }

        [System.ComponentModel.Category("Design")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Visible")]
        [Description("Set the visibility of the unit")]
        [DefaultValue(true)]
        public bool Visible { get; set; }

        #endregion // 設計屬性 (Design Property)

        #region 公開實作 (Public Implementation)

        /// <summary>
        /// When above zero, it replaces the computed column width, and the grid width becomes this
        /// value times the column count. It is not written to the stream, because it carries a
        /// Browsable attribute without MustSerialize.
        /// </summary>
        [Browsable(false)]
        [RefreshProperties(RefreshProperties.All)]
        public float FixedCellWidth { get; set; }

        /// <summary>
        /// When above zero, it replaces the computed row height, and the grid height becomes this
        /// value times the row count. Like FixedCellWidth, it is not serialized.
        /// </summary>
        [Browsable(false)]
        [RefreshProperties(RefreshProperties.All)]
        public float FixedCellHeight { get; set; }

        /// <summary>
        /// Detail cells by key. Entries are kept across draws, so state set through SetCellInfo or
        /// CellDrawing stays with the key, and cells for headers that were removed are never
        /// dropped.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, Cell> _CellList = new Dictionary<string, Cell>();

        /// <summary>
        /// Maps each detail cell rectangle from the last draw to its Cell. It is replaced at the
        /// start of every draw.
        /// </summary>
        [NonSerialized]
        private Dictionary<RectangleF, Cell> _CellLocationList = new Dictionary<RectangleF, Cell>();

        /// <summary>
        /// Maps header and corner rectangles from the last draw to their Cells. GetCellInfoHitTest
        /// checks these before detail cells.
        /// </summary>
        [NonSerialized]
        private Dictionary<RectangleF, Cell> _SpecialCellLocationList = new Dictionary<RectangleF, Cell>();

        [Browsable(false)]
        [RefreshProperties(RefreshProperties.All)]
        public Dictionary<string, Cell> CellList
        {
            get
            {
                return _CellList;
            }
            set
            {
                _CellList = value;
            }
        }

        [Browsable(false)]
        [RefreshProperties(RefreshProperties.All)]
        public Dictionary<RectangleF, Cell> CellLocationList
        {
            get
            {
                return _CellLocationList;
            }
            set
            {
                _CellLocationList = value;
            }
        }

        [Browsable(false)]
        [RefreshProperties(RefreshProperties.Repaint)]
        private Dictionary<RectangleF, Cell> SpecialCellLocationList
        {
            get
            {
                return _SpecialCellLocationList;
            }
            set
            {
                _SpecialCellLocationList = value;
            }
        }

        /// <summary>
        /// Replaced at the start of each private DrawArea with a pen of BorderColor.
        /// DrawHeaderCellInfo relies on that having happened.
        /// </summary>
        [NonSerialized]
        private Pen _BorderPen = new Pen(Color.Black);

        [NonSerialized]
        private Brush _StandardBrush = new SolidBrush(Color.Black);

        /// <summary>
        /// Raised only at the end of the public DrawArea, so GenerateCellList, which calls the
        /// private overload, does not raise it.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler DrawFinished = null;

        /// <summary>
        /// Raised for each detail cell after its key, area, text and custom overrides are set and
        /// before it is painted. A handler's changes to colors, text, Enabled or images therefore
        /// show in this draw, but the fill rectangle is the one DrawArea already computed.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<CellDrawingArgs> CellDrawing = null;
        /// <summary>
        /// Event payload pairing the cell about to be painted with the Graphics it will be painted
        /// on.
        /// </summary>
        public class CellDrawingArgs : EventArgs
        {
            public Cell CellInfo = null;
            public Graphics g = null;

            public CellDrawingArgs(Cell pCellInfo, Graphics pG)
            {
                CellInfo = pCellInfo;
                g = pG;
            }
        }

        /// <summary>
        /// Starts with empty header lists, so nothing is drawn until rows and columns are added.
        /// </summary>
        public Drawing()
        {
            InitSetting();
        }

        /// <summary>
        /// Both arguments are comma lists appended after defaults are set. Null or empty adds
        /// nothing.
        /// </summary>
        public Drawing(string pRowHeader, string pColumnHeader)
        {
            InitSetting();
            AddRowHeader(pRowHeader);
            AddColumnHeader(pColumnHeader);
        }

        /// <summary>
        /// Appends to the existing rows rather than replacing them, using the same split rule as
        /// RowHeader.
        /// </summary>
        public void AddRowHeader(string pRowHeader)
        {
            if (!string.IsNullOrEmpty(pRowHeader))
            {
                RowHeaderList.AddRange(pRowHeader.Split(",".ToCharArray()));
            }
        }

        public void AddColumnHeader(string pColumnHeader)
        {
            if (!string.IsNullOrEmpty(pColumnHeader))
            {
                ColumnHeaderList.AddRange(pColumnHeader.Split(",".ToCharArray()));
            }
        }

        /// <summary>
        /// Clears only the header lists. Cells already in CellList under the old keys stay there.
        /// </summary>
        public void ClearHeader(bool pRow, bool pColumn)
        {
            if (pRow) RowHeaderList.Clear();
            if (pColumn) ColumnHeaderList.Clear();
        }

        /// <summary>
        /// Sets every property default and creates fresh, empty header lists, cell dictionaries and
        /// custom cell collection.
        /// </summary>
        private void InitSetting()
        {
            ShowColumnHeader = true;
            ShowRowHeader = true;

            ColumnHeaderList = new List<string>();
            RowHeaderList = new List<string>();
            ShowBorder = true;
            ShowCanvasBorder = false;
            ShowCellBorder = true;
            ShowCellBackColor = true;
            ShowTopLeftCorner = true;
            ShowCellDetail = true;

            FixedCellWidth = 0;
            FixedCellHeight = 0;
            FixedRowHeaderWidth = 0;
            FixedColumnHeaderHeight = 0;

            ShapeType = Shape.Rectangle;

            KeyFormat = "{r}.{c}";
            CellTextFormat = "";
            // Sets the detail, column, row and caption fonts in one call.
            SetFontSize("新細明體", 12);
            DefaultCellBackgroundImage = null;
            CellBackgroundImagePadding = new Padding(0);

            ColumnHeaderBackColor = Color.White;
            ColumnHeaderForeColor = Color.Black;

            RowHeaderBackColor = Color.White;
            RowHeaderForeColor = Color.Black;

            DefaultCellBackColor = Color.White;
            DefaultCellForeColor = Color.Black;

            CellShowText = true;
            CellShowImage = true;
            ShowTooltip = true;

            DefaultCellTextAlignment = StringAlignment.Center;
            DefaultCellTextLineAlignment = StringAlignment.Center;

            DisableColor = Color.Transparent;

            MarkStyle = HatchStyle.LightUpwardDiagonal;
            MarkColor = Color.Red;

            CounterStart = 1;
            CounterIncrement = 1;

            CellRightToLeft = false;
            CellBottomToTop = false;
            // Set to true here, so a new instance uses this direction for the triangle layout.
            ShapeBottomToTop = true;

            RowHeaderFloating = false;
            ColumnHeaderFloating = false;

            BorderColor = Color.Black;

            CustomCellCollection = new List<Cell>();

            CellList = new Dictionary<string, Cell>();

            CellLocationList = new Dictionary<RectangleF, Cell>();

            SpecialCellLocationList = new Dictionary<RectangleF, Cell>();

            CanvasKey = "";
            CanvasLinkKey = "";
            CanvasLinkKeyTooltip = "";
            CanvasCaption = "";

            CanvasLocation = new PointF();
            CanvasSize = new SizeF();

            CanvasAllowSelect = true;
            CanvasBackgroundImage = null;
            // Padding property default. DrawArea uses the padding passed in as an argument.
            Padding = new Padding(10);
            CanvasBackgroundImageDirection = Direction.Center;

            CanvasLineSpace = 3;
            CanvasBorderColor = Color.Black;
            CanvasBackgroundColor = Color.Transparent;
            CanvasForeColor = Color.Black;
            CanvasTextAlignment = StringAlignment.Center;
            CanvasTextLineAlignment = StringAlignment.Near;

            KeepProportion = false;

            Locked = false;

            LayerKey = "";

            Visible = true;
        }
        #endregion // 公開實作 (Public Implementation)

        #region 公開功能 (Public Function)

        /// <summary>
        /// Deep copy by serializing and deserializing, so only properties that GetObjectData writes
        /// are carried over. CellList, the fixed cell sizes and event handlers are not. It returns
        /// null when either step fails.
        /// </summary>
        public Drawing Copy()
        {
            return Drawing.Deserialize(Serialize());
        }

        /// <summary>
        /// RotateFlip changes the Image object itself, so every holder of this reference sees the
        /// rotated image. A null image is ignored.
        /// </summary>
        public void RotateFlipCanvasBackgroundImage(RotateFlipType pType)
        {
            if (CanvasBackgroundImage != null)
            {
                CanvasBackgroundImage.RotateFlip(pType);
            }
        }

        /// <summary>
        /// The detail font is regular, while the header and caption fonts use the same face and
        /// size in bold.
        /// </summary>
        public void SetFontSize(string pFontName, float pSize)
        {
            StandardFont = new Font(pFontName, pSize, FontStyle.Regular);

            ColumnFont = new Font(pFontName, pSize, FontStyle.Bold);
            RowFont = new Font(pFontName, pSize, FontStyle.Bold);
            CanvasFont = new Font(pFontName, pSize, FontStyle.Bold);
        }

        /// <summary>
        /// Finds the cell under a point using the rectangles recorded by the last draw, and returns
        /// null if nothing was drawn there.
        /// </summary>
        public Cell GetCellInfoHitTest(Point pPoint, bool pIncludeSpecialCell = true)
        {
            Cell mResult = null;

            // The point becomes a 1x1 rectangle, so a cell with X 10 and width 20 is hit by X
            // values 10 through 29 but not 30.
            Rectangle _Point = new Rectangle(pPoint, new Size(1, 1));

            // Headers and the corner are checked first, so a floating header drawn over a detail
            // cell wins the hit.
            if (pIncludeSpecialCell)
            {
                var mSpecialCellList = from _CellInfo in SpecialCellLocationList
                                       where _CellInfo.Key.IntersectsWith(_Point)
                                       select _CellInfo.Value;

                if (mSpecialCellList.Count() > 0)
                {
                    // When rectangles overlap, the first match in dictionary order is returned.
                    mResult = mSpecialCellList.First();
                }
            }

            if (mResult == null)
            {
                var mCellList = from _CellInfo in CellLocationList
                                where _CellInfo.Key.IntersectsWith(_Point)
                                select _CellInfo.Value;

                if (mCellList.Count() > 0)
                {
                    mResult = mCellList.First();
                }
            }

            return mResult;
        }

        /// <summary>
        /// Get-or-create. A cell made here before any draw has only its Key set, and DrawArea then
        /// skips its creation branch. Such a cell keeps the Cell type's own colors instead of the
        /// DefaultCell values and gets no Index, Type or TextFormat from DrawArea.
        /// </summary>
        public Cell GetCellInfo(string pKey)
        {
            Cell mCellInfo = null;
            if (!CellList.ContainsKey(pKey))
            {
                mCellInfo = new Cell();
                mCellInfo.Key = pKey;
                CellList[pKey] = mCellInfo;
            }
            mCellInfo = CellList[pKey];
            return mCellInfo;
        }

        /// <summary>
        /// Text set here is replaced on the next draw, because DrawArea recomputes Text for every
        /// cell. Colors may also be overwritten by a matching CustomCellCollection entry.
        /// </summary>
        public void SetCellInfo(string pKey, string pText, string pTooltip, Color pForeColor, Color pBackColor)
        {
            Cell mCellInfo = GetCellInfo(pKey);
            mCellInfo.Text = pText;
            mCellInfo.Tooltip = pTooltip;
            mCellInfo.ForeColor = pForeColor;
            mCellInfo.BackColor = pBackColor;
        }
        #endregion // 公開功能 (Public Function)

        #region 私有功能 (Private Function)

        /// <summary>
        /// Centered both ways; used for header text.
        /// </summary>
        private StringFormat GetFormat()
        {
            StringFormat mResult = new StringFormat();
            mResult.Alignment = StringAlignment.Center;
            mResult.LineAlignment = StringAlignment.Center;
            return mResult;
        }

        /// <summary>
        /// Paints one header cell, shifting and trimming it first when its kind of header is
        /// floating.
        /// </summary>
        private void DrawHeaderCellInfo(Graphics g, Cell pCellInfo, Font pFont, float pColumnHeaderHeight, float pRowHeaderWidth)
        {
            RectangleF mArea = pCellInfo.Area;
            string mText = pCellInfo.Text;

            bool _Pass = false;
            // Row header example: with Area.X at -50 and a clip left of 0, X becomes 0 and the
            // width is unchanged. With a clip top of 0 and a header height of 30, a row spanning
            // 20 to 60 is cut to 30 to 60. A row spanning 0 to 25 is skipped entirely.
            if (RowHeaderFloating && pCellInfo.Type == CellType.Row)
            {
                if (mArea.Left < g.VisibleClipBounds.Left && CanvasArea.Right > g.VisibleClipBounds.Left)
                {
                    mArea.X = g.VisibleClipBounds.Left;
                }

                float mPositionY = g.VisibleClipBounds.Top + pColumnHeaderHeight;
                if (mArea.Top < mPositionY)
                {
                    if (mArea.Bottom > mPositionY)
                    {
                        mArea.Height -= mPositionY - mArea.Y;
                        mArea.Y = mPositionY;
                    }
                    else _Pass = true;
                }
            }
            else if (ColumnHeaderFloating && pCellInfo.Type == CellType.Column)
            {
                // Column headers follow the same rules along the other axis: they are pinned to
                // the clip top and trimmed or skipped left of the row header strip.
                if (mArea.Top < g.VisibleClipBounds.Top && CanvasArea.Bottom > g.VisibleClipBounds.Top)
                {
                    mArea.Y = g.VisibleClipBounds.Top;
                }

                float mPositionX = g.VisibleClipBounds.Left + pRowHeaderWidth;
                if (mArea.Left < mPositionX)
                {
                    if (mArea.Right > mPositionX)
                    {
                        mArea.Width -= mPositionX - mArea.X;
                        mArea.X = mPositionX;
                    }
                    else _Pass = true;
                }
            }

            if (!_Pass)
            {
                // Fill, border and centered text are drawn in that order, the border with the pen
                // set up by the private DrawArea.
                g.FillRectangle(new SolidBrush(pCellInfo.BackColor), mArea);
                g.DrawRectangle(_BorderPen, mArea.Left, mArea.Top, mArea.Width, mArea.Height);
                g.DrawString(mText, pFont, new SolidBrush(pCellInfo.ForeColor), mArea, GetFormat());
            }
        }

        /// <summary>
        /// Returns its argument as is, so every size passed through it stays fractional.
        /// </summary>
        private float RoundFloat(float pValue)
        {
            return pValue;
        }

        /// <summary>
        /// Virtual hook that returns CanvasArea here.
        /// </summary>
        public virtual RectangleF GetActualArea()
        {
            return CanvasArea;
        }

        /// <summary>
        /// Returns the first entry in list order whose non-empty Key equals pKey without regard to
        /// case, or null. Entries with a null or empty Key never match.
        /// </summary>
        public Cell GetCustomCell(string pKey)
        {

            if (CustomCellCollection != null && CustomCellCollection.Count > 0)
            {
                var mCells = from _Cell in CustomCellCollection.ToArray()
                             where !string.IsNullOrEmpty(_Cell.Key) && string.Compare(_Cell.Key, pKey, true) == 0
                             select _Cell;

                if (mCells.Count() > 0) return mCells.First();
            }

            return null;
        }

        /// <summary>
        /// Copies a matching custom entry's state onto the generated cell. This runs on every draw,
        /// so values set on the cell directly are overwritten for keys that have a custom entry.
        /// </summary>
        private void CheckCustomCell(Cell pCell)
        {

            if (CustomCellCollection != null && CustomCellCollection.Count > 0)
            {
                Cell mCell = GetCustomCell(pCell.Key);

                if (mCell != null)
                {
                    pCell.Enabled = mCell.Enabled;
                    pCell.ForeColor = mCell.ForeColor;
                    pCell.BackColor = mCell.BackColor;
                    pCell.BackgroundImage = mCell.BackgroundImage;
                    pCell.Tooltip = mCell.Tooltip;
                    pCell.CustomKey = mCell.CustomKey;
                    pCell.CustomText = mCell.CustomText;

                    // Text is replaced only when CustomText is non-empty. DrawArea later rebuilds
                    // Text from CustomText as a template.
                    if (!string.IsNullOrEmpty(mCell.CustomText)) pCell.Text = mCell.CustomText;
                }
            }
        }

        #endregion // 私有功能 (Private Function)

        /// <summary>
        /// Runs a full layout into a throwaway 1x1 bitmap so that CellList and both location lists
        /// are filled without a visible surface. It returns the live dictionary, not a copy.
        /// Because it calls the three-argument overload, no background, padding or caption is
        /// applied.
        /// </summary>
        public Dictionary<string, Cell> GenerateCellList()
        {
            Bitmap mBitmap = new Bitmap(1, 1);
            using (Graphics mG = Graphics.FromImage(mBitmap))
            {
                DrawArea(mG, CanvasArea, new PointF(0, 0));
            }
            return CellList;
        }

        /// <summary>
        /// Order matters: background color and image cover all of pArea, the grid is drawn inside
        /// pArea shrunk by pPadding, the caption is drawn over the grid inside pArea shrunk by
        /// CanvasPadding, and then come the CanvasArea border and DrawFinished.
        /// </summary>
        public virtual void DrawArea(Graphics g, RectangleF pArea, PointF pOffset, Image pBackgroundImage, Padding pPadding, CanvasLayer pLayer)
        {
            // Nothing is drawn and no lists are rebuilt until Main.IsReady is true.
            if (!Main.IsReady) return;

            RectangleF mDrawArea = pArea;

            if (CanvasBackgroundColor != Color.Transparent)
            {
                g.FillRectangle(new SolidBrush(CanvasBackgroundColor), mDrawArea);
            }

            if (pBackgroundImage != null)
            {
                DrawImage(pBackgroundImage, g, mDrawArea, CanvasBackgroundImageDirection);
            }

            // Example: pArea 0,0,200,100 with a padding of 10 on every side gives a grid area of
            // 10,10,180,80.
            mDrawArea.X += pPadding.Left;
            mDrawArea.Y += pPadding.Top;
            mDrawArea.Width -= pPadding.Left + pPadding.Right;
            mDrawArea.Height -= pPadding.Top + pPadding.Bottom;

            DrawArea(g, mDrawArea, pOffset);

            if (!string.IsNullOrEmpty(CanvasCaption))
            {
                RectangleF mCaptionArea = pArea;
                mCaptionArea.X += CanvasPadding.Left;
                mCaptionArea.Y += CanvasPadding.Top;
                mCaptionArea.Width -= (CanvasPadding.Left + CanvasPadding.Right);
                mCaptionArea.Height -= (CanvasPadding.Top + CanvasPadding.Bottom);
                DrawBetterString(g, CanvasCaption, CanvasFont, CanvasLineSpace, new SolidBrush(CanvasForeColor), mCaptionArea, CanvasCaptionStringFormat);
            }

            // The border follows CanvasArea, not pArea, so it stays put when the grid is drawn
            // into a different rectangle.
            if (ShowCanvasBorder) g.DrawRectangle(new Pen(CanvasBorderColor), CanvasArea.X, CanvasArea.Y, CanvasArea.Width, CanvasArea.Height);

            if (DrawFinished != null) DrawFinished(this, new EventArgs());
        }

        /// <summary>
        /// Lays out and paints headers and detail cells, and records their rectangles. The grid
        /// starts inset by 1 pixel from pArea on each side.
        /// </summary>
        private void DrawArea(Graphics g, RectangleF pArea, PointF pOffset)
        {
            if (!Main.IsReady) return;

            g.TextRenderingHint = TextRenderingHint.SystemDefault;
            g.SmoothingMode = SmoothingMode.None;

            // Location lists start empty on each draw so that hit testing never sees rectangles
            // from an earlier layout. CellList is kept and only recreated when null.
            SpecialCellLocationList = new Dictionary<RectangleF, Cell>();
            if (CellList == null) CellList = new Dictionary<string, Cell>();
            CellLocationList = new Dictionary<RectangleF, Cell>();

            // Returning after the reset leaves nothing to hit when details are hidden.
            if (!ShowCellDetail) return;

            Color _LineColor = BorderColor;
            // Shared pen for cell, header, corner and outer borders in this draw.
            _BorderPen = new Pen(_LineColor);

            List<RectangleF> mColumnList = new List<RectangleF>();
            List<RectangleF> mRowList = new List<RectangleF>();

            //Caculate Size
            RectangleF mDrawArea = new RectangleF(pArea.Left + 1, pArea.Top + 1, pArea.Width - 2, pArea.Height - 2);

            // Start, stop and step for each direction. With 3 columns and CellRightToLeft, the
            // index goes 2, 1, 0 and stops at -1; otherwise it goes 0, 1, 2 and stops at 3.
            int mColumnIndex = CellRightToLeft ? ColumnHeaderList.Count - 1 : 0;
            int mColumnCondiction = CellRightToLeft ? -1 : ColumnHeaderList.Count;
            int mColumnStep = CellRightToLeft ? -1 : 1;

            int mRowIndex = CellBottomToTop ? RowHeaderList.Count - 1 : 0;
            int mRowCondiction = CellBottomToTop ? -1 : RowHeaderList.Count;
            int mRowStep = CellBottomToTop ? -1 : 1;

            // pOffset shifts only the header strips: column headers move vertically and row
            // headers horizontally, while detail cells stay in place.
            float mHeaderTop = mDrawArea.Top - pOffset.Y;
            float mHeaderLeft = mDrawArea.Left - pOffset.X;

            List<Cell> mColumnHeaderList = new List<Cell>();
            List<Cell> mRowHeaderList = new List<Cell>();

            float mRight = 0;
            float mBottom = 0;

            // One extra slot is counted for each visible header strip. Example: a grid width of
            // 180 with 4 columns plus a row header gives a unit width of 36. With no columns, the
            // loops below run zero times.
            int mColumnCount = ColumnHeaderList.Count + (ShowRowHeader ? 1 : 0);
            int mRowCount = RowHeaderList.Count + (ShowColumnHeader ? 1 : 0);
            float mUnitWidth = mDrawArea.Width / mColumnCount;
            float mUnitHeight = mDrawArea.Height / mRowCount;
            mUnitWidth = RoundFloat(mUnitWidth);
            mUnitHeight = RoundFloat(mUnitHeight);

            // A fixed cell size replaces the computed unit and resizes the grid to fit, which can
            // make the grid larger or smaller than pArea.
            if (FixedCellWidth > 0)
            {
                mDrawArea.Width = FixedCellWidth * mColumnCount;
                mUnitWidth = FixedCellWidth;
            }
            if (FixedCellHeight > 0)
            {
                mDrawArea.Height = FixedCellHeight * mRowCount;
                mUnitHeight = FixedCellHeight;
            }

            // Header strips default to one unit, the same size as a detail cell.
            float _ColumnHeaderHeight = mUnitHeight;
            float _RowHeaderWidth = mUnitWidth;

            // Example: a grid height of 100, a fixed header height of 20 and 4 rows give rows 20
            // high.
            if (FixedColumnHeaderHeight > 0)
            {
                _ColumnHeaderHeight = FixedColumnHeaderHeight;
                mUnitHeight = (mDrawArea.Height - _ColumnHeaderHeight) / RowHeaderList.Count;
            }

            if (FixedRowHeaderWidth > 0)
            {
                _RowHeaderWidth = FixedRowHeaderWidth;
                mUnitWidth = (mDrawArea.Width - _RowHeaderWidth) / ColumnHeaderList.Count;
            }

            // The first detail position lies just past the header strips, or at the grid edge when
            // a strip is hidden.
            float mLeft = mDrawArea.Left + _RowHeaderWidth;
            float mTop = mDrawArea.Top + _ColumnHeaderHeight;

            if (!ShowColumnHeader) mTop -= _ColumnHeaderHeight;
            if (!ShowRowHeader) mLeft -= _RowHeaderWidth;

            // Builds one column rectangle per column in visiting order, always left to right. A
            // header Cell is made only while ShowColumnHeader is true.
            for (int mColIdx = mColumnIndex; (CellRightToLeft) ? mColIdx > mColumnCondiction : mColIdx < mColumnCondiction; mColIdx += mColumnStep)
            {
                mColumnList.Add(new RectangleF(mLeft, mDrawArea.Top, mUnitWidth, _ColumnHeaderHeight));

                if (mColIdx < ColumnHeaderList.Count && ShowColumnHeader)
                {
                    string mColumnName = ColumnHeaderList[mColIdx];
                    RectangleF mHeaderArea = new RectangleF(mLeft, mHeaderTop, mUnitWidth, _ColumnHeaderHeight);
                    Cell mColumnCellInfo = new Cell { Area = mHeaderArea, Text = mColumnName, Type = CellType.Column, ForeColor = ColumnHeaderForeColor, BackColor = ColumnHeaderBackColor };
                    mColumnHeaderList.Add(mColumnCellInfo);
                    // Header rectangles are registered for hit testing here, although they are
                    // painted only after the details.
                    SpecialCellLocationList[mHeaderArea] = mColumnCellInfo;
                }

                mLeft += mUnitWidth;
            }

            // Builds one row rectangle per row in visiting order, always top down. A header Cell
            // is made only while ShowRowHeader is true.
            for (int mRoIdx = mRowIndex; (CellBottomToTop) ? mRoIdx > mRowCondiction : mRoIdx < mRowCondiction; mRoIdx += mRowStep)
            {
                mRowList.Add(new RectangleF(mDrawArea.Left, mTop, _RowHeaderWidth, mUnitHeight));

                if (mRoIdx < RowHeaderList.Count && ShowRowHeader)
                {
                    string mRowName = RowHeaderList[mRoIdx];
                    RectangleF mHeaderArea = new RectangleF(mHeaderLeft, mTop, _RowHeaderWidth, mUnitHeight);
                    Cell mRowCellInfo = new Cell { Area = mHeaderArea, Text = mRowName, Type = CellType.Row, ForeColor = RowHeaderForeColor, BackColor = RowHeaderBackColor };
                    mRowHeaderList.Add(mRowCellInfo);
                    SpecialCellLocationList[mHeaderArea] = mRowCellInfo;
                }

                mTop += mUnitHeight;
            }

            mLeft = mDrawArea.Left + mUnitWidth;
            mTop = mDrawArea.Top + mUnitHeight;

            int mIndex = CounterStart;

            // Positional indexes into mColumnList and mRowList, counting from 0 regardless of
            // direction. mColumnIdx and mRowIdx, by contrast, pick the header labels.
            int mDetailRowIdx = 0, mDetailColIdx = 0;
            // Horizontal shift for the triangle layout, changed by mSubX after each row. With 4
            // rows, a unit of 40 and ShapeBottomToTop, the shifts are 60, 40, 20, 0; otherwise
            // they are 0, 20, 40, 60.
            float mAddX = (ShapeBottomToTop) ? mUnitWidth / 2 * (RowHeaderList.Count - 1) : 0;
            float mSubX = mUnitWidth / 2 * ((ShapeBottomToTop) ? -1 : 1);
            mAddX = RoundFloat(mAddX);
            mSubX = RoundFloat(mSubX);
            List<int> mStartList = new List<int>();

            // Per row, the last position index to keep. With 5 columns and 3 rows this gives 4, 3,
            // 2, reversed to 2, 3, 4 when ShapeBottomToTop is set, so the rows widen downward
            // while the shift keeps them centered.
            if (ShapeType == Shape.Triangle)
            {
                for (int i = 0; i < RowHeaderList.Count; i++)
                {
                    mStartList.Add(ColumnHeaderList.Count - i - 1);
                }
                if (ShapeBottomToTop) mStartList.Reverse();
            }

            for (int mRowIdx = mRowIndex; (CellBottomToTop) ? mRowIdx > mRowCondiction : mRowIdx < mRowCondiction; mRowIdx += mRowStep)
            {
                for (int mColumnIdx = mColumnIndex; (CellRightToLeft) ? mColumnIdx > mColumnCondiction : mColumnIdx < mColumnCondiction; mColumnIdx += mColumnStep)
                {
                    RectangleF mArea = new RectangleF(mColumnList[mDetailColIdx].Left, mRowList[mDetailRowIdx].Top, mColumnList[mDetailColIdx].Width, mRowList[mDetailRowIdx].Height);

                    // Triangle layout only. Left to right, positions past the row's limit are
                    // skipped. Right to left, the cell is shifted the other way and leading
                    // positions are skipped instead: with 5 columns and a limit of 2, positions 0
                    // and 1 are skipped.
                    if (mStartList.Count > 0)
                    {
                        if (CellRightToLeft)
                        {
                            mArea.X -= mAddX;
                            if (mDetailRowIdx < mStartList.Count &&
                                mDetailColIdx < (ColumnHeaderList.Count - mStartList[mDetailRowIdx] - 1))
                            {
                                mDetailColIdx++;
                                continue;
                            }
                        }
                        else
                        {
                            mArea.X += mAddX;
                            if (mDetailRowIdx < mStartList.Count && mDetailColIdx > mStartList[mDetailRowIdx]) continue;
                        }
                    }

                    // Labels are taken by real header index, so the key follows the header even
                    // when the visiting order is reversed.
                    String mColumn = ColumnHeaderList[mColumnIdx];
                    String mRow = RowHeaderList[mRowIdx];
                    String mKey = KeyFormat.Replace("{c}", mColumn).Replace("{r}", mRow).Replace("{n}", mIndex.ToString());
                    Cell mCellInfo = null;

                    // A new key gets the current defaults once. After that, the same Cell object
                    // is reused and only its position fields and text are refreshed.
                    if (!CellList.ContainsKey(mKey))
                    {
                        mCellInfo = new Cell();
                        mCellInfo.Key = mKey;
                        mCellInfo.Index = mIndex;
                        mCellInfo.Type = CellType.Detail;
                        mCellInfo.CustomKey = "";
                        mCellInfo.ForeColor = DefaultCellForeColor;
                        mCellInfo.BackColor = DefaultCellBackColor;
                        mCellInfo.BackgroundImage = DefaultCellBackgroundImage;
                        mCellInfo.TextFormat = DefaultCellStringFormat;

                        CellList[mKey] = mCellInfo;
                    }

                    mCellInfo = CellList[mKey];
                    // When two positions produce the same key, both rectangles map to the one
                    // Cell, whose Area ends up as the later one.
                    CellLocationList[mArea] = mCellInfo;

                    mCellInfo.Column = mColumn;
                    mCellInfo.Row = mRow;
                    mCellInfo.ColumnIndex = mColumnIdx;
                    mCellInfo.RowIndex = mRowIdx;
                    mCellInfo.Area = mArea;
                    // Overrides are applied after the position fields are set and before the text
                    // is built, so CustomText can act as the template below.
                    CheckCustomCell(mCellInfo);

                    string mText = "";
                    // Example: CellTextFormat "{r}{c}-{n}" with row "B", column "2" and counter 7
                    // gives "B2-7".
                    if (!string.IsNullOrEmpty(mCellInfo.CustomText)) mText = mCellInfo.CustomText.Replace("{c}", mColumn).Replace("{r}", mRow).Replace("{n}", mIndex.ToString()).Replace("{k}", mCellInfo.GetRealKey());
                    else mText = CellTextFormat.Replace("{c}", mColumn).Replace("{r}", mRow).Replace("{n}", mIndex.ToString()).Replace("{k}", mCellInfo.GetRealKey());

                    mCellInfo.Text = mText;

                    if (CellDrawing != null) CellDrawing(this, new CellDrawingArgs(mCellInfo, g));

                    // The farthest edges reached are tracked for the outer border. Area is read
                    // from the Cell, so a CellDrawing handler that moves it affects this.
                    if (mCellInfo.Area.Right > mRight) mRight = mCellInfo.Area.Right;
                    if (mCellInfo.Area.Bottom > mBottom) mBottom = mCellInfo.Area.Bottom;

                    // Enabled cells are painted back color, then image, then border, then text.
                    // The text box is inset 2 pixels from each edge.
                    if (mCellInfo.Enabled)
                    {
                        if (ShowCellBackColor)
                        {
                            g.FillRectangle(new SolidBrush(mCellInfo.BackColor), mArea);
                        }

                        if (CellShowImage && mCellInfo.BackgroundImage != null)
                        {
                            RectangleF mCellBackgroundImageArea = mArea;
                            mCellBackgroundImageArea.X += CellBackgroundImagePadding.Left;
                            mCellBackgroundImageArea.Y += CellBackgroundImagePadding.Top;
                            mCellBackgroundImageArea.Width -= (CellBackgroundImagePadding.Left + CellBackgroundImagePadding.Right);
                            mCellBackgroundImageArea.Height -= (CellBackgroundImagePadding.Top + CellBackgroundImagePadding.Bottom);
                            DrawImage(mCellInfo.BackgroundImage, g, mCellBackgroundImageArea);
                        }

                        if (ShowCellBorder)
                        {
                            g.DrawRectangle(_BorderPen, mArea.Left, mArea.Top, mArea.Width, mArea.Height);
                        }

                        if (CellShowText)
                        {
                            RectangleF mTextArea = mArea;
                            mTextArea.X += 2;
                            mTextArea.Y += 2;
                            mTextArea.Width -= 4;
                            mTextArea.Height -= 4;
                            g.DrawString(mCellInfo.Text, StandardFont, new SolidBrush(mCellInfo.ForeColor), mTextArea, mCellInfo.TextFormat);
                        }
                    }
                    else
                    {
                        // Disabled cells get only the DisableColor fill and an optional outline,
                        // with no image or text.
                        g.FillRectangle(new SolidBrush(DisableColor), mArea);
                        if (ShowCellBorder)
                        {
                            if (DisableColor == Color.Transparent) g.DrawRectangle(new Pen(DisableColor), mArea.Left, mArea.Top, mArea.Width, mArea.Height);
                            else g.DrawRectangle(_BorderPen, mArea.Left, mArea.Top, mArea.Width, mArea.Height);
                        }
                    }

                    // The overlay is drawn at natural size from the cell's top-left, whether or
                    // not the cell is enabled.
                    if (mCellInfo.OverlayImage != null)
                    {
                        g.DrawImage(mCellInfo.OverlayImage, mCellInfo.Area.Location);
                    }

                    // Only cells that reach this point advance the counter and position, so
                    // triangle skips leave no gaps in {n}.
                    mIndex += CounterIncrement;
                    mDetailColIdx++;
                }
                // Each new row resets the column position and moves the triangle shift one step.
                mDetailRowIdx++;
                mDetailColIdx = 0;
                mAddX += mSubX;
            }

            // Headers are painted after all details, so floating headers cover the cells scrolled
            // beneath them.
            mColumnHeaderList.ForEach(_CellInfo => DrawHeaderCellInfo(g, _CellInfo, ColumnFont, _ColumnHeaderHeight, _RowHeaderWidth));
            mRowHeaderList.ForEach(_CellInfo => DrawHeaderCellInfo(g, _CellInfo, RowFont, _ColumnHeaderHeight, _RowHeaderWidth));

            if (mColumnHeaderList.Count > 0 && mRowHeaderList.Count > 0)
            {
                if (ShowTopLeftCorner)
                {
                    // The corner uses both offsets and the header strip sizes. When floating is
                    // on, it is pinned to the clip like the headers.
                    RectangleF mArea = new RectangleF(mDrawArea.Left - pOffset.X, mDrawArea.Top - pOffset.Y, _RowHeaderWidth, _ColumnHeaderHeight);
                    if (ColumnHeaderFloating || RowHeaderFloating)
                    {
                        if (mArea.Top < g.VisibleClipBounds.Top && CanvasArea.Bottom > g.VisibleClipBounds.Top)
                        {
                            mArea.Y = g.VisibleClipBounds.Top;
                        }

                        if (mArea.Left < g.VisibleClipBounds.Left && CanvasArea.Right > g.VisibleClipBounds.Left)
                        {
                            mArea.X = g.VisibleClipBounds.Left;
                        }
                    }

                    g.FillRectangle(new SolidBrush(ColumnHeaderBackColor), mArea);
                    g.DrawRectangle(_BorderPen, mArea.Left, mArea.Top, mArea.Width, mArea.Height);
                    Cell mCornerInfo = new Cell();
                    mCornerInfo.Type = CellType.Corner;
                    // The corner is registered as a keyless special cell so that a hit test can
                    // report it.
                    SpecialCellLocationList[mArea] = mCornerInfo;
                }
            }

            // Spans from the grid origin, so it encloses the header strips as well as every drawn
            // detail, including a narrower triangle.
            if (ShowBorder) g.DrawRectangle(_BorderPen, mDrawArea.X, mDrawArea.Y, mRight - mDrawArea.X, mBottom - mDrawArea.Y);
        }

        #region 圖片相關

        /// <summary>
        /// Fits the image into pArea keeping its aspect ratio, then positions it by direction.
        /// Example: a 200x100 image in a 100x100 area scales by min(0.5, 1.0) to 100x50, and Center
        /// moves it down by 25.
        /// </summary>
        public static void DrawImage(Image pImage, Graphics g, RectangleF pArea, Direction pDirection = Direction.Center, bool pNoEnlarge = false)
        {
            RectangleF mArea = pArea;
            // With pNoEnlarge, an image that already fits is drawn at its own pixel size instead
            // of being scaled up.
            if (pNoEnlarge && pImage.Width <= pArea.Width && pImage.Height <= pArea.Height)
            {
                mArea = new RectangleF(pArea.X, pArea.Y, pImage.Width, pImage.Height);
            }
            else
            {
                float mWidthScale = pArea.Width / pImage.Width;
                float mHeightScale = pArea.Height / pImage.Height;
                float mScale = mWidthScale < mHeightScale ? mWidthScale : mHeightScale;
                mArea.Width = pImage.Width * mScale;
                mArea.Height = pImage.Height * mScale;
            }

            switch (pDirection)
            {
                // None and TopLeft keep the image at pArea's top-left. Left and Right center it
                // vertically, and Top and Bottom center it horizontally.
                case Direction.None:
                    break;

                case Direction.Left:
                    mArea.Y += (pArea.Height - mArea.Height) / 2;
                    break;

                case Direction.Right:
                    mArea.X += pArea.Width - mArea.Width;
                    mArea.Y += (pArea.Height - mArea.Height) / 2;
                    break;

                case Direction.Top:
                    mArea.X += (pArea.Width - mArea.Width) / 2;
                    break;

                case Direction.Bottom:
                    mArea.X += (pArea.Width - mArea.Width) / 2;
                    mArea.Y += pArea.Height - mArea.Height;
                    break;

                case Direction.TopLeft:
                    break;

                case Direction.TopRight:
                    mArea.X += pArea.Width - mArea.Width;
                    break;

                case Direction.BottomLeft:
                    mArea.Y += pArea.Height - mArea.Height;
                    break;

                case Direction.BottomRight:
                    mArea.X += pArea.Width - mArea.Width;
                    mArea.Y += pArea.Height - mArea.Height;
                    break;

                case Direction.Center:
                    mArea.X += (pArea.Width - mArea.Width) / 2;
                    mArea.Y += (pArea.Height - mArea.Height) / 2;
                    break;

            }

            g.DrawImage(pImage, mArea);
        }

        /// <summary>
        /// Returns a new bitmap the size of the original, drawn through a color matrix; the
        /// original is left unchanged.
        /// </summary>
        public static Bitmap MakeGrayscale3(Bitmap original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix
            ColorMatrix colorMatrix = new ColorMatrix(
               new float[][]
              {
                 new float[] {.3f, .3f, .3f, 0, 0},
                 new float[] {.59f, .59f, .59f, 0, 0},
                 new float[] {.11f, .11f, .11f, 0, 0},
                 new float[] {0, 0, 0, 1, 0},
                 new float[] {0, 0, 0, 0, 1}
              });

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image
            //using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();
            // Each output channel gets the same weighted sum of the source red, green and blue,
            // and alpha passes through. Pure red 255 becomes 76.5 in every channel.
            return newBitmap;
        }

        #endregion // 圖片相關

        #region 序列化 (Serialize)
        /// <summary>
        /// Marker that forces a property into the stream even if it has a Browsable attribute.
        /// NoSerialize always keeps a property out.
        /// </summary>
        public class MustSerialize : Attribute { }
        public class NoSerialize : Attribute { }

        /// <summary>
        /// Returns null instead of throwing when serialization fails.
        /// </summary>
        public byte[] Serialize()
        {
            try
            {
                BinaryFormatter mBF = new BinaryFormatter();
                using (MemoryStream mMS = new MemoryStream(1024))
                {
                    mBF.Serialize(mMS, this);
                    return mMS.ToArray();
                }
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Returns null when reading fails or the result is not a Drawing. A null pData also ends
        /// in null, through the catch.
        /// </summary>
        public static Drawing Deserialize(byte[] pData)
        {
            try
            {
                BinaryFormatter mBF = new BinaryFormatter();
                using (MemoryStream mMS = new MemoryStream(pData))
                {
                    return mBF.Deserialize(mMS) as Drawing;
                }
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Field initializers still run, so the private dictionaries and pens exist, but
        /// InitSetting does not. Properties missing from the stream fall back to their
        /// DefaultValue, or else stay at the CLR default, such as a null list.
        /// </summary>
        private Drawing(SerializationInfo info, StreamingContext ctxt)
        {
            foreach (System.Reflection.PropertyInfo _Property in GetType().GetProperties())
            {
                // This filter must match the one in GetObjectData so that names written and names
                // read line up.
                if (_Property.IsDefined(typeof(NoSerialize), false)) { continue; }

                if (!_Property.IsDefined(typeof(MustSerialize), false))
                {
                    if (_Property.GetSetMethod() == null) { continue; }

                    if (_Property.IsDefined(typeof(BrowsableAttribute), false)) { continue; }
                }

                try
                {
                    if (_Property.PropertyType == typeof(Font))
                    {
                        // Fonts travel as FontConverter strings and are parsed back here.
                        _Property.SetValue(this, new FontConverter().ConvertFromString((string)info.GetValue(_Property.Name, typeof(string))), null);
                    }
                    else if (_Property.PropertyType == typeof(StringFormat))
                    {
                        // A StringFormat is rebuilt from two entries, the property name followed
                        // by Alignment and by LineAlignment.
                        StringFormat mStringFormat = new StringFormat();
                        mStringFormat.Alignment = (StringAlignment)info.GetValue(_Property.Name + "Alignment", typeof(StringAlignment));
                        mStringFormat.LineAlignment = (StringAlignment)info.GetValue(_Property.Name + "LineAlignment", typeof(StringAlignment));
                        _Property.SetValue(this, mStringFormat, null);
                    }
                    else
                    {
                        _Property.SetValue(this, info.GetValue(_Property.Name, _Property.PropertyType), null);
                    }
                }
                catch (Exception)
                {
                    // A missing entry or a failed conversion lands here. Only the first
                    // DefaultValue attribute is used.
                    if (_Property.IsDefined(typeof(DefaultValueAttribute), false))
                    {
                        object[] mAttributes = _Property.GetCustomAttributes(typeof(DefaultValueAttribute), false);
                        DefaultValueAttribute mDefaultValue = mAttributes[0] as DefaultValueAttribute;
                        _Property.SetValue(this, mDefaultValue.Value, null);
                    }
                }
            }
        }

        /// <summary>
        /// Writes every public property that passes the filter: NoSerialize skips it, and without
        /// MustSerialize, a missing public setter or any Browsable attribute skips it too.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            foreach (System.Reflection.PropertyInfo _Property in GetType().GetProperties())
            {
                if (_Property.IsDefined(typeof(NoSerialize), false)) { continue; }

                if (!_Property.IsDefined(typeof(MustSerialize), false))
                {
                    if (_Property.GetSetMethod() == null) { continue; }

                    if (_Property.IsDefined(typeof(BrowsableAttribute), false)) { continue; }
                }

                if (_Property.PropertyType == typeof(Font))
                {
                    // Fonts are written as converter strings.
                    info.AddValue(_Property.Name, new FontConverter().ConvertToString((Font)_Property.GetValue(this, null)));
                }
                else if (_Property.PropertyType == typeof(StringFormat))
                {
                    StringFormat mStringFormat = (StringFormat)_Property.GetValue(this, null);
                    info.AddValue(_Property.Name + "Alignment", mStringFormat.Alignment);
                    info.AddValue(_Property.Name + "LineAlignment", mStringFormat.LineAlignment);
                }
                else
                {
                    info.AddValue(_Property.Name, _Property.GetValue(this, null));
                }
            }
        }
        #endregion // 序列化 (Serialize)

        #region 複寫 (Override)

        /// <summary>
        /// Example: with no caption and zero location and size, the result is "Item [0 x 0] - [0 x
        /// 0]".
        /// </summary>
        public override string ToString()
        {
            string mFormat = "{0} [{1} x {2}] - [{3} x {4}]";
            if (!string.IsNullOrEmpty(CanvasCaption)) return string.Format(mFormat, CanvasCaption, CanvasLocation.X, CanvasLocation.Y, CanvasSize.Width, CanvasSize.Height);
            else return string.Format(mFormat, "Item", CanvasLocation.X, CanvasLocation.Y, CanvasSize.Width, CanvasSize.Height);
        }

        #endregion // 複寫 (Override)

        /// <summary>
        /// Draws text one line at a time with CanvasLineSpace between lines and places the whole
        /// block according to the vertical alignment.
        /// </summary>
        private void DrawBetterString(Graphics g, string pText, Font pFont, float pLineSpace, Brush pBrush, RectangleF pArea, StringFormat pStringFormat)
        {
            StringFormat pFormat = new StringFormat(StringFormat.GenericTypographic);
            pFormat.Alignment = pStringFormat.Alignment;
            pFormat.LineAlignment = pStringFormat.LineAlignment;

            int charactersFitted, linesFilled;
            // Measuring the full text in the full area gives the line count that sets the block
            // height.
            g.MeasureString(pText, pFont, pArea.Size, pFormat, out charactersFitted, out linesFilled);

            SizeF areaSize = new SizeF(pArea.Width, pFont.Height);
            float lineSpace = pFont.Height + pLineSpace;
            // Example: font height 20, spacing 3 and 3 lines give 69 minus the trailing 3, which
            // is 66. Centered in a height of 100, the first line starts 17 down.
            float textSize = lineSpace * linesFilled;
            if (linesFilled > 0) textSize -= pLineSpace;

            float currentTop = pArea.Top;

            if (pFormat.LineAlignment == StringAlignment.Center) currentTop += (pArea.Height - textSize) / 2;
            else if (pFormat.LineAlignment == StringAlignment.Far) currentTop += (pArea.Height - textSize);

            int currentLineIndex = 0;
            // Each pass measures the remaining text in a box one line high to find how many
            // characters fit, draws them and moves on. The loop stops once the text is used up or
            // nothing fits, with no check against the area's bottom.
            for (int currentPosition = 0; currentPosition < pText.Length; )
            {
                int sectionCharsFitted, sectionLinesFilled;
                g.MeasureString(pText.Substring(currentPosition), pFont, areaSize, pFormat, out sectionCharsFitted, out sectionLinesFilled);
                if (sectionCharsFitted <= 0) break;
                g.DrawString(pText.Substring(currentPosition, sectionCharsFitted), pFont, pBrush, new RectangleF(pArea.Left, currentTop + lineSpace * currentLineIndex, areaSize.Width, areaSize.Height), pFormat);
                currentLineIndex++;
                currentPosition += sectionCharsFitted;
            }
        }

    }
}
