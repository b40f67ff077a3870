/*
 * Draws a floor-plan section as a grid of labelled cells on a canvas, records where each cell
 * landed for hit-testing, and saves or loads the section's settings in binary form. DrawArea
 * starts the paint. DrawBox lays out an optional caption strip, splits the remaining area into one
 * cell per comma-separated key of BaseColumnList, and raises the Before/After events around each
 * cell so handlers can recolor or cancel it. It then calls itself once per cell to draw the
 * SubColumnList cells inside that cell. The rectangles and keys it produces are written into the
 * box's BoxInfo, which GetHitTest, IsMainKey and IsSubKey read, so their answers reflect only the
 * latest top-level DrawBox pass. Serialize and Deserialize round-trip the location, size and
 * BoxInfo through BinaryFormatter, and a binder restricts which types Deserialize will load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace rental.FloorPlan
{
    /// <summary>
    /// Serialized through ISerializable: only CanvasLocation, CanvasSize and Info are written, and
    /// the protected constructor further down reads them back.
    /// </summary>
    [Serializable]
    public class DrawItemBox : DraviNia.Unit.Drawing, ISerializable
    {


        /// <summary>
        /// Holds both the designer settings (keys, colors, fonts, caption) and the runtime maps
        /// that DrawBox fills; it is replaced as a whole on deserialization.
        /// </summary>
        public BoxInfo Info { get; set; }

        /// <summary>
        /// Each event starts with an empty handler, so the Invoke calls in DrawBox never see a null
        /// delegate even when nothing has subscribed.
        /// </summary>
        public event EventHandler<BoxEventArgs> BeforeCellDraw = new EventHandler<BoxEventArgs>((sender,e)=>{});
        public event EventHandler<BoxEventArgs> BeforeCellTextDraw = new EventHandler<BoxEventArgs>((sender, e) => { });
        public event EventHandler<BoxEventArgs> AfterCellDraw = new EventHandler<BoxEventArgs>((sender, e) => { });
        public event EventHandler<BoxEventArgs> AfterCaptionDraw = new EventHandler<BoxEventArgs>((sender, e) => { });

        /// <summary>
        /// Used for a main cell that has sub cells when AllowSubKeyCaptionSelected is false: the
        /// cell is filled with MainHeaderBackColor and its text uses MainHeaderForeColor,
        /// overriding any ForeColor set by a BeforeCellDraw handler.
        /// </summary>
        public Color MainHeaderForeColor = Color.White;
        public Color MainHeaderBackColor = Color.LightGray;

        /// <summary>
        /// Raised before the caption text is drawn; a handler replaces the text by setting Caption
        /// and also setting Changed to true, since DrawBox ignores Caption otherwise.
        /// </summary>
        public event EventHandler<ChangeCaptionEventArgs> ChangeCaption = new EventHandler<ChangeCaptionEventArgs>((sender, e) => { });


        public DrawItemBox()
        {
            Info = new BoxInfo();
        }

        /// <summary>
        /// Draws pKey's comma-separated cells into pArea and records their rectangles. pNoSubKey
        /// selects the mode: false is the top-level pass, which resets pBox's hit-test maps, draws
        /// the caption, applies Extension and records keys in BoxKeyArea; true is the nested pass
        /// for one main cell, which records "pParentKey.key" entries in BoxSubKeyArea. Events are
        /// raised on this instance, while settings and maps come from pBox; pLayer is only passed
        /// on to the nested calls.
        /// </summary>
        public void DrawBox(DrawItemBox pBox, string pKey,string pParentKey, bool pNoSubKey, Graphics g, RectangleF pArea, PointF pOffset, Image pBackgroundImage, Padding pPadding, DraviNia.Canvas.CanvasLayer pLayer)
        {
            Font __CaptionFont = pBox.Info.CaptionFont;
            // Shrinks the area by the padding, then shifts it by pOffset; e.g. area (0,0,200,100),
            // padding 10 all round and offset (5,5) give (15,15,180,80).
            RectangleF rr = new RectangleF(pArea.Left + pPadding.Left, pArea.Top + pPadding.Top, pArea.Width - pPadding.Left - pPadding.Right, pArea.Height - pPadding.Top - pPadding.Bottom);
            rr.Offset(pOffset);
            if (!pNoSubKey)
            {
                // Fresh dictionaries on each top-level pass, so rectangles from an earlier layout
                // cannot answer a hit test; nested passes then add to the same BoxSubKeyArea, so
                // sub cells of every main cell accumulate there.
                pBox.Info.Area = rr;
                pBox.Info.BoxKeyArea = new Dictionary<RectangleF, string>();
                pBox.Info.BoxSubKeyArea = new Dictionary<RectangleF, string>();
                pBox.Info.KeyDataRowList = new Dictionary<string, DataRow>();
            
                // The caption strip is carved out of rr, so the cells lay out in whatever space
                // remains.
                if (!String.IsNullOrEmpty(pBox.Info.Caption) && !pNoSubKey && pBox.Info.CaptionPosition != CaptionLocation.Hide)
                {
                    // The height of "O" is the unit for CaptionSize: a positive CaptionSize sets
                    // the strip's thickness to that many text lines, while 0 keeps the measured
                    // size of the caption itself.
                    SizeF temp_hch = g.MeasureString("O", __CaptionFont);
                    SizeF temp_ch = g.MeasureString(pBox.Info.Caption, __CaptionFont);
                    RectangleF c_rr = rr;     // Caption Area
                    switch (pBox.Info.CaptionPosition)
                    {
                        case CaptionLocation.Top:
                            if (pBox.Info.CaptionSize > 0)
                                temp_ch.Height = temp_hch.Height * pBox.Info.CaptionSize;

                            // Top example: "O" measuring 15 high and CaptionSize 2 give a strip
                            // 30+10 = 40 high; rr then starts 40 lower and is 40 shorter.
                            c_rr = new RectangleF(rr.Left, rr.Top, rr.Width, temp_ch.Height + 10);
                            rr.Y += c_rr.Height;
                            rr.Height -= c_rr.Height;
                            break;
                        case CaptionLocation.Bottom:
                            if (pBox.Info.CaptionSize > 0)
                                temp_ch.Height = temp_hch.Height * pBox.Info.CaptionSize;

                            // Bottom keeps rr.Y and only reduces its height, so the strip sits in
                            // the freed space at the bottom.
                            c_rr = new RectangleF(rr.Left, rr.Bottom - temp_ch.Height - 10, rr.Width, temp_ch.Height + 10);
                            rr.Height -= c_rr.Height;
                            break;
                        case CaptionLocation.Left:
                            if (pBox.Info.CaptionSize > 0)
                                temp_ch.Width = temp_hch.Height * pBox.Info.CaptionSize;
                            
                            // For Left and Right, CaptionSize scales the strip's width, still
                            // using the text line height as the unit, with 10 added as margin.
                            c_rr = new RectangleF(rr.Left, rr.Top, temp_ch.Width + 10, rr.Height);
                            rr.X += c_rr.Width;
                            rr.Width -= c_rr.Width;
                            break;
                        case CaptionLocation.Right:
                            if (pBox.Info.CaptionSize > 0)
                                temp_ch.Width = temp_hch.Height * pBox.Info.CaptionSize;
                            
                            c_rr = new RectangleF(rr.Right - temp_ch.Width - 10, rr.Top, temp_ch.Width + 10, rr.Height);
                            rr.Width -= c_rr.Width;
                            break;
                    }

                    // A transparent caption background skips both the fill and the border, leaving
                    // only the text.
                    if (pBox.Info.CaptionBackColor != Color.Transparent)
                    {
                        g.FillRectangle(new SolidBrush(pBox.Info.CaptionBackColor), c_rr);
                        g.DrawRectangle(new Pen(pBox.BorderColor), c_rr.X, c_rr.Y, c_rr.Width, c_rr.Height);
                    }

                    String lCaption = pBox.Info.Caption;
                    ChangeCaptionEventArgs lCaptionArgs = new ChangeCaptionEventArgs(pBox,lCaption);
                    ChangeCaption.Invoke(this, lCaptionArgs);
                    if(lCaptionArgs.Changed) lCaption = lCaptionArgs.Caption;

                    g.DrawString(lCaption, pBox.Info.CaptionFont, new SolidBrush(pBox.Info.CaptionForeColor), c_rr, pBox.DefaultCellStringFormat);
                    
                    // The caption event reports this box's own Info.Key and the caption rectangle;
                    // its index is always 0.
                    BoxEventArgs e = new BoxEventArgs(this, Info.Key, c_rr, g, false, 0);
                    AfterCaptionDraw.Invoke(this, e);
                }
            
            }

            // An empty key list draws nothing more; the caption, if any, has already been painted.
            if (!String.IsNullOrEmpty(pKey))
            {
                // Draw Object with its list.
                PointF lStart = rr.Location;
                SizeF lObjSize = rr.Size;
                // Keys are split on commas with no trimming, so "1, 2" yields the keys "1" and "
                // 2".
                String[] list = pKey.Split(",".ToArray());

                // Horizontal layout: cells side by side, each taking an equal share of the width
                // and the full height.
                if (!pBox.Info.IsVertical)
                {
                    lObjSize = new SizeF(rr.Width / list.Length, rr.Height);

                    // if no extension, use it, else use extension formula.
                    if (!pNoSubKey && pBox.Info.Extension > 0)
                    {
                        // because width will remain the same, but height will change, we have extension formula for height
                        lObjSize.Height = lObjSize.Height / (pBox.Info.Extension+1);
                        // and width calculate through Total Count by Extension.
                        decimal cnt = Math.Ceiling((decimal)list.Length / (decimal)(pBox.Info.Extension+1));
                        // Extension stacks Extension+1 cells per column. Example: width 300,
                        // height 100, five keys and Extension 1 give cells 100/2 = 50 high in
                        // ceil(5/2) = 3 columns of 300/3 = 100 wide.
                        lObjSize.Width = rr.Width / (float)cnt;
                    }
                }
                else
                {
                    lObjSize = new SizeF(rr.Width, rr.Height / list.Length);
                    // if no extension, use it, else use extension formula.
                    if (!pNoSubKey && pBox.Info.Extension > 0)
                    {
                        // because height will remain the same, but width will change, we have extension formula for width
                        lObjSize.Width = lObjSize.Width / (pBox.Info.Extension+1);
                        // and height calculate through Total Count by Extension.
                        decimal cnt = Math.Ceiling((decimal)list.Length / (decimal)(pBox.Info.Extension+1));
                        // Vertical mirror: Extension+1 cells per row, and the row count
                        // ceil(keys/(Extension+1)) divides the height.
                        lObjSize.Height = rr.Height / (float)cnt;
                    }
                }

                // extCnt counts cells placed in the current column (row, when vertical) and starts
                // at 1 because the first cell is about to be placed; index is the cell's position
                // in the key list and is handed to the handlers.
                int extCnt = 1;
                int index = 0;
                RectangleF lastDrawnArea = RectangleF.Empty;            // need to remember last drawn area.
                foreach (string lStr in list)
                {
                    RectangleF lRR = new RectangleF(lStart.X, lStart.Y, lObjSize.Width, lObjSize.Height);
                    // Half the cell: when SubColumnList is set, the main key's text uses one half
                    // and the sub cells fill the other.
                    float lextraWidth = lRR.Width / 2;
                    float lextraHeight = lRR.Height / 2;

                    // for drawing, extension is 1 based, not zero based
                    int extHeightFactor = 1;
                    // Neither factor changes inside the loop, so the split between main text and
                    // sub cells is always exactly half.
                    int extWidthFactor = 1;
                    Color fColor = pBox.Info.ForeColor;

                    if (!pNoSubKey)
                    {
                        if (pBox.Info.BackColor != Color.Empty || pBox.Info.BackColor != Color.Transparent)
                        {
                            g.FillRectangle(new SolidBrush(pBox.Info.BackColor), lRR);
                        }

                        // lMainKey is the main key that is stored in BoxKeyArea and passed to handlers.
                        // Sub-cells use "parent.sub" instead.
                        String lMainKey = String.Format("{0}",lStr);
                        
                        // destRR limits the main key's text to the top half (left half when
                        // vertical) when sub cells will be drawn, while lRR stays the full cell
                        // for the fill, the border and the events.
                        RectangleF destRR = lRR;
                        if (!String.IsNullOrEmpty(pBox.Info.SubColumnList))
                        {
                            if (!pBox.Info.IsVertical)
                            {
                                 destRR = new RectangleF(lRR.X, lRR.Y, lRR.Width, lRR.Height - lextraHeight * extHeightFactor);
                            }
                            else
                            {
                                destRR = new RectangleF(lRR.X, lRR.Y, lRR.Width - lextraWidth * extHeightFactor, lRR.Height); 
                            }
                        }

                        // Main-cell events carry IsSubItem false for BeforeCellDraw and
                        // AfterCellDraw but true for BeforeCellTextDraw.
                        BoxEventArgs e = new BoxEventArgs(this, lMainKey, lRR, g, false, index);
                        BeforeCellDraw.Invoke(this, e);
                        // Cancel from BeforeCellDraw skips the header fill, border, text and
                        // AfterCellDraw; the BackColor fill above has already happened, the cell
                        // is still recorded in BoxKeyArea and its sub cells are still drawn.
                        if (!e.Cancel)
                        {
                            if (e.ForeColor != Color.Empty)
                            {
                                fColor = e.ForeColor;
                            }

                            // This is a group key, so, draw a deferent back ground.
                            if (!String.IsNullOrEmpty(pBox.Info.SubColumnList) && pBox.Info.AllowSubKeyCaptionSelected==false)
                            {
                                g.FillRectangle(new SolidBrush(MainHeaderBackColor), lRR.X, lRR.Y, lRR.Width, lRR.Height);
                                fColor = MainHeaderForeColor;
                            }

                            g.DrawRectangle(new Pen(pBox.BorderColor), lRR.X, lRR.Y, lRR.Width, lRR.Height);

                            e = new BoxEventArgs(this, lMainKey, lRR, g, true, index);
                            BeforeCellTextDraw.Invoke(this, e);
                            // Cancelling only the text still lets AfterCellDraw run for main
                            // cells.
                            if(!e.Cancel) {
                                g.DrawString(lStr, pBox.Info.TextFont, new SolidBrush(fColor), destRR, pBox.DefaultCellStringFormat);
                            }
                            
                            e = new BoxEventArgs(this, lMainKey, lRR, g, false, index);
                            AfterCellDraw.Invoke(this, e);
                        }

                        // Indexer assignment, so two cells with the same rectangle keep only the
                        // later key instead of throwing.
                        pBox.Info.BoxKeyArea[lRR] = lMainKey;
                    }
                    else
                    {
                        // Sub keys join the parent main key and the sub key with a dot, e.g.
                        // parent "3" and sub "B" give "3.B"; this is the string GetHitTest returns
                        // for a sub cell.
                        String lSubKey = String.Format("{0}.{1}", pParentKey, lStr);
                        // All three sub-cell events carry IsSubItem true.
                        BoxEventArgs e = new BoxEventArgs(this, lSubKey, lRR, g, true, index);
                        BeforeCellDraw.Invoke(this, e);
                        if (!e.Cancel)
                        {
                            if (e.ForeColor != Color.Empty)
                            {
                                fColor = e.ForeColor;
                            }

                            g.DrawRectangle(new Pen(pBox.BorderColor), lRR.X, lRR.Y, lRR.Width, lRR.Height);

                            e = new BoxEventArgs(this, lSubKey, lRR, g, true, index);
                            BeforeCellTextDraw.Invoke(this, e);
                            // For sub cells, AfterCellDraw runs only when the text was drawn,
                            // unlike main cells.
                            if (!e.Cancel)
                            {
                                g.DrawString(lStr, pBox.Info.TextFont, new SolidBrush(fColor), lRR, pBox.DefaultCellStringFormat);

                                e = new BoxEventArgs(this, lSubKey, lRR, g, true, index);
                                AfterCellDraw.Invoke(this, e);
                            }
                        }

                        // Recorded even when a handler cancelled the drawing, so a cancelled sub
                        // cell can still be hit-tested.
                        pBox.Info.BoxSubKeyArea[lRR] = lSubKey;
                    }

                    // Draw Sub List on it.
                    if (!pNoSubKey)
                    {
                        // Only the top-level pass recurses, so sub lists are never nested more
                        // than one level deep.
                        if (!String.IsNullOrEmpty(pBox.Info.SubColumnList))
                        {
                            if (!pBox.Info.IsVertical)
                            {
                                // The sub cells take the half not used by the main text: the
                                // bottom half horizontally, the right half vertically. Example: a
                                // 100×50 cell at (0,0) passes (0,25,100,25) to the nested call.
                                lRR = new RectangleF(lRR.X, lRR.Y + lextraHeight * extWidthFactor, lRR.Width, lRR.Height - lextraHeight * extWidthFactor);
                            }
                            else
                            {
                                lRR = new RectangleF(lRR.X + lextraWidth * extWidthFactor, lRR.Y, lRR.Width - lextraWidth * extWidthFactor, lRR.Height);
                            }
                            // The nested call gets no offset or padding because lRR is already in
                            // final coordinates, and pNoSubKey true makes it skip the caption, the
                            // map reset and Extension. Its keys lay out along the same axis as the
                            // main cells, since IsVertical is shared.
                            DrawBox(pBox, pBox.Info.SubColumnList, lStr, true, g, lRR, new PointF(0,0), null, new Padding(), pLayer);
                        }
                    }

                    lastDrawnArea = lRR;

                    // Advances to the next cell. With Extension 1: cell 0 is placed, extCnt 1 < 2
                    // so Y moves down; cell 1 is placed, extCnt 2 so X moves one column right, Y
                    // returns to rr.Y and extCnt becomes 0, then 1 after the increment below.
                    if (!pBox.Info.IsVertical)
                    {
                        if (!pNoSubKey && (pBox.Info.Extension > 0))
                        {
                            if (extCnt < pBox.Info.Extension + 1) lStart.Y += lObjSize.Height;
                            else
                            {
                                lStart.X += lObjSize.Width;
                                lStart.Y = rr.Y;
                                extCnt = 0;
                            }
                        }
                        else lStart.X += lObjSize.Width;

                    }
                    else
                    {
                        if (!pNoSubKey && (pBox.Info.Extension > 0))
                        {
                            // Vertical mirror: cells fill across a row of Extension+1, then the
                            // next row starts at rr.X.
                            if (extCnt < pBox.Info.Extension + 1) lStart.X += lObjSize.Width;
                            else
                            {
                                lStart.Y += lObjSize.Height;
                                lStart.X = rr.X;
                                extCnt = 0;
                            }
                        }
                        else lStart.Y += lObjSize.Height;
                    }

                    extCnt++;
                    index++;
                }               // for each loop
            }                   // not empty key
        }           // DrawBox.

        /// <summary>
        /// Canvas entry point: draws the BaseColumnList only when FlatCanvas.IsGroupKey accepts
        /// this box, passing an empty parent key because main cells have none.
        /// </summary>
        public override void DrawArea(Graphics g,RectangleF pArea, PointF pOffset, Image pBackgroundImage, Padding pPadding, DraviNia.Canvas.CanvasLayer pLayer)
        {
            if (!FlatCanvas.IsGroupKey(this)) return;

            // Any exception from drawing or from the event handlers is caught and discarded here;
            // the box may then be partly drawn and its hit-test maps partly filled.
            try
            {
                DrawBox(this, Info.BaseColumnList, "", false, g, pArea, pOffset, pBackgroundImage, pPadding, pLayer);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Passed to ChangeCaption; Box is the box whose settings are being drawn (pBox).
        /// </summary>
        public class ChangeCaptionEventArgs : EventArgs
        {
            public DrawItemBox Box = null;
            public String Caption = "";
            public bool Changed = false;

            public ChangeCaptionEventArgs(DrawItemBox pBox, String pCaption)
            {
                Box = pBox;
                Caption = pCaption;
            }
        }


        /// <summary>
        /// Shared by the cell and caption events. Handlers may set ForeColor to recolor a cell's
        /// text or Cancel to skip the rest of that step; G is the live Graphics, so handlers can
        /// also paint into Area themselves.
        /// </summary>
        public class BoxEventArgs : EventArgs
        {
            public DrawItemBox Box = null;
            public String FullKey = "";
            public RectangleF Area = RectangleF.Empty;
            public Graphics G = null;
            public bool IsSubItem = false;
            public Color ForeColor = Color.Empty;
            public Color BackColor = Color.Empty;
            public bool Cancel = false;
            public int Index = 0;
            public BoxEventArgs(DrawItemBox pBox, String pFullKey, RectangleF pArea, Graphics pG, bool pIsSubItem, int pIndex)
            {
                Box = pBox;
                FullKey = pFullKey;
                Area = pArea;
                G = pG;
                IsSubItem = pIsSubItem;
                Index = pIndex;
            }
        }
        /// <summary>
        /// Property-grid editor for the comma-separated key lists; it opens ListEditorForm modally.
        /// </summary>
        private class ListEditor : UITypeEditor
        {

            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.Modal;
            }

            /// <summary>
            /// Returns the form's Value only when the dialog ends with OK; on cancel, when no
            /// editor service is available, or when the current value is null, the value comes back
            /// unchanged.
            /// </summary>
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                IWindowsFormsEditorService editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                String str = value == null ? null : value.ToString();
                if (editorService != null && value != null)
                {
                    using (ListEditorForm listBoxForm = new ListEditorForm())
                    {
                        listBoxForm.Value = str;
                        if (listBoxForm.ShowDialog() == DialogResult.OK)
                        {
                            return listBoxForm.Value;
                        }
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Restricts what Deserialize may load: returning null from BindToType leaves resolution to
        /// the formatter's default, and throwing stops the read.
        /// </summary>
        private sealed class BoxSerializationBinder : SerializationBinder
        {
            private static readonly Type[] _LayoutTypes = { typeof(PointF), typeof(SizeF), typeof(Color), typeof(Font), typeof(FontStyle), typeof(GraphicsUnit) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                String lName = new AssemblyName(assemblyName).Name;
                // Any type from this class's own assembly is allowed, matched by simple assembly
                // name.
                if (lName == typeof(DrawItemBox).Assembly.GetName().Name)
                {
                    return null;
                }

                Assembly lAssembly = null;
                // Outside this assembly only the core library and the System.Drawing assembly are
                // considered, and only for types they actually contain.
                if (lName == typeof(Object).Assembly.GetName().Name) lAssembly = typeof(Object).Assembly;
                else if (lName == typeof(Font).Assembly.GetName().Name) lAssembly = typeof(Font).Assembly;

                if (lAssembly != null)
                {
                    Type lType = lAssembly.GetType(typeName, false);
                    // From those, only primitives, String, Decimal and the types in _LayoutTypes
                    // pass; any other framework type falls through to the exception below.
                    if (lType != null && (lType.IsPrimitive || lType == typeof(String) || lType == typeof(Decimal) || Array.IndexOf(_LayoutTypes, lType) >= 0))
                    {
                        return null;
                    }
                }

                throw new SerializationException(String.Format("Type {0} from {1} is not allowed.", typeName, assemblyName));
            }
        }


        /// <summary>
        /// Deserialization constructor: reads the three values written by GetObjectData under the
        /// same names.
        /// </summary>
        protected DrawItemBox(SerializationInfo info, StreamingContext context)            
        {
            CanvasLocation = (PointF)info.GetValue("location", typeof(PointF));
            CanvasSize = (SizeF)info.GetValue("size", typeof(SizeF));
            Info = (BoxInfo)info.GetValue("info", typeof(BoxInfo));
            // PaidTypePrice and Rate are [NonSerialized], so they come back null and are recreated
            // empty here; prices and rates are never carried through serialization. Other
            // non-serialized members, such as BoxKeyArea, stay at their type defaults until a
            // top-level DrawBox pass replaces them.
            Info.PaidTypePrice = new Dictionary<Int64, BoxInfoPrice>();
            Info.Rate = new BoxInfoPriceRate();
        }

        /// <summary>
        /// Writes only placement and settings; the names must match the ones read in the
        /// constructor above.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("location", CanvasLocation,typeof(PointF));
            info.AddValue("size", CanvasSize, typeof(SizeF));
            info.AddValue("info", Info, typeof(BoxInfo));
        }

        /// <summary>
        /// Returns null when the root object is not a DrawItemBox; a type refused by the binder
        /// raises SerializationException instead.
        /// </summary>
        public static DrawItemBox Deserialize(byte[] pData)
        {
            DrawItemBox Box = null;
            using(MemoryStream stream = new MemoryStream(pData))
            {
                stream.Position = 0;
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new BoxSerializationBinder();
                Object obj = formatter.Deserialize(stream);
                Box = obj as DrawItemBox;
            }
            return Box;
        }        

        /// <summary>
        /// Writes this box with BinaryFormatter, producing the bytes Deserialize reads.
        /// </summary>
        public byte[] Serialize()
        {
            Byte[] lData = null;
            using (MemoryStream stream = new MemoryStream())
            {
                IFormatter formatter = new BinaryFormatter();

                formatter.Serialize(stream, this);

                lData = stream.ToArray();

                stream.Close();
            }

            return lData;
        }


        /// <summary>
        /// Uses default field-by-field serialization: the underscore fields, including the private
        /// _AllowSubKeyCaptionSelected, are written, while members marked [NonSerialized] are
        /// skipped.
        /// </summary>
        [Serializable]
        public class BoxInfo 
        {
            private const String _SectionTypeDesc = @"
設定區域類別。只有 Table ， Rest 及  Reserve 計算時間。

Table - 檯
Reserve - 保留區
Rest - 休息區
Shortcut - 客戶捷徑
Command - 休息區
List - 列表
CustomerInfo - 客戶明細
CustomerClosed - 已結算客戶列表
";

            /// <summary>
            /// This and the other [NonSerialized] members below are runtime-only: they are not
            /// written and are hidden from the property grid.
            /// </summary>
            [NonSerialized]
            [Browsable(false)]
            public long AutoID = -1;

            public String _Key = "";
            public String _BaseColumnList = "";
            public String _SubColumnList = "";
            public bool _IsVertical = false;            
            public Color _ForeColor = Color.Black;
            public Color _BackColor = Color.Transparent;
            public Font _TextFont = new Font("Verdana", 10);
            public Color _HighlightColor = Color.Red;
            public String _Caption = "";
            public Color _CaptionForeColor = Color.Black;
            public Color _CaptionBackColor = Color.Transparent;
            public Font _CaptionFont = new Font("Verdana", 12, FontStyle.Bold);
            public int _Extension = 0;
            public CaptionLocation _CaptionPosition = CaptionLocation.Top;
            public int _CaptionSize = 0;
            public FloorPlanSectionType _SectionType = FloorPlanSectionType.Table;
            private bool _AllowSubKeyCaptionSelected = true;

            public String _GroupKey = "";

            // the value of specified cell.
            [NonSerialized]
            [Browsable(false)]
            public Dictionary<String, Object> CellListObjectList = new Dictionary<string, object>();

            [NonSerialized]
            [Browsable(false)]
            public DataRow _DataRow = null;

            [NonSerialized]
            [Browsable(false)]
            public RectangleF Area = RectangleF.Empty;

            /// <summary>
            /// Cell rectangle to main key, rebuilt by each top-level DrawBox pass and read by
            /// GetHitTest and IsMainKey.
            /// </summary>
            [NonSerialized]
            [Browsable(false)]
            public Dictionary<RectangleF, String> BoxKeyArea = new Dictionary<RectangleF, string>();

            /// <summary>
            /// Cell rectangle to "parent.sub" key, filled by the nested DrawBox passes.
            /// </summary>
            [NonSerialized]
            [Browsable(false)]
            public Dictionary<RectangleF, String> BoxSubKeyArea = new Dictionary<RectangleF, string>();

            [NonSerialized]
            [Browsable(false)]
            public Dictionary<String, DataRow> KeyDataRowList = new Dictionary<string, DataRow>();

            [NonSerialized]
            [Browsable(false)]
            public Dictionary<Int64, BoxInfoPrice> PaidTypePrice = new Dictionary<Int64, BoxInfoPrice>();

            [NonSerialized]
            [Browsable(false)]
            public BoxInfoPriceRate Rate = new BoxInfoPriceRate();

            [RefreshProperties(RefreshProperties.All)]
            [Category("欄位")]
            [DisplayName("區域主要編號")]
            [Description("設定這區域的主要編號")]
            public String Key
            {
                get
                {
                    return _Key;
                }
                set
                {
                    _Key = value;
                }
            }

            /// <summary>
            /// Edited with ListEditor in the property grid; DrawBox splits it on commas into the
            /// main cells.
            /// </summary>
            [Editor(typeof(ListEditor), typeof(UITypeEditor))]
            [TypeConverter(typeof(ExpandableObjectConverter))]
            [RefreshProperties(RefreshProperties.All)]
            [Category("欄位")]
            [DisplayName("區域格位編號")]
            [Description("設定區域每格的編號，如︰1,2,3,4,5")]
            public String BaseColumnList
            {
                get
                {
                    return _BaseColumnList;
                }
                set
                {
                    _BaseColumnList = value;
                }
            }

            /// <summary>
            /// Every entry is repeated inside every main cell, so n main keys and m sub keys
            /// produce n×m sub cells.
            /// </summary>
            [Editor(typeof(ListEditor), typeof(UITypeEditor))]
            [TypeConverter(typeof(ExpandableObjectConverter))]
            [RefreshProperties(RefreshProperties.All)]
            [Category("欄位")]
            [DisplayName("格位內部編號")]
            [Description("設定區域格位內部編號，如︰A,B,C")]
            public String SubColumnList
            {
                get
                {
                    return _SubColumnList;
                }
                set
                {
                    _SubColumnList = value;
                }
            }

            [RefreshProperties(RefreshProperties.All)]
            [Category("設計")]
            [DisplayName("是否直向")]
            [Description("是否由上而下分配格位?")]
            public bool IsVertical
            {
                get
                {
                    return _IsVertical;
                }
                set
                {
                    _IsVertical = value;
                }
            }

            [RefreshProperties(RefreshProperties.All)]
            [Category("欄位")]
            [DisplayName("可選區域格位標題")]
            [Description("如有格位內部編號，可選區域格位標題?")]
            public bool AllowSubKeyCaptionSelected
            {
                get
                {
                    return _AllowSubKeyCaptionSelected;
                }
                set
                {
                    _AllowSubKeyCaptionSelected = value;
                }
            }

            [RefreshProperties(RefreshProperties.All)]
            [Category("設計")]
            [DisplayName("字色")]
            [Description("設定區域字色")]
            public Color ForeColor
            {
                get
                {
                    return _ForeColor;
                }
                set
                {
                    _ForeColor = value;
                }
            }

            [RefreshProperties(RefreshProperties.All)]
            [Category("設計")]
            [DisplayName("底色")]
            [Description("設定區域底色")]
            public Color BackColor
            {
                get
                {
                    return _BackColor;
                }
                set
                {
                    _BackColor = value;
                }
            }

            [RefreshProperties(RefreshProperties.All)]
            [Category("設計")]
            [DisplayName("字體")]
            [Description("設定區域字體")]
            public Font TextFont
            {
                get
                {
                    return _TextFont;
                }
                set
                {
                    _TextFont = value;
                }
            }

            [RefreshProperties(RefreshProperties.All)]
            [Category("設計")]
            [DisplayName("選擇框邊顏色")]
            [Description("設定區域選擇框邊顏色")]
            public Color HighlightColor
            {
                get
                {
                    return _HighlightColor;
                }
                set
                {
                    _HighlightColor = value;
                }
            }

            /// <summary>
            /// Number of extra cells stacked with each cell along the cross axis; 0 lays all keys
            /// out in a single row (or column).
            /// </summary>
            [RefreshProperties(RefreshProperties.All)]
            [Category("設計")]
            [DisplayName("延伸行/欄")]
            [Description("延伸行/欄")]
            public int Extension
            {
                get
                {
                    return _Extension;
                }
                set
                {
                    _Extension = value;
                }
            }


            [RefreshProperties(RefreshProperties.All)]
            [Category("標題")]
            [DisplayName("標題")]
            [Description("區域標題")]
            public String Caption
            {
                get
                {
                    return _Caption;
                }
                set
                {
                    _Caption = value;
                }
            }

            [RefreshProperties(RefreshProperties.All)]
            [Category("標題")]
            [DisplayName("標題字色")]
            [Description("設定區域標題字色")]
            public Color CaptionForeColor
            {
                get
                {
                    return _CaptionForeColor;
                }
                set
                {
                    _CaptionForeColor = value;
                }
            }

            [RefreshProperties(RefreshProperties.All)]
            [Category("標題")]
            [DisplayName("標題底色")]
            [Description("設定區域標題底色")]
            public Color CaptionBackColor
            {
                get
                {
                    return _CaptionBackColor;
                }
                set
                {
                    _CaptionBackColor = value;
                }
            }

            [RefreshProperties(RefreshProperties.All)]
            [Category("標題")]
            [DisplayName("標題字體")]
            [Description("設定區域標題字體")]
            public Font CaptionFont
            {
                get
                {
                    return _CaptionFont;
                }
                set
                {
                    _CaptionFont = value;
                }
            }

            [RefreshProperties(RefreshProperties.All)]
            [Category("標題")]
            [DisplayName("標題位置")]
            [Description("設定區域標題位置")]
            public CaptionLocation CaptionPosition
            {
                get
                {
                    return _CaptionPosition;
                }
                set
                {
                    _CaptionPosition = value;
                }
            }

            /// <summary>
            /// Used only by the Top, Bottom, Left and Right caption layouts, as a multiple of the
            /// caption font's line height.
            /// </summary>
            [RefreshProperties(RefreshProperties.All)]
            [Category("標題")]
            [DisplayName("標題大細")]
            [Description("設定區域標題大細，0 為自動。")]
            public int CaptionSize
            {
                get
                {
                    return _CaptionSize;
                }
                set
                {
                    _CaptionSize = value;
                }
            }

            [RefreshProperties(RefreshProperties.All)]
            [Category("資料")]
            [DisplayName("區域類別")]
            [Description(_SectionTypeDesc)]
            public FloorPlanSectionType SectionType
            {
                get
                {
                    return _SectionType;
                }
                set
                {
                    _SectionType = value;
                }
            }

            [RefreshProperties(RefreshProperties.All)]
            [Category("資料")]
            [DisplayName("分類編號")]
            [Description("用於顯示時作出篩選")]
            public String GroupKey
            {
                get
                {
                    return _GroupKey;
                }
                set
                {
                    _GroupKey = value;
                }
            }


            [Browsable(false)]
            public DataRow Data
            {
                get
                {
                    return _DataRow;
                }
                set
                {
                    _DataRow = value;
                }
            }

            /// <summary>
            /// Both lookups scan the maps' values linearly and only know keys from the latest
            /// DrawBox pass.
            /// </summary>
            public bool IsSubKey(String pKey)
            {
                return this.BoxSubKeyArea.ContainsValue(pKey);
            }

            public bool IsMainKey(String pKey)
            {
                return this.BoxKeyArea.ContainsValue(pKey);
            }

            /// <summary>
            /// Returns the sub key under the point when pIncludeSubColumn is true and one is found,
            /// otherwise the main key, or an empty string when nothing is hit.
            /// </summary>
            public String GetHitTest(PointF pPoint, bool pIncludeSubColumn)
            {
                String retVal = "";
                String mainKey = "";
                String subKey = "";
                // The point is tested as a 1×1 rectangle; when several rectangles match, the last
                // one in enumeration order wins.
                var klist = (from _Item in this.BoxKeyArea where _Item.Key.IntersectsWith(new RectangleF(pPoint.X, pPoint.Y, 1, 1)) select _Item);
                if (klist.Count() > 0)
                {
                    mainKey = klist.Last().Value;
                }

                if (pIncludeSubColumn)
                {
                    var slist = (from _Item in this.BoxSubKeyArea where _Item.Key.IntersectsWith(new RectangleF(pPoint.X, pPoint.Y, 1, 1)) select _Item);
                    if (slist.Count() > 0)
                    {
                        subKey = slist.Last().Value;
                    }
                }

                // A point inside a sub cell also lies inside its main cell, so the sub key takes
                // priority whenever it was searched for and found.
                if (!String.IsNullOrEmpty(subKey))
                {
                    retVal = String.Format("{0}", subKey);
                }
                else
                {
                    retVal = String.Format("{0}", mainKey);
                }

                return retVal;
            }

            /// <summary>
            /// Copies the settings one by one into a new BoxInfo that has its own Rate. Key,
            /// CaptionSize, Rate.Amount2, Rate.PriceGridAutoID, Data, AutoID and the runtime maps
            /// are not copied and keep their defaults; the Font objects are shared by reference,
            /// not duplicated.
            /// </summary>
            public BoxInfo Clone()
            {
                BoxInfo item = new BoxInfo();
                item.BaseColumnList = this.BaseColumnList;
                item.SubColumnList = this.SubColumnList;
                item.ForeColor = this.ForeColor;
                item.BackColor = this.BackColor;
                item.IsVertical = this.IsVertical;
                item.AllowSubKeyCaptionSelected = this.AllowSubKeyCaptionSelected;
                item.TextFont = this.TextFont;
                item.Caption = this.Caption;
                item.CaptionFont = this.CaptionFont;
                item.CaptionForeColor = this.CaptionForeColor;
                item.CaptionBackColor = this.CaptionBackColor;
                item.Extension = this.Extension;
                item.CaptionPosition = this.CaptionPosition;
                item.Rate.Rate = this.Rate.Rate;
                item.Rate.Amount = this.Rate.Amount;
                item.HighlightColor = this.HighlightColor;
                item.SectionType = this.SectionType;
                item.GroupKey = this.GroupKey;
                return item;
            }
        }

        /// <summary>
        /// Stored in BoxInfo.PaidTypePrice, which is not serialized.
        /// </summary>
        [Serializable]
        public class BoxInfoPrice
        {
            public decimal Price = 0;
            public decimal Deposit = 0;

        }

        [Serializable]
        public class BoxInfoPriceRate
        {
            public PriceRate Rate = PriceRate.Minute;
            public Decimal Amount = 0;
            public Decimal Amount2 = 0;
            public Int64   PriceGridAutoID = -1;
        }

        /// <summary>
        /// Hide suppresses the caption strip entirely, so the cells get the whole padded area.
        /// </summary>
        public enum CaptionLocation
        {
            Hide = 0,
            Top = 1,
            Bottom = 2,
            Left = 3,
            Right = 4
        }
    }
}
