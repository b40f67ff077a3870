/*
 * Paints the cells of a floor-plan canvas through four private handlers that take
 * DrawItemBox.BoxEventArgs, plus one static bitmap builder. OnBeforeCellDraw picks a cell's
 * colours from rent status, lease end date and per-row overrides, fills the background, adds an
 * overdue marker and passes the colours on through e.ForeColor and e.BackColor.
 * OnBeforeCellTextDraw hatches the highlighted cell and suppresses default text. OnAfterCellDraw
 * then draws content for each section type, and OnAfterCaptionDraw overlays a price key on
 * floating captions. Cells are keyed as "boxkey.fullkey" in shared per-box dictionaries and
 * canvas-level customer lists.
 */
namespace rental.FloorPlan
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Linq;
	using System.Windows.Forms;
	using DraviNia;


	public partial class FlatCanvas : Canvas
	{
		/// <summary>
		/// Draws the price grid key of a box's rate next to its caption area, sized to the measured
		/// text.
		/// </summary>
		private void OnAfterCaptionDraw(object sender, DrawItemBox.BoxEventArgs e)
		{
         // The caption stays empty when no price grid row is found, which makes the check before
         // drawing skip all output.
         string _Caption = "";

         // Only the floating caption mode gets a price key; every other mode returns before any
         // lookup.
         if (CaptionDisplayType != CaptionType.Floating)
            return;

         RectangleF _PriceKeyRectangle = RectangleF.Empty;
         long _PriceGridAutoID = e.Box.Info.Rate.PriceGridAutoID;
         Color _ForeColor = Color.Black;
         Color _BackColor = Color.Transparent;
         SizeF _CaptionSize = SizeF.Empty;
         // The row is looked up by the rate's PriceGridAutoID; a null row leaves both the caption
         // and its size empty.
         DataRow _PriceGridDataRow = FindPriceGridDataRow(_PriceGridAutoID);

         if (_PriceGridDataRow != null)
         {
            _Caption = _PriceGridDataRow["prg_key"].ToString();
            _CaptionSize = e.G.MeasureString(_Caption, e.Box.Info.CaptionFont);
         }

         // Top and Bottom place a strip of the text's width against the right edge, at full area
         // height; Left and Right place a full-width strip just above the area. Example: area
         // (10,20,100,16) and text 30x14 give (80,20,30,16) for Top and (10,6,100,14) for Left.
         // Hide leaves the rectangle Empty.
         switch (e.Box.Info.CaptionPosition)
         {
            case DrawItemBox.CaptionLocation.Hide:
               break;
            case DrawItemBox.CaptionLocation.Top:
               _PriceKeyRectangle = new RectangleF(e.Area.Right - _CaptionSize.Width, e.Area.Top, _CaptionSize.Width, e.Area.Height);
               break;
            case DrawItemBox.CaptionLocation.Bottom:
               _PriceKeyRectangle = new RectangleF(e.Area.Right - _CaptionSize.Width, e.Area.Top, _CaptionSize.Width, e.Area.Height);
               break;
            case DrawItemBox.CaptionLocation.Left:
               _PriceKeyRectangle = new RectangleF(e.Area.Left, e.Area.Top - _CaptionSize.Height, e.Area.Width, _CaptionSize.Height);
               break;
            case DrawItemBox.CaptionLocation.Right:
               _PriceKeyRectangle = new RectangleF(e.Area.Left, e.Area.Top - _CaptionSize.Height, e.Area.Width, _CaptionSize.Height);
               break;
         }

         // Both conditions are needed: Hide leaves the rectangle Empty, and a missing price row
         // leaves the caption empty.
         if (_PriceKeyRectangle != RectangleF.Empty && !string.IsNullOrEmpty(_Caption))
         {
            e.G.FillRectangle(new SolidBrush(_BackColor), _PriceKeyRectangle);
            e.G.DrawString(_Caption, e.Box.Info.CaptionFont,
               new SolidBrush(_ForeColor), _PriceKeyRectangle, e.Box.DefaultCellStringFormat);  
         }
		}

		/// <summary>
		/// Chooses and paints the background colour of a flat cell, marks overdue flats and hands
		/// the chosen colours to later drawing through the event args.
		/// </summary>
		private void OnBeforeCellDraw(object sender, DrawItemBox.BoxEventArgs e)
		{
         // The cell key joins the box key and FullKey, e.g. box "A" and cell "12" give "A.12";
         // with no box key it is just "12". OnBeforeCellTextDraw builds the same form for its
         // highlight comparison.
         string _Key = "";
         if (!string.IsNullOrEmpty(e.Box.Info.Key))
         {
            _Key = string.Format("{0}.{1}", e.Box.Info.Key, e.FullKey);
         }
         else
         {
            _Key = string.Format("{0}", e.FullKey);
         }

         // In Selection mode, or when NoDrawFlatData is set, nothing is painted and e.ForeColor
         // and e.BackColor are left as they came in.
         if (Setting.CanvasMode != Canvas.Mode.Selection && !NoDrawFlatData)
         {
            // In boxes with sub columns whose sub-key captions are not selectable, cells that are
            // not sub items return here before any colour is set.
            if (!string.IsNullOrEmpty(e.Box.Info.SubColumnList) && !e.Box.Info.AllowSubKeyCaptionSelected)
            {
               if (e.IsSubItem == false)//stop sub column caption drawing except first sub column
                  return;
            }

            // Later assignments override earlier ones: the yellow-on-black default, then the
            // unrent status, and, if a flat row exists, the rent status, the expiry band and
            // finally the row's own cot colours.
            Color _ForeColor = Color.Yellow;
            Color _BackColor = Color.Black; ;
            if (_UnrentStatus != null)
            {
               _ForeColor = _UnrentStatus.ForeColor;
               _BackColor = _UnrentStatus.BackColor;
            }

            DataRow _FlatDataRow = FindFlatData(_Key);

            int _OverdueCount = 0;

            if (_FlatDataRow != null)
            {
               if (_RentStatus != null)
               {
                  _ForeColor = _RentStatus.ForeColor;
                  _BackColor = _RentStatus.BackColor;
               }

               // A null end date skips expiry colouring, so the rent status colours stay.
               if (_FlatDataRow["flat_enddate"] != DBNull.Value)
               {
                  DateTime _ExpiryDateTime = Convert.ToDateTime(_FlatDataRow["flat_enddate"]);

                  // A null result means no expiry band applies to this date, leaving the previous
                  // colours.
                  ExpiryInfo _ExpiryInfo = GetExpiryInfo(_ExpiryDateTime, CurrentDateTime);

                  if (_ExpiryInfo != null)
                  {
                     _ForeColor = _ExpiryInfo.ForeColor;
                     _BackColor = _ExpiryInfo.BackColor;
                  }
               }

               // The colour is stored as an int in ARGB form; Color.FromArgb(int) reads alpha from
               // the high byte, so a stored value with zero alpha gives a transparent colour.
               if (_FlatDataRow["cot_forecolor"] != DBNull.Value)
                  _ForeColor = Color.FromArgb(Convert.ToInt32(_FlatDataRow["cot_forecolor"]));

               if (_FlatDataRow["cot_backcolor"] != DBNull.Value)
                  _BackColor = Color.FromArgb(Convert.ToInt32(_FlatDataRow["cot_backcolor"]));

               // The background is filled only when a flat row exists; cells without one still
               // pass the unrent colours on through e.BackColor.
               e.G.FillRectangle(new SolidBrush(_BackColor), e.Area);

               long _FlatID = Convert.ToInt64(_FlatDataRow["_auto_id"]);
               // Caches the row under the cell key in the box's KeyDataRowList, replacing any
               // earlier entry for that key.
               e.Box.Info.KeyDataRowList[_Key] = _FlatDataRow;

               // The flat's auto id is passed here; when no flat row exists, -1 is passed instead.
               _OverdueCount = GetFlatOverdueCount(_Key, _FlatID);
            }
            else
            {
               _OverdueCount = GetFlatOverdueCount(_Key, -1);
            }

            if (_OverdueCount > 0)
            {
               // Overdue flats get a red bar 4 pixels wide, inset 3 pixels from the left and top.
               // Example: area (100,50,80,40) gives the bar (103,53,4,34).
               System.Drawing.RectangleF _Rect = new System.Drawing.RectangleF(e.Area.X + 3, e.Area.Top + 3, 4, e.Area.Height - 6);
               e.G.FillRectangle(new SolidBrush(System.Drawing.Color.Red), _Rect);
            }

            // OnAfterCellDraw reads e.BackColor back when it fills the customer bill area.
            e.ForeColor = _ForeColor;
            e.BackColor = _BackColor;
         }
		}

		/// <summary>
		/// Hatches the highlighted cell and cancels the box's default text outside Selection mode.
		/// </summary>
		private void OnBeforeCellTextDraw(object sender, DrawItemBox.BoxEventArgs e)
		{
         // Only the box held in LastHighlightBox, compared by reference, can show the highlight;
         // the key is then built in the same form as in OnBeforeCellDraw.
         if (object.ReferenceEquals(e.Box, LastHighlightBox))
         {
            string _Key = "";
            if (string.IsNullOrEmpty(e.Box.Info.Key))
            {
               _Key = e.FullKey;
            }
            else
            {
               _Key = string.Format("{0}.{1}", e.Box.Info.Key, e.FullKey);
            }

            if (_Key == LastHighlightKey)
            {
               // The black hatch has alpha 80 on a transparent background, so the cell's colours
               // show through; width and height are reduced by 1 to keep it inside the cell.
               HatchBrush _Brush = new HatchBrush(HatchStyle.ForwardDiagonal, Color.FromArgb(80, Color.Black), System.Drawing.Color.Transparent);
               e.G.FillRectangle(_Brush, e.Area.X, e.Area.Y, e.Area.Width - 1, e.Area.Height - 1);
            }
         }

         // OnAfterCellDraw draws its own content only outside Selection mode too, so in Selection
         // mode the box's default text is kept.
         if (Setting.CanvasMode != Canvas.Mode.Selection)
         {
            e.Cancel = true;//remove default box text drawing
         }
		}

		/// <summary>
		/// Draws the content of a cell after its background, choosing by the box's section type; in
		/// Selection mode it draws nothing.
		/// </summary>
		private void OnAfterCellDraw(object sender, DrawItemBox.BoxEventArgs e)
		{
         // Inset in pixels for customer names in shortcut and default cells.
         int _ItemPadding = 3;
         CustomerInfo _CustomerInfo = null;
         // Set only for non-arrow Shortcut cells whose box has no initial favourite; when set, no
         // favourite name is drawn.
         bool _FavouriteIsEmpty = false;


         #region before and after draw

         // Of these cases only Shortcut does any work; the rest fall through to the drawing below.
         switch (e.Box.Info.SectionType)
         {
            case FloorPlanSectionType.None:
               break;
            case FloorPlanSectionType.Table:
               break;
            case FloorPlanSectionType.Reserve:
               break;
            case FloorPlanSectionType.Rest:
               break;
            case FloorPlanSectionType.Shortcut:
               if (string.Compare(e.FullKey, "up", true) == 0 ||
                  string.Compare(e.FullKey, "down", true) == 0 ||
                  string.Compare(e.FullKey, "left", true) == 0 ||
                  string.Compare(e.FullKey, "right", true) == 0)
                  break;

               // A null initial favourite for the box marks the favourite list as empty.
               if (GetInitCustomerInfoFavourite(e.Box) == null)
                  _FavouriteIsEmpty = true;

               break;
            case FloorPlanSectionType.Command:
               break;
            case FloorPlanSectionType.List:
               break;
         }

         #endregion

         if (Setting.CanvasMode != Canvas.Mode.Selection)
         {
            // One StringFormat is shared by every branch, so each branch sets its own alignment
            // before drawing.
            StringFormat _StringFormat = Common.GetStringFormat();
            _StringFormat.LineAlignment = StringAlignment.Center;
            _StringFormat.Alignment = StringAlignment.Center;


            if (e.Box.Info.SectionType == FloorPlanSectionType.Shortcut)
            {
               #region favourite list and paging

               // BaseColumnList is comma separated; the arrow entries, matched case-insensitively,
               // are dropped so the count is the number of name slots. Example: "1,2,3,up,down"
               // gives 3.
               var _CustomerInfoIDList = from _Item in e.Box.Info.BaseColumnList.Split(new char[] { ',' })
                                         where _Item.ToLower() != "up" &&
                                         _Item.ToLower() != "down" &&
                                         _Item.ToLower() != "left" &&
                                         _Item.ToLower() != "right"
                                         select _Item;

               if (_CustomerInfoIDList.Count() > 0)
               {
                  // The shared CustomerShortcutPaging object receives the page size again for each
                  // shortcut cell drawn.
                  CustomerShortcutPaging.ListPageCount = _CustomerInfoIDList.Count();
               }
               else
               {
                  CustomerShortcutPaging.ListPageCount = 20;
               }

               _StringFormat.LineAlignment = StringAlignment.Center;
               _StringFormat.Alignment = StringAlignment.Center;

               // Arrow cells show an image scaled to the cell; if no image is found the cell is
               // left blank.
               if (string.Compare(e.FullKey, "up", true) == 0 ||
                  string.Compare(e.FullKey, "down", true) == 0 ||
                  string.Compare(e.FullKey, "left", true) == 0 ||
                  string.Compare(e.FullKey, "right", true) == 0)
               {
                  // Common.GetPropertyImage is looked up by the arrow key itself.
                  Image _Image = Common.GetPropertyImage(e.FullKey);
                  if (_Image != null)
                  {
                     _Image = Common.ScaleImage(_Image, (int)e.Area.Width, (int)e.Area.Height);
                     e.G.DrawImage(_Image, e.Area.Left, e.Area.Top);
                  }
               }
               else
               {
                  // _OrderedList holds favourites last placed in this box; _FavouriteList also
                  // includes those with no LastKey, and its count becomes the paging total.
                  var _OrderedList = from _Item in _CustomerFavouriteList
                                     where !string.IsNullOrEmpty(_Item.LastKey) && _Item.LastKey == e.Box.Info.Key
                                     orderby _Item.Alias, _Item.Name
                                     select _Item;

                  var _FavouriteList =from _Item in _CustomerFavouriteList
                                     where string.IsNullOrEmpty(_Item.LastKey) || _Item.LastKey == e.Box.Info.Key
                                     orderby _Item.Alias, _Item.Name
                                     select _Item;

                  CustomerShortcutPaging.ListTotalRecords = _FavouriteList.Count();

                  if (!_FavouriteIsEmpty)
                  {
                     if (_OrderedList.Count() > 0)
                     {                   
                        // Takes the last favourite in Alias, then Name order among those placed in
                        // this box.
                        _CustomerInfo = _OrderedList.Last();

                        Color _ForeColor = e.Box.Info.ForeColor;

                        // With UseGenderColor set, the gender colours replace the box's fore
                        // colour.
                        if (UseGenderColor)
                        {
                           if (_CustomerInfo.GenderMale)
                              _ForeColor = _MaleForeColor;
                           else
                              _ForeColor = _FemaleForeColor;
                        }

                        // The origin moves by the padding but the size shrinks by it only once, so
                        // the right and bottom edges stay on the cell's edges. Example: area
                        // (0,0,100,40) gives (3,3,97,37).
                        RectangleF _Bounds = new RectangleF(e.Area.X + _ItemPadding, e.Area.Y + _ItemPadding,
                           e.Area.Width - _ItemPadding, e.Area.Height - _ItemPadding);

                        e.G.DrawString(_CustomerInfo.GetFullName(), e.Box.Info.TextFont,
                           new SolidBrush(_ForeColor),
                           _Bounds,
                           _StringFormat);

                        // Records which cell shows this favourite as "boxkey.fullkey", overwriting
                        // any earlier cell for the same customer.
                        _CurrentCustomerFavouriteList[_CustomerInfo] = string.Format("{0}.{1}", e.Box.Info.Key, e.FullKey);
                     }
                  }
               }

               #endregion
            }
            else if (e.Box.Info.SectionType == FloorPlanSectionType.Command)
            {
               Color _ForeColor = e.Box.Info.ForeColor;

               // When the current date is not today, every command except Exit and ReportDaily is
               // drawn grey.
               if (!IsToday())
               {
                  if (Common.GetCommandType(e.FullKey) != rental.CommandType.Exit &&
                     Common.GetCommandType(e.FullKey) != rental.CommandType.ReportDaily)
                  {
                     _ForeColor = Color.Gray;
                  }
               }

               _StringFormat.LineAlignment = StringAlignment.Center;
               _StringFormat.Alignment = StringAlignment.Center;
               e.G.DrawString(Common.GetCommandCaption(e.FullKey, false), e.Box.Info.TextFont,
                  new SolidBrush(_ForeColor),
                  e.Area,
                  _StringFormat);
            }
            else if (e.Box.Info.SectionType == FloorPlanSectionType.GroupKey)
            {
               Color _ForeColor = e.Box.Info.ForeColor;

               _StringFormat.LineAlignment = StringAlignment.Center;
               _StringFormat.Alignment = StringAlignment.Center;
               e.G.DrawString(e.FullKey, e.Box.Info.TextFont,
                  new SolidBrush(_ForeColor),
                  e.Area,
                  _StringFormat);

               // The group key matching CurrentGroupKey is hatched; the comparison is
               // case-sensitive, and empty keys never match.
               if (!string.IsNullOrEmpty(CurrentGroupKey) && !string.IsNullOrEmpty(e.FullKey))
               {
                  if (string.Compare(CurrentGroupKey, e.FullKey) == 0)
                  {
                     HatchBrush _Brush = new HatchBrush(HatchStyle.ForwardDiagonal, Color.FromArgb(80, Color.Black), System.Drawing.Color.Transparent);
                     e.G.FillRectangle(_Brush, e.Area);
                  }
               }

            }
            else if (e.Box.Info.SectionType == FloorPlanSectionType.CustomerClosed)
            {
               // Same slot counting as the shortcut section, stored in
               // CustomerClosedListPageCount.
               var _CustomerInfoIDList = from _Item in e.Box.Info.BaseColumnList.Split(new char[] { ',' })
                                         where _Item.ToLower() != "up" &&
                                         _Item.ToLower() != "down" &&
                                         _Item.ToLower() != "left" &&
                                         _Item.ToLower() != "right"
                                         select _Item;

               if (_CustomerInfoIDList.Count() > 0)
               {
                  CustomerClosedListPageCount = _CustomerInfoIDList.Count();
               }
               else
               {
                  CustomerClosedListPageCount = 20;
               }

               if (string.Compare(e.FullKey, "up", true) == 0 ||
                  string.Compare(e.FullKey, "down", true) == 0 ||
                  string.Compare(e.FullKey, "left", true) == 0 ||
                  string.Compare(e.FullKey, "right", true) == 0)
               {
                  _StringFormat.LineAlignment = StringAlignment.Center;
                  _StringFormat.Alignment = StringAlignment.Center;

                  Image _Image = Common.GetPropertyImage(e.FullKey);
                  if (_Image != null)
                  {
                     _Image = Common.ScaleImage(_Image, (int)e.Area.Width, (int)e.Area.Height);
                     e.G.DrawImage(_Image, e.Area.Left, e.Area.Top);
                  }
               }
               else if (_CustomerClosedList != null)
               {
                  // Entries with an empty value are closed customers not yet given a cell. Each
                  // cell drawn takes the first of them and stores its own key, so the next cell
                  // takes the next one. Cells drawn after every entry has a key show no name.
                  var _FilteredItem = from _Item in _CustomerClosedList
                                      where string.IsNullOrEmpty(_Item.Value)
                                      select _Item;

                  if (_FilteredItem.Count() > 0)
                  {
                     CustomerInfo _Customer = _FilteredItem.First().Key;

                     Color _ForeColor = e.Box.Info.ForeColor;

                     if (UseGenderColor)
                     {
                        if (_Customer.GenderMale)
                           _ForeColor = _MaleForeColor;
                        else
                           _ForeColor = _FemaleForeColor;
                     }

                     string _CellKeyToken = string.Format("{0}.{1}", e.Box.Info.Key, e.FullKey);

                     _CustomerClosedList[_Customer] = _CellKeyToken;
                     // Debug.Print writes only in builds that define DEBUG.
                     System.Diagnostics.Debug.Print("key customer close: " + _CellKeyToken);
                     // Also stored in the box's CellListObjectList, where the CustomerInfo section
                     // finds it through LastHighlightKey.
                     e.Box.Info.CellListObjectList[_CellKeyToken] = _Customer;

                     e.G.DrawString(_Customer.GetFullName(), e.Box.Info.TextFont,
                        new SolidBrush(_ForeColor),
                        e.Area,
                        _StringFormat);
                  }
               }
            }
            else if (e.Box.Info.SectionType == FloorPlanSectionType.CustomerInfo)//draw customer bill
            {
               // Starts from the shared CustomerInfoDataTable; a highlighted cell with a known
               // customer replaces it with that customer's details.
               DataTable _DataTable = CustomerInfoDataTable;
               // Reset on each draw, so it stays null when there is no table to draw.
               CustomerInfoBitmap = null;

               if (LastHighlightBox != null &&
                  !string.IsNullOrEmpty(LastHighlightKey))
               {
                  CustomerInfo _CustomerInfo1 = null;

                  // The customer comes from the highlighted cell's stored object if there is one;
                  // otherwise it is looked up by CurrentAutoID, box key and cell key.
                  if (LastHighlightBox.Info.CellListObjectList.ContainsKey(LastHighlightKey))
                  {
                     _CustomerInfo1 = LastHighlightBox.Info.CellListObjectList[LastHighlightKey] as CustomerInfo;
                  }
                  else
                  {
                     _CustomerInfo1 = GetCustomerInfo(CurrentAutoID, LastHighlightBox.Info.Key, LastHighlightKey);
                  }

                  if (_CustomerInfo1 != null)
                  {
                     // Customers with a Number above zero pass true as the last argument.
                     _DataTable = GetCustomerDetailsInfo(CurrentDateTime, CurrentAutoID, _CustomerInfo1.AutoID, -1,
                        _CustomerInfo1.Number > 0);
                  }
               }

               if (_DataTable != null)
               {
                  // Every row is drawn twice: on screen at area coordinates with a 5-pixel margin,
                  // and into this bitmap of the same size and DPI at coordinates starting from 0,0
                  // (_CLeft, _CTop).
                  CustomerInfoBitmap = new Bitmap(Convert.ToInt32(e.Area.Width), Convert.ToInt32(e.Area.Height));
                  CustomerInfoBitmap.SetResolution(e.G.DpiX, e.G.DpiY);
                  Graphics _Graphics = Graphics.FromImage(CustomerInfoBitmap);
                  Common.InitGraphics(_Graphics);

                  _StringFormat.Alignment = StringAlignment.Near;
                  _StringFormat.LineAlignment = StringAlignment.Near;
                  RectangleF _Bounds = new RectangleF(e.Area.Left + 5, e.Area.Top + 5, e.Area.Width - 10, e.Area.Height - 10);
                  float _Y = _Bounds.Top;
                  float _X = _Bounds.Left;
                  float _CTop = 0;
                  float _CLeft = 0;
                  Color _ForeColor = e.Box.Info.ForeColor;
                  e.G.FillRectangle(new SolidBrush(e.BackColor), e.Area);
                  _Graphics.FillRectangle(new SolidBrush(e.BackColor), 0, 0, e.Area.Width, e.Area.Height);
                  // 1-based, so it equals Rows.Count exactly on the last row.
                  int _RowIndex = 1;

                  foreach (DataRow _Row in _DataTable.Rows)
                  {
                     float _ItemW = _Bounds.Width;
                     string _Caption = _Row["caption"].ToString();
                     Color _ItemColor = Color.Black;

                     // The color column holds a Color value; black counts as no colour, so such
                     // rows use the box's fore colour.
                     if (_Row.IsNull("color") == false)
                        _ItemColor = (Color)_Row["color"];

                     if (_ItemColor != Color.Black)
                     {
                        _ForeColor = _ItemColor;
                     }
                     else
                     {
                        _ForeColor = e.Box.Info.ForeColor;
                     }

                     // A space keeps empty captions measurable, so they still take one line of
                     // height.
                     if (string.IsNullOrEmpty(_Caption))
                        _Caption = " ";

                     SizeF _CaptionSize = e.G.MeasureString(_Caption, e.Box.Info.TextFont);

                     // A "-" caption draws a horizontal rule at half line height and advances one
                     // line. Example: Y 105 with line height 14 puts the rule at 112. It is drawn
                     // only while above the area bottom.
                     if (_Caption == "-")
                     {
                        float _LineY = _Y + _CaptionSize.Height / 2;
                        float _CLineY = _CTop + _CaptionSize.Height / 2;

                        if (_LineY < e.Area.Bottom)
                        {
                           e.G.DrawLine(new Pen(_ForeColor), _X, _LineY, _X + _ItemW, _LineY);
                           _Graphics.DrawLine(new Pen(_ForeColor), _CLeft, _CLineY, _CLeft + _ItemW, _CLineY);
                        }

                        _Y += _CaptionSize.Height;
                        _CTop += _CaptionSize.Height;
                        _RowIndex++;
                        continue;
                     }

                     // The last row is pinned to the bottom on screen only: Y becomes bottom minus
                     // line height minus 10, over a strip with a rule on top. Example: bottom 300
                     // and height 14 give Y 276, with the strip starting at 266. A last row of "-"
                     // never reaches this code.
                     if (_RowIndex == _DataTable.Rows.Count)
                     {
                        _Y = e.Area.Bottom - _CaptionSize.Height - 10;
                        e.G.FillRectangle(new SolidBrush(e.Box.Info.BackColor), _X, _Y - 10, _ItemW, _CaptionSize.Height + 20);
                        e.G.DrawLine(new Pen(e.Box.Info.ForeColor, 1), _X, _Y - 10, _X + _ItemW, _Y - 10);
                     }

                     // The value is right aligned: its measured width is taken from the row width
                     // and it is drawn at the right end, leaving the caption the rest. Example:
                     // width 190 and value width 40 put the value at X+150.
                     if (!_Row.IsNull("value"))
                     {
                        string _Value = _Row["value"].ToString();
                        SizeF _ValueSize = e.G.MeasureString(_Value, e.Box.Info.TextFont);
                        _ItemW -= _ValueSize.Width;

                        RectangleF _ValueRect = new RectangleF(
                           _X + _ItemW, _Y, _ValueSize.Width, _ValueSize.Height);

                        // Clipping to the area gives zero height for rows below the bottom, so
                        // those rows are skipped while Y keeps advancing.
                        RectangleF _IntersectValueRect = RectangleF.Intersect(_ValueRect, e.Area);

                        RectangleF _CValueRect = new RectangleF(
                           _CLeft + _ItemW, _CTop, _ValueSize.Width, _ValueSize.Height);

                        RectangleF _CIntersectValueRect = RectangleF.Intersect(
                           _CValueRect, new RectangleF(0, 0, CustomerInfoBitmap.Width, CustomerInfoBitmap.Height));

                        if (_IntersectValueRect.Height > 0)
                        {
                           e.G.DrawString(_Value, e.Box.Info.TextFont,
                              new SolidBrush(_ForeColor), _IntersectValueRect, _StringFormat);

                           _Graphics.DrawString(_Value, e.Box.Info.TextFont,
                              new SolidBrush(_ForeColor), _CIntersectValueRect, _StringFormat);
                        }
                     }

                     RectangleF _Rect = new RectangleF(_X, _Y, _ItemW, _CaptionSize.Height);
                     RectangleF _IntersectRect = RectangleF.Intersect(_Rect, e.Area);
                     RectangleF _CRect = new RectangleF(_CLeft, _CTop, _ItemW, _CaptionSize.Height);
                     RectangleF _CIntersectRect = RectangleF.Intersect(
                        _CRect, new RectangleF(0, 0, CustomerInfoBitmap.Width, CustomerInfoBitmap.Height));

                     if (_IntersectRect.Height > 0)
                     {
                        e.G.DrawString(_Caption, e.Box.Info.TextFont, new SolidBrush(_ForeColor),
                           _IntersectRect, _StringFormat);

                        _Graphics.DrawString(_Caption, e.Box.Info.TextFont, new SolidBrush(_ForeColor),
                           _CIntersectRect, _StringFormat);
                     }

                     // Rows advance by the caption's height, not the value's.
                     _Y += _Rect.Height;
                     _CTop += _CRect.Height;
                     _RowIndex++;
                  }

                  // Only the Graphics is disposed; the bitmap stays in CustomerInfoBitmap.
                  _Graphics.Dispose();
               }
            }
            else
            {
               // Finds customers last placed in this box and cell who have a log entry still open
               // (no EndTime) for the same cell. The join yields one pair per matching log entry.
               var _OrderedList = from _Item in _CustomerList
                                  where !string.IsNullOrEmpty(_Item.LastKey) && _Item.LastKey == e.Box.Info.Key &&
                                  _Item.LastCellKey == e.FullKey
                                  from _SubItem in _Item.LogInfoList
                                  where _SubItem.EndTime == null && _SubItem.Key == e.Box.Info.Key &&
                                  !string.IsNullOrEmpty(_SubItem.Key) && _SubItem.CellKey == e.FullKey &&
                                  !string.IsNullOrEmpty(_SubItem.CellKey)
                                  select new { _Item, _SubItem };

               // Ascending LastDateTime, so First is the customer placed earliest.
               var _OrderedList1 = from _Item in _OrderedList
                                   orderby _Item._Item.LastDateTime ascending
                                   select new { item = _Item._Item };

               if (_OrderedList1.Count() > 0)
               {
                  _CustomerInfo = _OrderedList1.First().item;

                  Color _ForeColor = e.Box.Info.ForeColor;

                  if (UseGenderColor)
                  {
                     if (_CustomerInfo.GenderMale)
                        _ForeColor = _MaleForeColor;
                     else
                        _ForeColor = _FemaleForeColor;
                  }

                  RectangleF _Bounds = new RectangleF(e.Area.X + _ItemPadding, e.Area.Y + _ItemPadding,
                     e.Area.Width - _ItemPadding, e.Area.Height - _ItemPadding);

                  _StringFormat.LineAlignment = StringAlignment.Near;
                  _StringFormat.Alignment = StringAlignment.Near;
                  // Name and number go at the top left; the elapsed time goes at the bottom left.
                  e.G.DrawString(_CustomerInfo.GetFullNameWithNumber(), e.Box.Info.TextFont,
                     new SolidBrush(_ForeColor), _Bounds, _StringFormat);

                  _StringFormat.LineAlignment = StringAlignment.Center;
                  _StringFormat.Alignment = StringAlignment.Far;
                  TimeSpan _TimeSpan = new TimeSpan();

                  // Sums time over Table, Reserve and Rest entries; open entries count up to
                  // _CurrentDateTime.
                  _CustomerInfo.LogInfoList.ForEach(_LogInfo =>
                  {
                     if(_LogInfo.Type == FloorPlanSectionType.Table || _LogInfo.Type == FloorPlanSectionType.Reserve ||
                        _LogInfo.Type == FloorPlanSectionType.Rest)
                     {
                        if (_LogInfo.EndTime != null)
                        {
                           _TimeSpan = _TimeSpan.Add(_LogInfo.EndTime.Value - _LogInfo.StartTime.Value);
                        }
                        else
                        {
                           _TimeSpan = _TimeSpan.Add(_CurrentDateTime - _LogInfo.StartTime.Value);
                        }
                     }
                  });

                  _StringFormat.LineAlignment = StringAlignment.Far;
                  _StringFormat.Alignment = StringAlignment.Near;
                  // Hours is the 0–23 component, so whole days do not show. Example: 1 day 1:10
                  // prints "01:10".
                  e.G.DrawString(string.Format("{0:00}:{1:00}", _TimeSpan.Hours, _TimeSpan.Minutes),
                     e.Box.Info.TextFont, new SolidBrush(_ForeColor),
                     _Bounds, _StringFormat);
               }
            }

            // When InSelection is set, each cell draws a 4-pixel outline around the whole box area
            // in the highlight colour.
            if (InSelection)
            {
               Color _ForeColor = e.Box.Info.HighlightColor;

               e.G.DrawRectangle(new Pen(_ForeColor, 4), e.Box.Info.Area.X,
                  e.Box.Info.Area.Y, e.Box.Info.Area.Width, e.Box.Info.Area.Height);
            }
         }
		}

      /// <summary>
      /// Renders rows of caption, color and value into a new bitmap that the caller owns. It uses
      /// the same rule, colour and right-aligned value layout as the CustomerInfo section, but
      /// starts at 0,0 and does not pin the last row. The resolution is set only when both DPI
      /// values are positive.
      /// </summary>
      public static Bitmap DrawCustomerInfo(DataTable pDataTable, Font pFont, Color pForeColor, Color pBackColor, Size pSize,
         int pDpiX = -1, int pDpiY = -1)
      {
         Bitmap _Bitmap = new Bitmap(pSize.Width, pSize.Height);

         if (pDpiX > 0 && pDpiY > 0)
         {
            _Bitmap.SetResolution(pDpiX, pDpiY);
         }

         Graphics _Graphics = Graphics.FromImage(_Bitmap);
         System.Drawing.StringFormat _StringFormat = Common.GetStringFormat();
         _StringFormat.Alignment = StringAlignment.Near;
         _StringFormat.LineAlignment = StringAlignment.Near;

         float _Y = 0;
         float _X = 0;

         _Graphics.FillRectangle(new SolidBrush(pBackColor), 0, 0, pSize.Width, pSize.Height);
         Color _ForeColor = pForeColor;
         Color _BackColor = pBackColor;

         foreach (DataRow _Row in pDataTable.Rows)
         {
            float _ItemW = pSize.Width;
            string _Caption = _Row["caption"].ToString();
            Color _ItemColor = Color.Black;

            // The color column must hold a Color; black falls back to pForeColor.
            if (_Row.IsNull("color") == false)
               _ItemColor = (Color)_Row["color"];

            if (_ItemColor != Color.Black)
            {
               _ForeColor = _ItemColor;
            }
            else
            {
               _ForeColor = pForeColor;
            }

            // A space keeps an empty caption at one line of height.
            if (string.IsNullOrEmpty(_Caption))
               _Caption = " ";

            SizeF _CaptionSize = _Graphics.MeasureString(_Caption, pFont);

            // A "-" caption draws a rule at half line height if it lies inside the bitmap, then
            // advances one line.
            if (_Caption == "-")
            {
               float _LineY = _Y + _CaptionSize.Height / 2;

               if (_LineY < pSize.Height)
               {
                  _Graphics.DrawLine(new Pen(_ForeColor), _X, _LineY, _X + _ItemW, _LineY);
               }


               _Y += _CaptionSize.Height;
            }
            else
            {
               if (_Row.IsNull("value") == false)
               {
                  string _Value = _Row["value"].ToString();
                  SizeF _ValueSize = _Graphics.MeasureString(_Value, pFont);
                  // The value's width is taken from the row so the value ends at the bitmap's
                  // right edge and the caption fills the rest.
                  _ItemW -= _ValueSize.Width;

                  RectangleF _ValueRect = new RectangleF(
                     _X + _ItemW, _Y, _ValueSize.Width, _ValueSize.Height);

                  RectangleF _IntersectValueRect = RectangleF.Intersect(_ValueRect, new RectangleF(0, 0, _Bitmap.Width, _Bitmap.Height));

                  if (_IntersectValueRect.Height > 0)
                  {
                     _Graphics.DrawString(_Value, pFont,
                        new SolidBrush(_ForeColor), _IntersectValueRect, _StringFormat);
                  }
               }

               RectangleF _Rect = new RectangleF(_X, _Y, _ItemW, _CaptionSize.Height);
               // Rows below the bitmap clip to zero height and are skipped, though Y still
               // advances.
               RectangleF _IntersectRect = RectangleF.Intersect(_Rect, new RectangleF(0, 0, _Bitmap.Width, _Bitmap.Height));
                              
               if (_IntersectRect.Height > 0)
               {
                  _Graphics.DrawString(_Caption, pFont, new SolidBrush(_ForeColor), _IntersectRect, _StringFormat);
               }

               _Y += _Rect.Height;
            }
         }

         // The bitmap returned is not disposed here; that is left to the caller.
         _Graphics.Dispose();
         return _Bitmap;
		}
  }
}
