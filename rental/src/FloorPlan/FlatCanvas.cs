/*
 * Loads one floor plan's sections from the database into DrawItemBox units on a canvas, keeps them
 * drawn with settings-based colours and captions, and writes them back. Init sets the display
 * date, runs the loaders (LoadData reloads the price grid before building the boxes), then applies
 * colours and hooks the paint events once. SaveData writes the FloorPlan row and passes its ID to
 * SaveDetails. SaveDetails first deletes the section IDs queued in _DeletedRows, then inserts or
 * updates every box with its price rows. OnChangeCaption looks up price grid rows in
 * _PriceGridDataView, which LoadPriceGrid fills. The static helpers pick a payment colour or text
 * from the sign of an amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Globalization;
using IxraFen.Database;
using DraviNia.Unit;
using GemBox.Spreadsheet;
using Newtonsoft.Json;
using memdb;
using CommandType = IxraFen.Database.CommandType;

namespace rental.FloorPlan
{
    public partial class FlatCanvas : DraviNia.Canvas
    {
        /// <summary>
        /// ID of the loaded FloorPlan row; -1 makes SaveData insert a new row instead of updating.
        /// LoadData sets it.
        /// </summary>
        public long CurrentAutoID = -1;
        public DateTime CurrentDateTime = DateTime.Today;

        /// <summary>
        /// Section auto IDs queued for deletion. SaveDetails deletes them with their price rows and
        /// then empties the list; LoadData resets it.
        /// </summary>
        List<long> _DeletedRows = new List<long>();
        DataTable _FlatDataTable = null;
        DataView _FlatDataView = null;

        DataTable _FlatOverdueDataTable = null;
        DataView _FlatOverDataView = null;

        DataTable _CustomerDataTable = null;
        DataView _CustomerDataView = null;

        List<CustomerInfo> _CustomerList = new List<CustomerInfo>();
        List<CustomerInfo> _CustomerFavouriteList = new List<CustomerInfo>();
        /// <summary>
        /// Emptied at the start of every drawing pass by the ItemStartDrawing handler set up in
        /// Init.
        /// </summary>
        Dictionary<CustomerInfo, String> _CurrentCustomerFavouriteList = new Dictionary<CustomerInfo, string>();

        /// <summary>
        /// The paging values below feed the CustomerClosed caption, where the page number shown is
        /// CustomerClosedListTopIndex / CustomerClosedListPageCount + 1.
        /// </summary>
        Dictionary<CustomerInfo, String> _CustomerClosedList = null;
        public int CustomerClosedListTopIndex = 0;
        public int CustomerClosedListPageCount = 20;
        public int CustomerClosedListTotalRecords = 0;

        /// <summary>
        /// Its GetPageIndex result is appended to the caption of Shortcut sections.
        /// </summary>
        public PagingInfo CustomerShortcutPaging = new PagingInfo();

        ExpiryInfo _RentStatus = new ExpiryInfo();
        ExpiryInfo _UnrentStatus = new ExpiryInfo();
        List<ExpiryInfo> _ExpiryStatusList = new List<ExpiryInfo>();

        public List<String> HighlighKeyList = new List<string>();
        public DrawItemBox LastHighlightBox = null;
        public String LastHighlightKey = "";

       

        public bool NoDrawFlatData = false;

        /// <summary>
        /// Backing fields for MainHeaderForeColor and MainHeaderBackColor; writing these fields
        /// directly skips UpdateUnitMainHeaderColor, so the boxes keep their old header colours.
        /// </summary>
        public Color _MainHeaderForeColor = Color.White;
        public Color _MainHeaderBackColor = Color.LightGray;

        /// <summary>
        /// Defaults only: Init replaces both with the stored settings, passing these values as the
        /// fallbacks.
        /// </summary>
        public Color _MaleForeColor = Color.Blue;
        public Color _FemaleForeColor = Color.Red;
        public bool _UseGenderColor = true;

        /// <summary>
        /// Set at the start of each drawing pass from the database clock, with seconds dropped.
        /// </summary>
        public DateTime _CurrentDateTime = DateTime.Now;



        /// <summary>
        /// The caption type starts as Inline, the only mode in which OnChangeCaption changes
        /// captions. The canvas is also stored in Instance.
        /// </summary>
        public FlatCanvas()
        {
            InitializeComponent();
            CaptionDisplayType = CaptionType.Inline;
            Instance = this;
            
        }

        /// <summary>
        /// Returns true when the "/debug" system parameter is set. Otherwise it compares the date
        /// in Today with the database server's date, not with the local clock.
        /// </summary>
        public bool IsToday()
        {
            if (Common.CheckSystemParameter("/debug"))
                return true;

            return Today.Date == Common.DBController.GetSystemDateTime().Date;
        }

        /// <summary>
        /// Today is set before any loading, so the loaders see the requested date. The colour
        /// settings are read after LoadData, because setting MainHeaderForeColor or
        /// MainHeaderBackColor pushes the colour into the boxes that LoadData has just created.
        /// </summary>
        public void Init(long pAutoID, DateTime pDate)
        {
            CustomerNameShowAlias = Common.GetSetting("customer_showalias", "1") == "1";
            Today = pDate.Date;

            LoadExpiry();
            
            LoadFlatData(pAutoID, pDate);

            LoadData(pAutoID);
            LoadCustomerData();

            // When no setting is stored, the main header colours fall back to Transparent.
            Int32 mc = Common.GetSetting<Int32>("color_mainheaderfore", Color.Transparent.ToArgb());
            Int32 bc = Common.GetSetting<Int32>("color_mainheaderback", Color.Transparent.ToArgb());
            
            MainHeaderForeColor = Color.FromArgb(mc);
            MainHeaderBackColor = Color.FromArgb(bc);

            Int32 mc2 = Common.GetSetting<Int32>("color_malefore", _MaleForeColor.ToArgb());
            Int32 fc2 = Common.GetSetting<Int32>("color_femalefore", _FemaleForeColor.ToArgb());

            _MaleForeColor = Color.FromArgb(mc2);
            _FemaleForeColor = Color.FromArgb(fc2);

            // The payment colours and texts are read here and later chosen by GetActualPayColor
            // and GetActualPayText from the sign of an amount.
            Int32 cpc = Common.GetSetting<Int32>("color_customerpay", Color.Red.ToArgb());
            Int32 coc = Common.GetSetting<Int32>("color_companypay", Color.Green.ToArgb());

            CustomerPayColor = Color.FromArgb(cpc);
            CompanyPayColor = Color.FromArgb(coc);

            CustomerPayText = Common.GetSetting("color_customerpaytext", "客戶應付");
            CompanyPayText = Common.GetSetting("color_companypaytext", "公司應付");

            // If Common.GetDefaultImage returns null, no image is assigned and BackgroundImage
            // keeps whatever it held before.
            SetCanvasDrawBackground(false);
            Bitmap bmp = Common.GetDefaultImage();
            if (bmp != null)
            {
                BackgroundImage = bmp;   //覆盖canvas背景图片              
                BackgroundImageLayout = ImageLayout.Tile;//平铺图片
            }

            // Init can run more than once, for example to load another floor plan or date. Without
            // this guard, each call would attach another pair of handlers, and every paint would
            // then run them several times.
            if (!_InitEventSet)
            {
                ItemStartDrawing += (sender, e) =>
                {
                    // The time comes from the database, not the local machine, and is cut to whole
                    // minutes: 14:37:52.4 becomes 14:37:00.
                    _CurrentDateTime = Common.DBController.GetSystemDateTime();
                    _CurrentDateTime = new DateTime(_CurrentDateTime.Year, _CurrentDateTime.Month, _CurrentDateTime.Day, _CurrentDateTime.Hour, _CurrentDateTime.Minute, 0);
                    _CurrentCustomerFavouriteList.Clear();
                };

                // RefreshCustomerPlayLog runs after each completed paint.
                PaintFinished += (sender, e) =>
                {
                    RefreshCustomerPlayLog();
                };

                _InitEventSet = true;
            }
        }

        

        /// <summary>
        /// Decides whether a box belongs to the current group filter, with case-sensitive
        /// comparisons. If CurrentGroupKey or the box's GroupKey is empty, the box always passes.
        /// If the filter is "all", every box passes. If it is "none", every box with a group key
        /// fails. Any other filter passes only an exact match: filter "A" passes box "A", fails box
        /// "B", and fails box "a".
        /// </summary>
        public static bool IsGroupKey(DrawItemBox pItem)
        {
            Boolean _OK = true;
            if (!String.IsNullOrEmpty(CurrentGroupKey) && !String.IsNullOrEmpty(pItem.Info.GroupKey))
            {
                if (String.Compare(CurrentGroupKey, "all", false) == 0)
                {
                    _OK = true;
                }
                else if (String.Compare(CurrentGroupKey, "none", false) == 0 || String.Compare(CurrentGroupKey, pItem.Info.GroupKey, false) != 0)
                {
                    _OK = false;
                }
            }

            return _OK;
        }

        /// <summary>
        /// A negative amount means the customer pays: -50 gives CustomerPayColor. Zero and positive
        /// amounts give CompanyPayColor.
        /// </summary>
        public static Color GetActualPayColor(decimal pAmount)
        {
            if (pAmount < 0)
            {
                return CustomerPayColor;
            }
            else
            {
                return CompanyPayColor;
            }
        }

        /// <summary>
        /// Uses the same sign rule as GetActualPayColor, so the text and colour chosen for one
        /// amount always agree. For example, 0 gives CompanyPayText.
        /// </summary>
        public static string GetActualPayText(decimal pAmount)
        {
            if (pAmount < 0)
            {
                return CustomerPayText;
            }
            else
            {
                return CompanyPayText;
            }
        }

        /// <summary>
        /// DataView.Find searches on the view's sort key, which LoadPriceGrid sets to "_auto_id".
        /// Returns null before the first LoadPriceGrid call or when no grid has that ID.
        /// </summary>
        public DataRow FindPriceGridDataRow(long pAutoID)
        {
            DataRow _Row = null;
            if (_PriceGridDataView != null)
            {
                int index = _PriceGridDataView.Find(pAutoID);
                if (index >= 0)
                {
                    _Row = _PriceGridDataView[index].Row;
                }
            }
            return _Row;
        }

        public DataTable _PriceGridDataTable = null;
        public DataView _PriceGridDataView = null;

        /// <summary>
        /// _InitEventSet becomes true after Init attaches the paint handlers, so later Init calls
        /// skip that step.
        /// </summary>
        bool _ReloadCustomerPlayLogNeed = false;
        bool _InitEventSet = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Reloads every price grid and adds a "details" column that holds, for each grid, its own
        /// DataTable of PlayPriceGridDetail rows. Each grid costs one extra query. The view must
        /// stay sorted on _auto_id, or FindPriceGridDataRow and the caption lookup in
        /// OnChangeCaption stop finding rows.
        /// </summary>
        public void LoadPriceGrid()
        {
            _PriceGridDataTable = Common.DBController.Fill("select * from PlayPriceGrid");
            _PriceGridDataView = new DataView(_PriceGridDataTable);
            _PriceGridDataView.Sort = "_auto_id";
            _PriceGridDataTable.Columns.Add("details", typeof(DataTable));
            foreach (DataRow _dr in _PriceGridDataTable.Rows)
            {
                long _PriceGridAutoID = Convert.ToInt64(_dr["_auto_id"]);
                _dr["details"] = Common.DBController.Fill(String.Format("select * from PlayPriceGridDetail where prd_prg_auto_id = {0}", _PriceGridAutoID));
            }
        }

        public void ClearDeleteItemBox()
        {
            _DeletedRows.Clear();
        }

        /// <summary>
        /// Only the box's AutoID is queued; nothing is deleted in the database until SaveData runs
        /// SaveDetails.
        /// </summary>
        public void AddDeleteItemBox(DrawItemBox pBox)
        {
            _DeletedRows.Add(pBox.Info.AutoID);
        }

        public void AddDeleteItemBoxSelected()
        {
            // Every selected unit is cast to DrawItemBox and queued in the same way as a single
            // box.
            GetSelectedUnitCollection().ForEach((_Unit) =>
            {
                AddDeleteItemBox(_Unit as DrawItemBox);
            });
        }

        public ExpiryInfo GetRentStatusInfo()
        {
            return _RentStatus;
        }

        public ExpiryInfo GetUnrentStatusInfo()
        {
            return _UnrentStatus;
        }

        public List<ExpiryInfo> GetExpiryStatusList()
        {
            return _ExpiryStatusList;
        }

        /// <summary>
        /// Setting either header colour repaints it into every box at once through
        /// UpdateUnitMainHeaderColor.
        /// </summary>
        public Color MainHeaderForeColor
        {
            get
            {
                return _MainHeaderForeColor;
            }
            set
            {
                _MainHeaderForeColor = value;
                UpdateUnitMainHeaderColor();
            }
        }

        public Color MainHeaderBackColor
        {
            get
            {
                return _MainHeaderBackColor;
            }
            set
            {
                _MainHeaderBackColor = value;
                UpdateUnitMainHeaderColor();
            }
        }

        /// <summary>
        /// Only stores the flag; unlike the header colours, changing it does not touch the boxes or
        /// repaint.
        /// </summary>
        public bool UseGenderColor
        {
            get
            {
                return _UseGenderColor;
            }
            set
            {
                _UseGenderColor = value;
            }
        }

        /// <summary>
        /// Only when this is Inline does OnChangeCaption add page numbers or price grid keys to
        /// captions.
        /// </summary>
        public CaptionType CaptionDisplayType { get; set; }

        public void UpdateUnitMainHeaderColor()
        {
            // Every unit is cast to DrawItemBox, so this expects the canvas to hold only
            // DrawItemBox units.
            GetUnitCollection().ForEach((_Unit) =>
            {
                (_Unit as DrawItemBox).MainHeaderForeColor = MainHeaderForeColor;
                (_Unit as DrawItemBox).MainHeaderBackColor = MainHeaderBackColor;
            });
        }

        /// <summary>
        /// Writing this public field directly skips the repaint that the InSelection setter
        /// requests.
        /// </summary>
        public bool _InSelection = false;

        public bool InSelection
        {
            get
            {
                return _InSelection;
            }

            // A repaint happens only outside Design mode. In Design mode, changing the flag
            // alone has no visible effect.
            set
            {
                _InSelection = value;
                if (Setting.CanvasMode != DraviNia.Canvas.Mode.Design)
                    InvalidateOptimized(false);
            }
        }
        //初始化table中的字段
        public void InitDB()
        {
            // Neither statement matches a row, since no row has _auto_id = -1 and 1=0 is never
            // true, so no data changes. They only run against PlayLogTime.ptime_endtime and
            // PlayLog.plog_remark.
            String _SQL = String.Format("update PlayLogTime set ptime_endtime = ptime_endtime where _auto_id = -1");
            bool _OK = Common.DBController.ExecuteQuery(_SQL);
            Common.DBController.ExecuteQuery("update PlayLog set plog_remark = '' where 1=0");
        }

        /// <summary>
        /// When CurrentAutoID is -1, inserts a FloorPlan row with fixed values: empty strings,
        /// index 0, building ID -1 and enabled 1. Otherwise it runs an update that sets flr_caption
        /// to itself, so the existing row keeps its values. Either way SaveDetails then writes the
        /// sections under the new or existing ID. Returns true when the FloorPlan command reports
        /// no error; what happens inside SaveDetails does not change the result.
        /// </summary>
        public bool SaveData()
        {
            Boolean _OK = false;
            String _SQL = "";

            if (CurrentAutoID == -1)
            {
                _SQL = @"INSERT INTO [FloorPlan]
                               ([flr_caption]
                               ,[flr_key]
                               ,[flr_description]
                               ,[flr_index]
                               ,[flr_address]
                               ,[flr_floor]
                               ,[flr_block]
                               ,[flr_blg_auto_id]
                               ,[flr_enabled])
                         VALUES
                               (@1
                               ,@2
                               ,@3
                               ,@4
                               ,@5
                               ,@6
                               ,@7
                               ,@8
                               ,@9)";

            }
            else
            {
                _SQL = @"UPDATE [FloorPlan]
                         set [flr_caption] = [flr_caption]
                        where _auto_id = @0";
            }

            // The third argument is true only for the insert, the one case in which ResultAutoID
            // is read afterwards.
            CommandInfo _CI = new CommandInfo(_SQL, IxraFen.Database.CommandType.Text, CurrentAutoID == -1);
            // All ten parameters are added in both cases: the update uses only @0, and the insert
            // uses @1 to @9.
            _CI.AddParameter("@0", DbType.Int64, CurrentAutoID);

            _CI.AddParameter("@1", DbType.String, "");
            _CI.AddParameter("@2", DbType.String, "");
            _CI.AddParameter("@3", DbType.String, "");
            _CI.AddParameter("@4", DbType.Int32, 0);

            _CI.AddParameter("@5", DbType.String, "");
            _CI.AddParameter("@6", DbType.String, "");

            _CI.AddParameter("@7", DbType.String, "");
            _CI.AddParameter("@8", DbType.Int32, -1);

            _CI.AddParameter("@9", DbType.Int32, 1);

            Common.DBController.Execute(_CI);

            if (!_CI.IsError)
            {
                // CurrentAutoID is not changed here; only LoadData assigns it.
                if (CurrentAutoID == -1)
                {
                    SaveDetails(_CI.ResultAutoID);
                }
                else
                {
                    SaveDetails(CurrentAutoID);
                }

                _OK = true;
            }

            return _OK;
        }

        /// <summary>
        /// Deletions run first. Each queued section ID loses its FloorPlanSection,
        /// FloorPlanSectionPrice and PlayPrice rows. Then every box on the canvas is written in
        /// collection order. A box with no Info.Data is inserted; any other box is updated, and its
        /// price rows are deleted and rebuilt.
        /// </summary>
        void SaveDetails(long pParentAutoID)
        {
            _DeletedRows.ForEach((_AutoID) =>
            {
                String _SQL = String.Format("delete from FloorPlanSection where _auto_id = {0}", _AutoID);
                Common.DBController.ExecuteQuery(_SQL);
                _SQL = String.Format("delete from FloorPlanSectionPrice where flp_fls_auto_id = {0}", _AutoID);
                Common.DBController.ExecuteQuery(_SQL);
                _SQL = String.Format("delete from PlayPrice where plp_fls_auto_id = {0}", _AutoID);
                Common.DBController.ExecuteQuery(_SQL);
            });

            ClearDeleteItemBox();

            // The lambda captures this counter and advances it once per box, so fls_index stores
            // the boxes' order in the collection: 0, 1, 2 and so on.
            int _Index = 0;
            this.GetUnitCollection().ForEach((_Unit) =>
            {
                DrawItemBox _UnitBox = _Unit as DrawItemBox;
                String _SQL = "";
                long _AutoID = -1;

                // LoadData stores each box's source row in Info.Data, so null marks a box that has
                // never been saved. This method does not set Data after an insert, so the box
                // counts as new until LoadData builds it again.
                if (_UnitBox.Info.Data == null)
                {
                    _SQL = @"INSERT INTO [FloorPlanSection]
                                           ([fls_flr_auto_id]
                                           ,[fls_index]
                                           ,[fls_key]
                                           ,[fls_basecolumn]
                                           ,[fls_subcolumn]
                                           ,[fls_isvertical]
                                           ,[fls_location]
                                           ,[fls_size]
                                           ,[fls_graphic]
                                           ,[fls_description]
                                           ,[fls_allowbaseselected]
                                           ,[fls_forecolor]
                                           ,[fls_backcolor]
                                           ,[fls_enabled]
                                           ,[fls_font]
                                           ,[fls_caption]
                                           ,[fls_captionforecolor]
                                           ,[fls_captionbackcolor]
                                           ,[fls_captionfont]
                                           ,[fls_extension]
                                            ,[fls_captionlocation]
                                            ,[fls_captionsize]
                                            ,[fls_type]
                                            ,[fls_highlightcolor]
                                            ,[fls_group_key])
                                     VALUES
                                           (@1
                                           ,@2
                                           ,@3
                                           ,@4
                                           ,@5
                                           ,@6
                                           ,@7
                                           ,@8
                                           ,@9
                                           ,@10
                                           ,@11
                                           ,@12
                                           ,@13
                                           ,@14
                                           ,@15
                                           ,@16
                                           ,@17
                                           ,@18
                                           ,@19
                                           ,@20
                                            ,@21
                                            ,@22
                                            ,@23
                                            ,@24
                                            ,@25)";
                }
                else
                {
                    // fls_auto_id is the alias that the LoadData query gives
                    // FloorPlanSection._auto_id.
                    _AutoID = Convert.ToInt64(_UnitBox.Info.Data["fls_auto_id"]);

                    _SQL = @"UPDATE [FloorPlanSection]
                                        set [fls_flr_auto_id] = @1
                                           ,[fls_index] = @2
                                           ,[fls_key] = @3
                                           ,[fls_basecolumn] = @4
                                           ,[fls_subcolumn] = @5
                                           ,[fls_isvertical] = @6
                                           ,[fls_location] = @7
                                           ,[fls_size] = @8
                                           ,[fls_graphic] = @9
                                           ,[fls_description] = @10
                                           ,[fls_allowbaseselected] = @11
                                            ,[fls_forecolor] = @12
                                            ,[fls_backcolor] = @13
                                           ,[fls_enabled] = @14
                                           ,[fls_font] = @15
                                           ,[fls_caption] = @16
                                           ,[fls_captionforecolor] = @17
                                           ,[fls_captionbackcolor] = @18
                                           ,[fls_captionfont] = @19
                                           ,[fls_extension] = @20
                                            ,[fls_captionlocation] = @21
                                            ,[fls_captionsize] = @22
                                            ,[fls_type] = @23
                                            ,[fls_highlightcolor] = @24
                                            ,[fls_group_key] = @25

                                        where _auto_id = @0";

                    // The old price rows are removed before the update runs. The new ones are
                    // written only if Execute succeeds, so a failed update leaves the section with
                    // no price rows.
                    String _SQL2 = String.Format("delete from FloorPlanSectionPrice where flp_fls_auto_id = {0}", _AutoID);
                    Common.DBController.ExecuteQuery(_SQL2);
                    _SQL2 = String.Format("delete from PlayPrice where plp_fls_auto_id = {0}", _AutoID);
                    Common.DBController.ExecuteQuery(_SQL2);
                }

                CommandInfo _CI = new CommandInfo(_SQL, IxraFen.Database.CommandType.Text, _AutoID == -1);
                _CI.AddParameter("@0", DbType.Int64, _AutoID);
                _CI.AddParameter("@1", DbType.Int64, pParentAutoID);
                _CI.AddParameter("@2", DbType.Int32, _Index++);
                _CI.AddParameter("@3", DbType.String, _UnitBox.Info.Key);
                _CI.AddParameter("@4", DbType.String, _UnitBox.Info.BaseColumnList);
                _CI.AddParameter("@5", DbType.String, _UnitBox.Info.SubColumnList);
                _CI.AddParameter("@6", DbType.Int32, _UnitBox.Info.IsVertical ? 1 : 0);
                _CI.AddParameter("@7", DbType.String, Common.PointFToString(_UnitBox.CanvasLocation));
                _CI.AddParameter("@8", DbType.String, Common.SizeFToString(_UnitBox.CanvasSize));
                // fls_graphic is always written as DBNull, fls_description as an empty string and
                // fls_enabled as 1, whatever the box holds.
                _CI.AddParameter("@9", DbType.Binary, DBNull.Value);
                _CI.AddParameter("@10", DbType.String, "");
                _CI.AddParameter("@11", DbType.Int32, _UnitBox.Info.AllowSubKeyCaptionSelected ? 1 : 0);
                // Colours are stored as signed ARGB integers. LoadData turns them back into
                // colours with Color.FromArgb.
                _CI.AddParameter("@12", DbType.Int32, _UnitBox.Info.ForeColor.ToArgb());
                _CI.AddParameter("@13", DbType.Int32, _UnitBox.Info.BackColor.ToArgb());
                _CI.AddParameter("@14", DbType.Int32, 1);

                String _FontString = Common.FontToString(_UnitBox.Info.TextFont);
                _CI.AddParameter("@15", DbType.String, _FontString);

                _CI.AddParameter("@16", DbType.String, _UnitBox.Info.Caption);
                _CI.AddParameter("@17", DbType.Int32, _UnitBox.Info.CaptionForeColor.ToArgb());
                _CI.AddParameter("@18", DbType.Int32, _UnitBox.Info.CaptionBackColor.ToArgb());
                _CI.AddParameter("@19", DbType.String, Common.FontToString(_UnitBox.Info.CaptionFont));
                _CI.AddParameter("@20", DbType.Int32, _UnitBox.Info.Extension);
                _CI.AddParameter("@21", DbType.Int32, (Int32)_UnitBox.Info.CaptionPosition);
                _CI.AddParameter("@22", DbType.Int32, _UnitBox.Info.CaptionSize);
                _CI.AddParameter("@23", DbType.Int32, (Int32)_UnitBox.Info.SectionType);
                _CI.AddParameter("@24", DbType.Int32, _UnitBox.Info.HighlightColor.ToArgb());
                _CI.AddParameter("@25", DbType.String, _UnitBox.Info.GroupKey);

                // Price rows are written only when Execute returns true for the section command.
                bool _Saved = Common.DBController.Execute(_CI);
                if (_Saved)
                {
                    // Writes one FloorPlanSectionPrice row per paid type key, holding that type's
                    // price and deposit.
                    foreach (long PaidTypeAutoID in _UnitBox.Info.PaidTypePrice.Keys)
                    {
                        decimal Price = _UnitBox.Info.PaidTypePrice[PaidTypeAutoID].Price;
                        decimal Deposit = _UnitBox.Info.PaidTypePrice[PaidTypeAutoID].Deposit;
                        String _SQL2 = @"INSERT INTO [FloorPlanSectionPrice]
                                               ([flp_fls_auto_id]
                                               ,[flp_paid_type]
                                               ,[flp_price]
                                               ,[flp_deposit])
                                         VALUES
                                               ({0}
                                               ,{1}
                                               ,{2}
                                               ,{3})";

                        // For a new section, the first pass through the loop takes the inserted ID
                        // from ResultAutoID, and later passes reuse it.
                        if (_AutoID == -1)
                        {
                            _AutoID = _CI.ResultAutoID;
                        }

                        // Values are formatted straight into the SQL text. A decimal price is
                        // therefore written with the invariant culture's decimal separator.
                        Common.DBController.ExecuteQuery(String.Format(CultureInfo.InvariantCulture, _SQL2, _AutoID, PaidTypeAutoID, Price, Deposit));
                    }

                    String _SQL3 = @"INSERT INTO [PlayPrice]
                                               ([plp_fls_auto_id]
                                               ,[plp_index]
                                               ,[plp_type]
                                               ,[plp_amount]
                                                ,[plp_prg_auto_id]
                                                ,[plp_amount2])
                                         VALUES
                                               ({0}
                                               ,{1}
                                               ,{2}
                                               ,{3}
                                                ,{4}
                                                ,{5})";

                    // This is needed again for a new section whose PaidTypePrice is empty, because
                    // the loop above then never ran.
                    if (_AutoID == -1)
                    {
                        _AutoID = _CI.ResultAutoID;
                    }

                    // Exactly one PlayPrice row is written, always with plp_index 0, holding the
                    // rate type as an integer, both amounts and the price grid ID. LoadData reads
                    // back only the first PlayPrice row of a section.
                    Common.DBController.ExecuteQuery(String.Format(CultureInfo.InvariantCulture, _SQL3, _AutoID, 0, (Int32)_UnitBox.Info.Rate.Rate, _UnitBox.Info.Rate.Amount, _UnitBox.Info.Rate.PriceGridAutoID, _UnitBox.Info.Rate.Amount2));
                }

            });

            
        }

        /// <summary>
        /// Rebuilds the canvas from the database. It reloads the price grid, clears any highlight,
        /// resets the delete queue, removes all boxes, then creates one box per FloorPlanSection
        /// row. The inner join returns no rows for a floor plan without sections, and also for an
        /// unknown ID, so either case leaves the canvas empty.
        /// </summary>
        public void LoadData(long pAutoID)
        {
            LoadPriceGrid();

            ClearHighlight(true);

            ClearDeleteItemBox();
            // A fresh list replaces the one that was just cleared.
            _DeletedRows = new List<long>();

            CurrentAutoID = pAutoID;
            String _SQL = String.Format(@"select FloorPlan.*
                                        , FloorPlanSection._auto_id as fls_auto_id
                                        , FloorPlanSection.fls_index
                                        , FloorPlanSection.fls_key
                                        , FloorPlanSection.fls_basecolumn
                                        , FloorPlanSection.fls_subcolumn
                                        , FloorPlanSection.fls_isvertical
                                        , FloorPlanSection.fls_location
                                        , FloorPlanSection.fls_size
                                        , FloorPlanSection.fls_graphic
                                        , FloorPlanSection.fls_description
                                        , FloorPlanSection.fls_enabled
                                        , FloorPlanSection.fls_allowbaseselected
                                        , FloorPlanSection.fls_forecolor
                                        , FloorPlanSection.fls_backcolor
                                        , FloorPlanSection.fls_font

                                        , FloorPlanSection.fls_caption
                                        , FloorPlanSection.fls_captionforecolor
                                        , FloorPlanSection.fls_captionbackcolor
                                        , FloorPlanSection.fls_captionfont
                                        , FloorPlanSection.fls_extension
                                        , FloorPlanSection.fls_captionlocation
                                        , FloorPlanSection.fls_captionsize
                                        , FloorPlanSection.fls_type

                                        , FloorPlanSection.fls_highlightcolor
                                        , FloorPlanSection.fls_group_key

                                        from FloorPlan inner join FloorPlanSection on FloorPlan._auto_id = FloorPlanSection.fls_flr_auto_id
                                        where FloorPlan._auto_id = {0}
                                        ", pAutoID);
            RemoveAllUnit();



            DataTable _dt = Common.DBController.Fill(_SQL);
            foreach (DataRow _dr in _dt.Rows)
            {
                DrawItemBox _UnitItem = new DrawItemBox();
                // A location or size that cannot be parsed falls back to PointF.Empty or
                // SizeF.Empty.
                _UnitItem.CanvasLocation = Common.PointFFromString(_dr["fls_location"].ToString(), PointF.Empty);
                _UnitItem.CanvasSize = Common.SizeFFromString(_dr["fls_size"].ToString(), SizeF.Empty);

                _UnitItem.Info = new DrawItemBox.BoxInfo();
                _UnitItem.Info.AutoID = Convert.ToInt64(_dr["fls_auto_id"]);
                _UnitItem.Info.BaseColumnList = _dr["fls_basecolumn"].ToString();
                _UnitItem.Info.SubColumnList = _dr["fls_subcolumn"].ToString();
                _UnitItem.Info.Key = _dr["fls_key"].ToString();
                _UnitItem.Info.GroupKey = _dr["fls_group_key"].ToString();

                // A stored 1 means true and any other integer means false. A value that is not an
                // integer makes Convert.ToInt32 throw.
                _UnitItem.Info.IsVertical = Convert.ToInt32(_dr["fls_isvertical"].ToString()) == 1;
                _UnitItem.Info.AllowSubKeyCaptionSelected = Convert.ToInt32(_dr["fls_allowbaseselected"].ToString()) == 1;

                Color _ForeColor = _UnitItem.Info.ForeColor;
                Color _BackColor = _UnitItem.Info.BackColor;
                Color _HighlightColor = _UnitItem.Info.HighlightColor;
                // The three conversions share one try block. If one fails, the colours converted
                // before it keep their new values and the rest keep the box's defaults. For
                // example, a valid fore colour with a DBNull back colour sets the fore colour but
                // leaves the back and highlight colours at their defaults.
                try
                {
                    _ForeColor = Color.FromArgb(Convert.ToInt32(_dr["fls_forecolor"]));
                    _BackColor = Color.FromArgb(Convert.ToInt32(_dr["fls_backcolor"]));
                    _HighlightColor = Color.FromArgb(Convert.ToInt32(_dr["fls_highlightcolor"]));

                }
                catch (Exception) { }

                _UnitItem.Info.ForeColor = _ForeColor;
                _UnitItem.Info.BackColor = _BackColor;
                _UnitItem.Info.HighlightColor = _HighlightColor;

                String _FontString = _dr["fls_font"].ToString();
                _UnitItem.Info.TextFont = Common.StringToFont(_FontString, _UnitItem.Info.TextFont);
                // The caption-related columns are read through memdb.main.GetValue, with the value
                // to use as a default passed as the third argument.
                _UnitItem.Info.Caption = memdb.main.GetValue(_dr, "fls_caption", "").ToString();
                _UnitItem.Info.Extension = Convert.ToInt32(memdb.main.GetValue(_dr, "fls_extension", 0));

                Color _CaptionForeColor = _UnitItem.Info.CaptionForeColor;
                Color _CaptionBackColor = _UnitItem.Info.CaptionBackColor;
                // The same partial-failure rule applies here: if the back colour fails to convert,
                // the fore colour is still set.
                try
                {
                    _CaptionForeColor = Color.FromArgb(Convert.ToInt32(memdb.main.GetValue(_dr, "fls_captionforecolor", 0)));
                    _CaptionBackColor = Color.FromArgb(Convert.ToInt32(memdb.main.GetValue(_dr, "fls_captionbackcolor", 0)));
                }
                catch (Exception) { }

                _UnitItem.Info.CaptionForeColor = _CaptionForeColor;
                _UnitItem.Info.CaptionBackColor = _CaptionBackColor;
                _UnitItem.Info.CaptionFont = Common.StringToFont(memdb.main.GetValue(_dr, "fls_captionfont", "").ToString(), _UnitItem.Info.CaptionFont);
                // The defaults are Left for the caption position and Table for the section type.
                _UnitItem.Info.CaptionPosition = (DrawItemBox.CaptionLocation)Convert.ToInt32(memdb.main.GetValue(_dr, "fls_captionlocation", (Int32)DrawItemBox.CaptionLocation.Left));
                _UnitItem.Info.CaptionSize = Convert.ToInt32(memdb.main.GetValue(_dr, "fls_captionsize", 0));

                _UnitItem.Info.SectionType = (FloorPlanSectionType)Convert.ToInt32(memdb.main.GetValue(_dr, "fls_type", (Int32)FloorPlanSectionType.Table));

                // Storing the row here is what makes SaveDetails update this box instead of
                // inserting it.
                _UnitItem.Info.Data = _dr;

                // Every box is newly created, so each handler is attached once per box.
                _UnitItem.BeforeCellDraw += new EventHandler<DrawItemBox.BoxEventArgs>(OnBeforeCellDraw);
                _UnitItem.BeforeCellTextDraw += new EventHandler<DrawItemBox.BoxEventArgs>(OnBeforeCellTextDraw);
                _UnitItem.AfterCellDraw += new EventHandler<DrawItemBox.BoxEventArgs>(OnAfterCellDraw);
                _UnitItem.ChangeCaption += new EventHandler<DrawItemBox.ChangeCaptionEventArgs>(OnChangeCaption);
                _UnitItem.AfterCaptionDraw += new EventHandler<DrawItemBox.BoxEventArgs>(OnAfterCaptionDraw);
                


                // Paid type prices are keyed by flp_paid_type. If two rows share a paid type, the
                // later row overwrites the earlier one.
                _UnitItem.Info.PaidTypePrice = new Dictionary<long, DrawItemBox.BoxInfoPrice>();
                DataTable _dtPaidTypePrice = Common.DBController.Fill(String.Format("select * from FloorPlanSectionPrice where flp_fls_auto_id = {0}", _dr["fls_auto_id"]));
                foreach (DataRow _dr2 in _dtPaidTypePrice.Rows)
                {
                    _UnitItem.Info.PaidTypePrice[Convert.ToInt64(_dr2["flp_paid_type"])] = new DrawItemBox.BoxInfoPrice()
                    {
                        Price = Convert.ToDecimal(_dr2["flp_price"]),
                        Deposit = Convert.ToDecimal(_dr2["flp_deposit"])
                    };
                }

                // Only the first PlayPrice row is used. With none, Rate keeps the values from the
                // new BoxInfo.
                DataTable _dtPrice = Common.DBController.Fill(String.Format("select * from PlayPrice where plp_fls_auto_id = {0}", _dr["fls_auto_id"]));
                if (_dtPrice.Rows.Count > 0)
                {
                    // This is a direct unboxing cast, unlike the Convert calls around it, so the
                    // column's stored type must match PriceRate's underlying type or the cast
                    // throws.
                    _UnitItem.Info.Rate.Rate = (PriceRate)_dtPrice.Rows[0]["plp_type"];
                    _UnitItem.Info.Rate.Amount = Convert.ToDecimal(_dtPrice.Rows[0]["plp_amount"]);
                    _UnitItem.Info.Rate.Amount2 = Convert.ToDecimal(memdb.main.GetValue(_dtPrice.Rows[0], "plp_amount2", 0));
                    _UnitItem.Info.Rate.PriceGridAutoID = Convert.ToInt64(_dtPrice.Rows[0]["plp_prg_auto_id"]);
                }

                AddUnit(_UnitItem, false, false);
            }

            // Boxes created here start without the canvas's header colours, so the colours are
            // applied to all of them once they are added.
            UpdateUnitMainHeaderColor();

            Invalidate();
        }

        /// <summary>
        /// Appends a suffix in parentheses to a box's caption, and only in Inline mode. For
        /// CustomerClosed sections the suffix is the page number, using integer division: TopIndex
        /// 45 with PageCount 20 gives 45/20 + 1 = 3, so the caption ends in "(3)". A PageCount of 0
        /// would throw. Shortcut sections show the shortcut paging index. Any other section shows
        /// the key of its price grid, but only if FindPriceGridDataRow finds the grid and its
        /// prg_key is not empty; otherwise Changed stays unset.
        /// </summary>
        private void OnChangeCaption(object sender, DrawItemBox.ChangeCaptionEventArgs e)
        {
            if (CaptionDisplayType != CaptionType.Inline)
                return;

            if (e.Box.Info.SectionType == FloorPlanSectionType.CustomerClosed)
            {
                e.Caption = String.Format("{0} ({1})", e.Caption, (CustomerClosedListTopIndex/CustomerClosedListPageCount  + 1));
                e.Changed = true;
            }
            else if (e.Box.Info.SectionType == FloorPlanSectionType.Shortcut)
            {
                e.Caption = String.Format("{0} ({1})", e.Caption, CustomerShortcutPaging.GetPageIndex());
                e.Changed = true;
            }
            else
            {
                long _PriceGridAutoId = e.Box.Info.Rate.PriceGridAutoID;
                DataRow _PriceGridRow = FindPriceGridDataRow(_PriceGridAutoId);
                if (_PriceGridRow != null)
                {
                    // prg_name is read into a local, but only prg_key is used in the caption.
                    String _PriceGridName = _PriceGridRow["prg_name"].ToString();
                    String _PriceGridKey = _PriceGridRow["prg_key"].ToString();
                    if (!String.IsNullOrEmpty(_PriceGridKey))
                    {
                        e.Caption = String.Format("{0} ({1})", e.Caption, _PriceGridKey);
                        e.Changed = true;
                    }
                }
            }
        }
    }
}
