/*
 * Draws a month as a grid of Sunday-to-Saturday weeks with colored event boxes, and turns mouse
 * hits on those boxes, on the overflow marker and on the day cells into events. LoadEvent sets
 * Date, recomputes the visible week range through RefreshMonthInfo, fills EventCellList from the
 * Event table for that whole range and queues a repaint. The Paint handler then rebuilds DateCell,
 * EventMoreList and each event's Area, and the hit-test methods read those back for MouseMove and
 * MouseDown, so hit tests follow the last drawn layout. OnShowForm wires a calendar to an
 * EventCalendarSearch bar, plus wheel, key and button handlers, inside a modal editform.
 */
using memdb.controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace rental.General
{
    public partial class EventCalendar : UserControl
    {
        /// <summary>
        /// True for the whole constructor, so any paint that arrives during setup clears the
        /// hit-test maps and draws nothing before the week range and weekday names exist.
        /// </summary>
        bool _Loading = false;
        /// <summary>
        /// Month being shown: RefreshMonthInfo uses only its year and month, and Paint compares
        /// each day's Month with it to gray out days from neighbouring months. Setting it alone
        /// does not move the range; LoadEvent or RefreshMonthInfo must follow.
        /// </summary>
        public DateTime Date {
            get;
            set;
        }

        /// <summary>
        /// Day filled royal blue. Paint compares it with midnight cell dates, so a value with a
        /// time part never matches.
        /// </summary>
        public DateTime Today
        {
            get;
            set;
        }

        /// <summary>
        /// When false, Paint skips events whose IsDone is true; when true, done events are drawn
        /// after open ones in italic strikeout.
        /// </summary>
        public Boolean ShowIsDone
        {
            get;
            set;
        }

        /// <summary>
        /// Side in pixels of the square day-number box at each cell's top-right corner. The
        /// overflow marker is derived from it as this size minus 8.
        /// </summary>
        public int DayBoxSize
        {
            get;
            set;
        }

        /// <summary>
        /// First and last day of Date's month, then the Sunday on or before the first and the
        /// Saturday on or after the last. The week pair bounds both the database query and the
        /// painted grid.
        /// </summary>
        DateTime _FirstDate;
        DateTime _LastDate;
        DateTime _FirstWeekDate;
        DateTime _LastWeekDate;
                
        /// <summary>
        /// Header text keyed by column 0 to 6, where column 0 is Sunday because the grid starts on
        /// Sunday; a missing key draws an empty header.
        /// </summary>
        public Dictionary<int, String> WeeknameList
        {
            get;
            set;
        }

        /// <summary>
        /// Rebuilt on every paint as the full cell rectangle for each visible date, and read by
        /// HitTestDate.
        /// </summary>
        public Dictionary<DateTime, RectangleF> DateCell = new Dictionary<DateTime, RectangleF>();
        /// <summary>
        /// Events for the visible weeks. LoadEvent replaces the list and Paint assigns each Area.
        /// </summary>
        public List<CellInfo> EventCellList = new List<CellInfo>();
        /// <summary>
        /// Overflow marker rectangle for each date whose events did not all fit; rebuilt on every
        /// paint.
        /// </summary>
        public Dictionary<DateTime, RectangleF> EventMoreList = new Dictionary<DateTime, RectangleF>();

        public class CellInfoArgs : EventArgs
        {
            public CellInfo Cell = null;

            public CellInfoArgs(CellInfo pCell)
            {
                Cell = pCell;
            }
        }

        public class DateArgs : EventArgs
        {
            public DateTime Date = DateTime.MinValue;

            public DateArgs(DateTime pDate)
            {
                Date = pDate;
            }
        }

        /// <summary>
        /// Passed to OnBeforeCellDraw and OnAfterCellDraw with the paint Graphics and the whole
        /// cell rectangle, so handlers can draw under or over the built-in day box; event boxes are
        /// always drawn after both.
        /// </summary>
        public class DrawInfoArgs : EventArgs
        {
            public DateTime Date;
            public Graphics G = null;
            public RectangleF Area = RectangleF.Empty;

            public DrawInfoArgs(Graphics pG, RectangleF pArea, DateTime pDate)
            {
                G = pG;
                Area = pArea;
                Date = pDate;
            }
        }

        /// <summary>
        /// Each event starts with an empty delegate, so raising it needs no null check. Hover is
        /// raised with null args when the pointer is over no event box.
        /// </summary>
        public event EventHandler<CellInfoArgs> OnEventMouseHover = delegate { };
        public event EventHandler<CellInfoArgs> OnEventMouseClick = delegate { };
        public event EventHandler<DateArgs> OnDateMouseClick = delegate { };
        public event EventHandler<DateArgs> OnMoreMouseClick = delegate { };
        public event EventHandler<DrawInfoArgs> OnBeforeCellDraw = delegate { };
        public event EventHandler<DrawInfoArgs> OnAfterCellDraw = delegate { };

        /// <summary>
        /// One event row. AutoID is the row key used when toggling done, and Area is the box from
        /// the last paint, empty when the event was not drawn.
        /// </summary>
        public class CellInfo
        {
            public DateTime Date;
            public Int64 AutoID = -1;
            public String Remark = "";
            public String Code = "";
            public RectangleF Area = new RectangleF();
            public Color ForeColor = Color.Black;
            public Color BackColor = Color.White;
            public Boolean IsDone = false;

            public CellInfo(Int64 pAutoID, DateTime pDate, String pRemark, String pCode, RectangleF pArea, Color pForeColor, Color pBackColor, Boolean pIsDone)
            {
                AutoID = pAutoID;
                Date = pDate;
                Remark = pRemark;
                Code = pCode;
                Area = pArea;
                ForeColor = pForeColor;
                BackColor = pBackColor;
                IsDone = pIsDone;
            }
        }

        /// <summary>
        /// Date is set before RefreshMonthInfo, which derives the week range from it; _Loading is
        /// cleared only after the weekday names exist.
        /// </summary>
        public EventCalendar()
        {
            _Loading = true;

            InitializeComponent();

            ShowIsDone = false;
            DayBoxSize = 25;

            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer draws the whole grid
            // in Paint into a buffer, and ResizeRedraw repaints on resize so cell sizes follow the
            // client size.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            Date = DateTime.Today;
            Today = DateTime.Today;
            RefreshMonthInfo();

            WeeknameList = new Dictionary<int, string>();
            WeeknameList[0] = "星期日";
            WeeknameList[1] = "星期一";
            WeeknameList[2] = "星期二";
            WeeknameList[3] = "星期三";
            WeeknameList[4] = "星期四";
            WeeknameList[5] = "星期五";
            WeeknameList[6] = "星期六";

            _Loading = false;
        }

        /// <summary>
        /// Writes names from key 0 upward in argument order. Fewer than seven leave the remaining
        /// keys unchanged; more than seven add keys that Paint never reads.
        /// </summary>
        public void SetupWeekname(params String[] pWeekname)
        {
            int _x = 0;
            foreach (String _s in pWeekname)
            {
                WeeknameList[_x++] = _s;
            }
        }

        /// <summary>
        /// Clears the list first so events from the previous range never linger, then sets Date and
        /// recomputes the range before the query is built, because the query bounds come from the
        /// new week range.
        /// </summary>
        public void LoadEvent(DateTime pDate)
        {
            EventCellList.Clear();

            Date = pDate;
            RefreshMonthInfo();
            
            // The upper bound is the day after _LastWeekDate compared with strict less-than, so
            // events at any time on the last Saturday are included.
            String _Sql = String.Format(
                @"select Event.*, Flat.flat_code 
                                            from Event 
                                            left join Flat on Flat._auto_id = eve_type_auto_id
                                            where eve_startdate >= '{0}' and eve_startdate < '{1}'",
                                            _FirstWeekDate.ToString("yyyy/MM/dd"),
                                            _LastWeekDate.AddDays(1).ToString("yyyy/MM/dd"));
            DataTable _Table = Common.DBController.Fill(_Sql);
            foreach (DataRow _Row in _Table.Rows)
            {
                // Each start is truncated to its date so Paint can match it against midnight cell
                // dates. The color columns are read as packed ARGB integers, done means eve_done
                // equals 1, and flat_code turns into an empty string when the left join finds no
                // Flat.
                var _Cell = new CellInfo(
                    Convert.ToInt64(_Row["_auto_id"]),
                    Convert.ToDateTime(_Row["eve_startdate"]).Date,
                    _Row["eve_remark"].ToString(),
                    _Row["flat_code"].ToString(),
                    new RectangleF(),
                    Color.FromArgb(Convert.ToInt32(_Row["eve_forecolor"])),
                    Color.FromArgb(Convert.ToInt32(_Row["eve_backcolor"])),
                    Convert.ToInt32(_Row["eve_done"]) == 1);
                EventCellList.Add(_Cell);
            }

            // Only queues a repaint; event Areas stay empty until that paint runs.
            Invalidate();
        }

        /// <summary>
        /// Steps day by day to whole weeks. A month whose 1st is a Friday steps back five days to
        /// the prior Sunday; if its 31st is a Sunday, it steps forward six days to Saturday, giving
        /// 5 + 31 + 6 = 42 days, or six rows.
        /// </summary>
        public void RefreshMonthInfo()
        {
            _FirstDate = new DateTime(Date.Year, Date.Month, 1);
            _LastDate = _FirstDate.AddMonths(1).AddDays(-1);
            _FirstWeekDate = _FirstDate;
            _LastWeekDate = _LastDate;
            while (_FirstWeekDate.DayOfWeek != DayOfWeek.Sunday)
            {
                _FirstWeekDate = _FirstWeekDate.AddDays(-1);
            }
            while (_LastWeekDate.DayOfWeek != DayOfWeek.Saturday)
            {
                _LastWeekDate = _LastWeekDate.AddDays(1);
            }
        }

        /// <summary>
        /// The maps and every event Area are cleared before the _Loading check, so hit tests never
        /// use a stale layout even when nothing is drawn.
        /// </summary>
        private void EventCalendar_Paint(object sender, PaintEventArgs e)
        {
            DateCell.Clear();
            EventMoreList.Clear();
            EventCellList.ForEach(_Item => _Item.Area = new RectangleF());

            if (_Loading) return;

            // Range length in days plus one, divided by 7: a 35-day range gives 5 rows and a
            // 42-day range gives 6.
            int _RowCount = (Convert.ToInt32(_LastWeekDate.Subtract(_FirstWeekDate).TotalDays) + 1) / 7;
            DateTime _CurrentDate = _FirstWeekDate;
            float _Top = 0;
            float _Left = 0;
            // One pixel is subtracted so the right and bottom border lines land inside the client
            // area, and the height also leaves room for the 25-pixel header row.
            float _Width = (ClientRectangle.Width - 1f) / 7f;
            float _Height = (ClientRectangle.Height - 1f - 25f) / _RowCount;

            // Draw Weekname
            for (int i = 0; i < 7; i++)
            {
                RectangleF _Area = new RectangleF(_Left + _Width * i, _Top, _Width, 25);
                e.Graphics.DrawRectangle(new Pen(Color.Black), _Area.X, _Area.Y, _Area.Width, _Area.Height);

                var _Text = "";
                if (WeeknameList.ContainsKey(i))
                {
                    _Text = WeeknameList[i];
                }
                // Column 0 is drawn red to match the red Sunday day boxes below it.
                if (i == 0)
                    e.Graphics.DrawString(_Text, Font, new SolidBrush(Color.Red), _Area, Common.GetStringFormat());
                else
                    e.Graphics.DrawString(_Text, Font, new SolidBrush(Color.Black), _Area, Common.GetStringFormat());
            }
            _Top += 25;

            // Draw Date
            while (_CurrentDate <= _LastWeekDate)
            {
                // _Area is the day-number box pinned to the cell's top-right corner; _MainArea is
                // the whole cell.
                RectangleF _Area = new RectangleF(_Left+_Width-DayBoxSize, _Top, DayBoxSize, DayBoxSize);
                RectangleF _MainArea = new RectangleF(_Left, _Top, _Width, _Height);
                Color _FontColor = Color.Black;
                Color _OtherMonthFontColor = Color.Gray;
                Color _LineColor = Color.Black;
                Color _LineColor2 = Color.Black;

                // Raised before anything in the cell is drawn, so a handler's fill sits under the
                // day box and borders.
                OnBeforeCellDraw(this, new DrawInfoArgs(e.Graphics, _MainArea, _CurrentDate));

                // Draw Date
                if (_CurrentDate.Date == Today)
                {
                    // Today takes precedence over the Sunday fill, and both switch the number to
                    // near white.
                    e.Graphics.FillRectangle(new SolidBrush(Color.RoyalBlue), _Area);
                    _FontColor = Color.WhiteSmoke;
                }
                else if (_CurrentDate.DayOfWeek == DayOfWeek.Sunday)
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.Red), _Area);
                    _FontColor = Color.WhiteSmoke;
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.White), _Area);
                }


                // Days outside Date's month get a gray number, except Sundays, which keep near
                // white to stay readable on the red box. A Today cell in a neighbouring month
                // therefore shows a gray number on blue.
                if (_CurrentDate.Month != Date.Month)
                    if (_CurrentDate.DayOfWeek == DayOfWeek.Sunday)
                        e.Graphics.DrawString(_CurrentDate.Day.ToString(), Font, new SolidBrush(Color.WhiteSmoke), _Area, Common.GetStringFormat());
                    else
                        e.Graphics.DrawString(_CurrentDate.Day.ToString(), Font, new SolidBrush(_OtherMonthFontColor), _Area, Common.GetStringFormat());
                else
                        e.Graphics.DrawString(_CurrentDate.Day.ToString(), Font, new SolidBrush(_FontColor), _Area, Common.GetStringFormat());
                e.Graphics.DrawRectangle(new Pen(_LineColor2), _Area.X, _Area.Y, _Area.Width, _Area.Height);

                e.Graphics.DrawRectangle(new Pen(_LineColor2), _MainArea.X, _MainArea.Y, _MainArea.Width, _MainArea.Height);

                // Keyed by the date without its time, so HitTestDate returns midnight values that
                // compare equal to event dates.
                DateCell[_CurrentDate.Date] = _MainArea;

                // Raised after the day box and cell border but before the event boxes.
                OnAfterCellDraw(this, new DrawInfoArgs(e.Graphics, _MainArea, _CurrentDate));

                // Draw Remark
                var _Events = EventCellList.Where(_Item => _Item.Date == _CurrentDate && (ShowIsDone || !_Item.IsDone)).OrderBy(_Item => _Item.IsDone).ThenBy(_Item => _Item.AutoID);
                // Boxes are 20 pixels tall, stacked with 5-pixel gaps starting 5 pixels below the
                // cell top. Each box ends 30 pixels short of the cell's right side, a fixed gap
                // that does not follow DayBoxSize.
                float _EventTop = _Top + 5;
                float _EventLeft = _Left + 5;
                float _EventWidth = _Width - 30 - 5;
                float _EventHeight = 20;
                // NoWrap with ellipsis trimming keeps each event to a single line, cut short with
                // an ellipsis.
                StringFormat _Format = Common.GetStringFormat(StringFormatFlags.NoWrap);
                _Format.Trimming = StringTrimming.EllipsisCharacter;
                _Format.Alignment = StringAlignment.Near;
                int _EventCount = _Events.Count();
                bool _More = false;
                
                _Events.ToList().ForEach(_Event =>
                    {
                        // A box is drawn only if it plus a 5-pixel gap fits above the cell bottom,
                        // and once one fails every later one fails too, because _EventTop stops
                        // growing. In a 100-pixel cell, tops 5, 30 and 55 fit (55 + 25 = 80),
                        // while 80 + 25 = 105 exceeds 100, so three boxes show and the marker
                        // appears.
                        if (_EventTop + _EventHeight + 5> _Top + _Height)
                        {
                            _More = true;
                        }
                        else
                        {
                            var _RealFont = Font;
                            // Done events use an italic strikeout font copied from the control
                            // font's family and size.
                            if (_Event.IsDone)
                                _RealFont = new Font(_RealFont.FontFamily, _RealFont.Size, FontStyle.Italic | FontStyle.Strikeout);

                            RectangleF _RemarkArea = new RectangleF(_EventLeft, _EventTop, _EventWidth, _EventHeight);
                            e.Graphics.FillRectangle(new SolidBrush(_Event.BackColor), _EventLeft, _EventTop, _EventWidth, _EventHeight);
                            e.Graphics.DrawString(String.Format("[{0}] {1}", _Event.Code, _Event.Remark), _RealFont, new SolidBrush(_Event.ForeColor), _RemarkArea, _Format);

                            // Only drawn events get an area. Events that do not fit keep the empty
                            // area set at the start of painting.
                            _Event.Area = _RemarkArea;

                            _EventTop += _EventHeight + 5;
                        }
                    });

                // The marker is the day box moved 4 right and 35 down and shrunk by 8 each way.
                // With the default 25-pixel box it becomes a 17-pixel square starting 21 pixels
                // left of the cell's right edge, just below the day number.
                if (_More)
                {
                    var _MoreButtonRect = _Area;
                    _MoreButtonRect.Offset(4,35);
                    _MoreButtonRect.Width -= 8;
                    _MoreButtonRect.Height -= 8;
                    e.Graphics.FillRectangle(new SolidBrush(Color.Orange), _MoreButtonRect.Left, _MoreButtonRect.Top, _MoreButtonRect.Width, _MoreButtonRect.Height);
                    e.Graphics.DrawString("...", Font, new SolidBrush(Color.Black), _MoreButtonRect, Common.GetStringFormat());
                    e.Graphics.DrawRectangle(new Pen(Color.Black), _MoreButtonRect.Left, _MoreButtonRect.Top, _MoreButtonRect.Width, _MoreButtonRect.Height);

                    // Recorded so HitTestMore can map a click back to this date.
                    EventMoreList[_CurrentDate.Date] = _MoreButtonRect;
                }

                // Saturday ends a row. Because the range starts on a Sunday, every row holds
                // exactly seven cells.
                if (_CurrentDate.DayOfWeek == DayOfWeek.Saturday)
                {
                    _Top += _Height;
                    _Left = 0;
                }
                else
                {
                    _Left += _Width;
                }

                _CurrentDate = _CurrentDate.AddDays(1);
            }
        }

        /// <summary>
        /// Tests a 1x1 rectangle at the point against each event's painted Area. Events that were
        /// not drawn keep an empty Area, which never intersects, so they never match. Returns the
        /// first match in list order, or null when there is none.
        /// </summary>
        public CellInfo HitTestCellInfo(Point pPoint)
        {
            var _Collection = EventCellList.Where(_Item => _Item.Area.IntersectsWith(new RectangleF(pPoint.X, pPoint.Y, 1, 1)));
            if (_Collection.Count() > 0)
            {
                return _Collection.First();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the date of the first cell whose rectangle meets the point, or DateTime.MinValue
        /// when none does, which callers treat as no hit.
        /// </summary>
        public DateTime HitTestDate(Point pPoint)
        {
            var _Collection = DateCell.Where(_Item => _Item.Value.IntersectsWith(new RectangleF(pPoint.X, pPoint.Y, 1, 1)));
            if (_Collection.Count() > 0)
            {
                return _Collection.First().Key;
            }
            else
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Same test against the overflow markers. DateTime.MinValue means the point is on no
        /// marker.
        /// </summary>
        public DateTime HitTestMore(Point pPoint)
        {
            var _Collection = EventMoreList.Where(_Item => _Item.Value.IntersectsWith(new RectangleF(pPoint.X, pPoint.Y, 1, 1)));
            if (_Collection.Count() > 0)
            {
                return _Collection.First().Key;
            }
            else
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Exits when the control is on no form, because the cursor is set on the form. Over an
        /// event box the cursor becomes a hand and hover carries the cell; otherwise the cursor is
        /// reset and hover is raised with null args, after which an overflow marker under the
        /// pointer sets the hand again.
        /// </summary>
        private void EventCalendar_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.FindForm() == null) return;

            var _CellInfo = HitTestCellInfo(e.Location);
            if (_CellInfo != null)
            {
                this.FindForm().Cursor = Cursors.Hand;
                OnEventMouseHover(this, new CellInfoArgs(_CellInfo));
            }
            else
            {
                this.FindForm().Cursor = Cursors.Default;
                OnEventMouseHover(this, null);
            }

            if (this.FindForm().Cursor == Cursors.Default)
            {
                var _MoreDate = HitTestMore(e.Location);
                if (_MoreDate != DateTime.MinValue)
                    this.FindForm().Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Order of precedence is event box, then overflow marker, then day cell, and only one
        /// event is raised per press. The marker lies inside a day cell, so testing it first keeps
        /// a marker click from being reported as a date click.
        /// </summary>
        private void EventCalendar_MouseDown(object sender, MouseEventArgs e)
        {
            var _CellInfo = HitTestCellInfo(e.Location);
            if (_CellInfo != null)
            {
                OnEventMouseClick(this, new CellInfoArgs(_CellInfo));
            }
            else
            {
                var _MoreDate = HitTestMore(e.Location);
                if (_MoreDate != DateTime.MinValue)
                    OnMoreMouseClick(this, new DateArgs(_MoreDate));
                else
                {
                    var _Date = HitTestDate(e.Location);
                    if (_Date != DateTime.MinValue)
                        OnDateMouseClick(this, new DateArgs(_Date));
                }
            }
        }

        /// <summary>
        /// Meant as a button handler: sender is cast to button, and its Caption becomes the window
        /// title. Builds a calendar loaded on today's month and a search bar whose previous, next
        /// and current month events reload the calendar and update the month caption. The wheel and
        /// the arrow keys go through the search bar's Do methods, so every kind of navigation
        /// follows the same path.
        /// </summary>
        public static void OnShowForm(object sender, ButtonClickArgs e)
        {
            EventCalendarSearch _Search = new EventCalendarSearch();
            EventCalendar _Calendar = new EventCalendar();
            _Calendar.LoadEvent(DateTime.Today);

            // CurrentDateCaption is set once here; only DateCaption changes when the month
            // changes.
            _Search.CurrentDateCaption = String.Format("{0} [今天]", _Calendar.Date.ToString("yyyy/MM/dd", Common.GetCulture()));
            _Search.DateCaption = String.Format("{0}", _Calendar.Date.ToString("MMM yyyy", Common.GetCulture()));
            _Search.OnPreviousMonth += (object sender2, EventArgs e2) =>
                {
                    _Calendar.Date = _Calendar.Date.AddMonths(-1);
                    _Calendar.LoadEvent(_Calendar.Date);
                    _Search.DateCaption = String.Format("{0}", _Calendar.Date.ToString("MMM yyyy", Common.GetCulture()));
                    _Calendar.Focus();
                };
            _Search.OnNextMonth += (object sender2, EventArgs e2) =>
                {
                    _Calendar.Date = _Calendar.Date.AddMonths(1);
                    _Calendar.LoadEvent(_Calendar.Date);
                    _Search.DateCaption = String.Format("{0}", _Calendar.Date.ToString("MMM yyyy", Common.GetCulture()));
                    _Calendar.Focus();
                };
            _Search.OnCurrentMonth += (object sender2, EventArgs e2) =>
            {
                _Calendar.Date = DateTime.Today;
                _Calendar.LoadEvent(_Calendar.Date);
                _Search.DateCaption = String.Format("{0}", _Calendar.Date.ToString("MMM yyyy", Common.GetCulture()));
                _Calendar.Focus();
            };
            _Calendar.MouseWheel += (object sender2, MouseEventArgs e2) =>
                {
                    // Wheel up goes back a month and wheel down goes forward; a zero delta does
                    // nothing.
                    if (e2.Delta > 0)
                    {
                        _Search.DoPreviousMonth();
                    }
                    else if (e2.Delta < 0)
                    {
                        _Search.DoNextMonth();
                    }
                };
            // Opens the clicked event in a modal form. An OK result writes the inverted done flag
            // to the database, and only when ExecuteQuery reports success does the code flip the
            // in-memory flag, clear the area and queue a repaint, so the list stays in step with
            // the stored row.
            _Calendar.OnEventMouseClick += (object sender2, CellInfoArgs e2) =>
                {
                    using (EventShowForm _EventForm = new EventShowForm())
                    {
                        _EventForm.LoadEvent(e2.Cell);
                        _EventForm.Shown += (object sender3, EventArgs e3) =>
                        {
                            memdb.main.AddHighlight(_EventForm, _EventForm.Controls);
                        };
                        if (_EventForm.ShowDialog() == DialogResult.OK)
                        {
                            var _ModifySql = @"update Event set eve_done = {1} where _auto_id = {0}";
                            int _Done = 0;
                            bool _Result = false;

                            // The stored value is the inverse of the current flag: a done event is
                            // written as 0 and an open one as 1.
                            if (e2.Cell.IsDone) _Done = 0; else _Done = 1;
                            _Result = Common.DBController.ExecuteQuery(String.Format(_ModifySql, e2.Cell.AutoID, _Done));

                            if (_Result)
                            {
                                e2.Cell.IsDone = !e2.Cell.IsDone;
                                e2.Cell.Area = new RectangleF();
                                _Calendar.Invalidate();
                            }
                        }
                    }
                };

            
            // The using block disposes the form once the modal ShowDialog returns.
            using (editform _ListForm = new editform())
            {
                _ListForm.Shown += (object sender2, EventArgs e2) =>
                {
                    _ListForm.WindowState = FormWindowState.Maximized;
                };
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 960;
                _ListForm.Height = 600;
                _ListForm.Text = (sender as button).Caption;
                // KeyPreview lets the form see the arrow keys before its child controls do, and
                // setting Handled stops further processing of those keys.
                _ListForm.KeyPreview = true;
                _ListForm.KeyDown += (object sender2, KeyEventArgs e2) =>
                {
                    if (e2.KeyCode == Keys.Left)
                    {
                        _Search.DoPreviousMonth();
                        e2.Handled = true;
                    }
                    else if (e2.KeyCode == Keys.Right)
                    {
                        _Search.DoNextMonth();
                        e2.Handled = true;
                    }
                };

                // Flips ShowIsDone, queues a repaint, and sets the button caption to match the new
                // state.
                _ListForm.AddButton("切換 [未完成]", "cycle", Keys.F2, true, (object sender2, ButtonClickArgs e2) =>
                    {
                        _Calendar.ShowIsDone = !_Calendar.ShowIsDone;
                        _Calendar.Invalidate();
                        if (_Calendar.ShowIsDone)
                            (sender2 as button).Caption = "切換 [已完成]";
                        else
                            (sender2 as button).Caption = "切換 [未完成]";
                        (sender2 as button).Refresh();
                    }, null, true, "");
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true, "");
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, (object sender2, ButtonClickArgs e2) =>
                {
                    _ListForm.Close();
                }, null, true, "");

                // Buttons are added before RefreshButton, then the calendar and the search bar;
                // ShowDialog blocks until the form closes.
                _ListForm.RefreshButton();
                _ListForm.AddContent(_Calendar, false);
                _ListForm.AddSearch(_Search);
                _ListForm.ShowDialog();
            }
        }
    }
}
