/*
 * Queries play logs, customers and price grids with SQL built from the arguments, and shows the
 * results in modal GridListForm dialogs. Dates go into the SQL as yyyy/MM/dd strings, and each
 * query runs through Common.DBController.Fill. Each list dialog keeps a refresh action that
 * queries again, binds a new DataView, then refocuses the row whose _auto_id was focused before.
 * The availability checks answer from the database, or, for a cell, from the canvas's in-memory
 * lists (_CustomerList, _CurrentCustomerFavouriteList, _CustomerClosedList). GetCustomerInfo walks
 * those lists in a fixed order of fallbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using IxraFen.General.Message;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using System.Timers;
using DraviNia;
using memdb;
using memdb.controls;


namespace rental.FloorPlan
{
    public partial class FlatCanvas : Canvas
    {
        public static DataTable GetCustomerLogData( DateTime pDate, long pFloorAutoID, long pCustomerAutoID, bool pClosedOnly = false )
        {
            // When pClosedOnly is false this stays empty, so open and closed logs are both
            // returned; when true, the extra condition is spliced into the where clause just
            // before the order by.
            string pClosedString = "";
            if ( pClosedOnly ) pClosedString = " and plog_closed = 1";

            // Although PlayLog is the left side of the joins, the where clause tests
            // ptime_flr_auto_id, so logs without a PlayLogTime row on this floor drop out.
            // PlayPrice is joined on the section alone, so a section with several PlayPrice rows
            // repeats each time row once per price. time_diff is whole minutes from DATEDIFF and
            // is null while ptime_endtime is null. Rows come in play order: start, end, then
            // time-row id.
            string _SelectCmd = String.Format(
                       @"select PlayLog.*
                                            , PlayLogTime._auto_id as ptime_auto_id
                                            , ptime_starttime
                                            , ptime_endtime
                                            , ptime_flr_auto_id
                                            , ptime_fls_key
                                            , ptime_key
                                            , ptime_remark
                                            , ptime_type
                                            , ptime_amount
                                            , ptime_prg_auto_id
                                            , ptime_cust_percent
                                            , PlayLogTime._auto_id as logtime_auto_id
                                            , DATEDIFF( minute, ptime_starttime, ptime_endtime ) as time_diff
                                            , (ptime_fls_key + '.' + ptime_key) as fullkey
                                            , Customer.cus_code, Customer.cus_name, Customer.cus_gender, Customer.cus_othername
                                            , FloorPlanSection.fls_caption, FloorPlanSection.fls_type
                                            , plp_type, plp_amount, plp_amount2, plp_prg_auto_id
                                            , prg_name, prg_forecolor, prg_backcolor, prg_key
                                            , PlayLogDevice.dev_number
                                            from PlayLog 
                                            left join PlayLogTime on PlayLogTime.ptime_plog_auto_id = PlayLog._auto_id
                                            left join Customer on Customer._auto_id = PlayLog.plog_cus_auto_id
                                            left join FloorPlanSection on FloorPlanSection.fls_flr_auto_id = ptime_flr_auto_id and FloorPlanSection.fls_key = ptime_fls_key
                                            left join PlayPrice on PlayPrice.plp_fls_auto_id = FloorPlanSection._auto_id

                                            left join PlayPriceGrid on PlayPriceGrid._auto_id = PlayLogTime.ptime_prg_auto_id

                                            left join PlayLogDevice on PlayLogDevice.dev_id = PlayLogTime._auto_id and PlayLogDevice.dev_type='PlayLogTime'

                                            where plog_date = '{0}' and ptime_flr_auto_id = {1} and plog_cus_auto_id = {2}
                                            " + pClosedString + @"
                                            order by ptime_starttime, ptime_endtime, PlayLogTime._auto_id", pDate.ToString( "yyyy/MM/dd" ), pFloorAutoID, pCustomerAutoID );

            DataTable _Table = Common.DBController.Fill( _SelectCmd );

            // Both columns are added after the fill: time_diff_formed is written row by row below,
            // while gender is an expression column that the DataTable computes itself from
            // cus_gender.
            _Table.Columns.Add( "time_diff_formed", typeof(String) );
            _Table.Columns.Add( "gender", typeof(String) );
            // A cus_gender of 0 shows 男; any other value shows 女.
            _Table.Columns[ "gender" ].Expression = "iif(cus_gender=0,'男','女')";

            foreach ( DataRow _Row in _Table.Rows )
            {
                // Passes 0 as the fallback to memdb.main.GetValue for this row's time_diff.
                decimal _TimeDiff = Convert.ToDecimal( memdb.main.GetValue( _Row, "time_diff", 0 ) );
                // Minutes become hh:mm. For 135 minutes, Floor(135/60) = 2 and 135 % 60 = 15,
                // giving "02:15". Hours do not wrap at 24, so 1500 minutes gives "25:00".
                int _Hour = Convert.ToInt32( Math.Floor( _TimeDiff / 60 ) );
                int _Minute = Convert.ToInt32( _TimeDiff % 60 );
                _Row[ "time_diff_formed" ] = String.Format( "{0:00}:{1:00}", _Hour, _Minute );
            }

            return _Table;
        }

        /// <summary>
        /// Shows the rows from GetPriceGrid for one section, start time and price grid in a
        /// close-only dialog with four fixed-width columns: hours, fee, time and the remaining-time
        /// text.
        /// </summary>
        public static void ShowPriceGridList( string pCaption, long pFloorAutoID, string pSectionKey, DateTime pStartTime, long pPriceGridAutoID )
        {
            DataTable _Table = GetPriceGrid( pFloorAutoID, pSectionKey, pStartTime, pPriceGridAutoID );

            using ( General.GridListForm _GridForm = new General.GridListForm() )
            {
                _GridForm.Text = pCaption;
                _GridForm.ShowCloseOnly();

                _GridForm.MinimumSize = new Size( 400, 400 );
                _GridForm.Size = new Size( 800, 600 );
                _GridForm.WindowState = FormWindowState.Normal;

                Common.AddNewColumn( _GridForm.GetGridView(), "時數", "prd_time", 120, DevExpress.Utils.FormatType.Numeric, "f2", DevExpress.Utils.HorzAlignment.Center ).MaxWidth = 120;
                Common.AddNewColumn( _GridForm.GetGridView(), Common.GetTableFeeCaption(PlayTranType.Item), "prd_price", 120, DevExpress.Utils.FormatType.Numeric, "n0", DevExpress.Utils.HorzAlignment.Center ).MaxWidth = 120;
                Common.AddNewColumn( _GridForm.GetGridView(), "時間", "time", 120, DevExpress.Utils.FormatType.DateTime, "HH:mm", DevExpress.Utils.HorzAlignment.Center ).MaxWidth = 120;
                Common.AddNewColumn( _GridForm.GetGridView(), "尚欠時間", "hours_string", 220, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Center ).MaxWidth = 220;

                DataView _View = new DataView( _Table );
                // Rows whose hours column is null are hidden. The hours column itself is not
                // displayed; only its hours_string text is shown.
                _View.RowFilter = "not hours is null";
                _GridForm.GetGridControl().DataSource = _View;

                // The dialog result is not acted on, so the list is view-only.
                if ( _GridForm.ShowDialog() == System.Windows.Forms.DialogResult.OK )
                {
                }
            }
        }

        /// <summary>
        /// Lists every customer playing on the floor for the date, taken from
        /// GetCustomerAllPlayingData, with an optional price-grid filter, car-fee entry by cell
        /// click, a details button and a close-all button. Data loads only when the form is shown
        /// and reloads after each action that can change it.
        /// </summary>
        public static void ShowCustomerPlayList( string pCaption, DateTime pDateTime, long pFloorAutoID, bool pClosedOnly = false )
        {
            General.ChineseNameListing _Filter = new General.ChineseNameListing();
            _Filter.Caption = "別名︰";
            _Filter.ShowStrokeOnly = true;
            ComboBox _PriceGridCombo = new ComboBox();
            _PriceGridCombo.Font = Common.GetFont( 17, FontStyle.Regular );
            _PriceGridCombo.Width = 150;
            _PriceGridCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            // Every PlayPriceGrid row feeds the combo, sorted by prg_index and then by name.
            DataTable _PriceGridComboTable = Common.DBController.Fill( "select * from PlayPriceGrid order by prg_index, prg_name" );
            DataRow _PriceGridComboRow = _PriceGridComboTable.NewRow();
            // A synthetic first row with id -1 stands for all grids. Selecting it leaves
            // GetComboID at -1, which the refresh treats as no filter.
            _PriceGridComboRow[ "_auto_id" ] = -1;
            _PriceGridComboRow[ "prg_name" ] = "[全部]";
            _PriceGridComboTable.Rows.InsertAt( _PriceGridComboRow, 0 );
            _PriceGridCombo.DataSource = _PriceGridComboTable;
            _PriceGridCombo.DisplayMember = "prg_name";
            _PriceGridCombo.ValueMember = "_auto_id";

            using ( General.GridListForm _GridForm = new General.GridListForm() )
            {
                _GridForm.Text = pCaption;
                _GridForm.EnableSelection( false );

                // This action runs again on combo change, on Shown, after a car fee is added, and
                // after either button. Holding the static LockObject stops two refreshes, or any
                // other code that locks LockObject, from rebinding the grid at the same time.
                Action _RefreshData = () =>
                {
                    lock ( LockObject )
                    {
                        long _AutoID = -1;
                        DataRow _DataRow = _GridForm.GetGridView().GetFocusedDataRow();
                        // The focused id is captured before rebinding, because the new DataView
                        // resets focus.
                        if ( _DataRow != null ) _AutoID = Convert.ToInt64( _DataRow[ "_auto_id" ] );

                        DataTable _Table = GetCustomerAllPlayingData( pDateTime, pFloorAutoID, pClosedOnly, true );
                        DataView _DataView = new DataView( _Table );
                        long _CurrentPriceGridId = Common.GetComboID( _PriceGridCombo, -1 );
                        if ( _CurrentPriceGridId > -1 )
                        {
                            // Only ids above -1 filter; for example, choosing the grid with id 4
                            // gives the filter "prg_auto_id = 4".
                            _DataView.RowFilter = String.Format( "prg_auto_id = {0}", _CurrentPriceGridId );
                        }
                        _GridForm.GetGridControl().DataSource = _DataView;

                        try
                        {
                            // The previously focused row may no longer be in the filtered view;
                            // any exception from the lookup is swallowed and focus stays where the
                            // rebind put it.
                            if ( _AutoID > -1 ) _GridForm.GetGridView().FocusedRowHandle = Common.GetRowHandleByColumnValue( _GridForm.GetGridView(), "_auto_id", _AutoID );
                        }
                        catch ( Exception ) { }

                        _GridForm.GetGridView().Focus();
                    }
                };

                _GridForm.GetGridView().OptionsCustomization.AllowSort = true;

                Common.AddNewColumn( _GridForm.GetGridView(), "編號", "plog_number", -1, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near ).MaxWidth = 100;
                Common.AddNewColumn( _GridForm.GetGridView(), "名稱", "cus_name", -1, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near ).MaxWidth = 150;
                Common.AddNewColumn( _GridForm.GetGridView(), "別名", "cus_code", -1, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near ).MaxWidth = 200;
                Common.AddNewColumn( _GridForm.GetGridView(), "類別", "lst_name", -1, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near ).MaxWidth = 200;
                Common.AddNewColumn( _GridForm.GetGridView(), "性別", "gender", 80, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Center ).MaxWidth = 80;
                Common.AddNewColumn( _GridForm.GetGridView(), "枱號", "fls_caption", -1, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near ).MaxWidth = 150;
                Common.AddNewColumn( _GridForm.GetGridView(), "牌種", "prg_name", -1, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near ).MaxWidth = 150;
                Common.AddNewColumn( _GridForm.GetGridView(), "開始時間", "ptime_starttime", 250, DevExpress.Utils.FormatType.DateTime, "yyyy/MM/dd HH:mm", DevExpress.Utils.HorzAlignment.Center ).MaxWidth = 250;
                Common.AddNewColumn( _GridForm.GetGridView(), "結束時間", "ptime_endtime", 250, DevExpress.Utils.FormatType.DateTime, "yyyy/MM/dd HH:mm", DevExpress.Utils.HorzAlignment.Center ).MaxWidth = 250;

                Common.AddNewColumn( _GridForm.GetGridView(), "車資", "car_fee", 150, DevExpress.Utils.FormatType.Numeric, "f0", DevExpress.Utils.HorzAlignment.Center ).MaxWidth = 200;
                // The pale yellow cell marks car_fee as the column that reacts to a click (see
                // CellClicked below).
                _GridForm.GetGridView().Columns[ "car_fee" ].AppearanceCell.BackColor = Color.FromArgb( 255, 255, 192 );

                _PriceGridCombo.SelectedIndexChanged += ( object sender, EventArgs e ) =>
                {
                    _RefreshData();
                };

                // The first load happens on Shown, so the grid is empty until the dialog is
                // displayed.
                _GridForm.Shown += ( object sender, EventArgs e ) =>
                {
                    _RefreshData();
                };

                // Only a click on the car_fee cell of a real row does anything; clicks on other
                // columns are ignored.
                _GridForm.CellClicked += ( object sender, RowCellClickEventArgs e ) =>
                {
                    DataRow _DataRow = _GridForm.GetDataRow();
                    if ( _DataRow != null )
                    {
                        if ( e.Column.FieldName == "car_fee" )
                        {
                            string _CustomerName = _DataRow[ "cus_name" ].ToString();

                            long _CustomerAutoID = Convert.ToInt64( _DataRow[ "_auto_id" ] );
                            // The time comes from the database server's clock, not the local
                            // machine, with seconds and smaller units dropped: 21:37:45 becomes
                            // 21:37:00.
                            DateTime _DateTime = Common.DBController.GetSystemDateTime();
                            _DateTime = new DateTime( _DateTime.Year, _DateTime.Month, _DateTime.Day, _DateTime.Hour, _DateTime.Minute, 0 );

                            // Produces "<car fee caption> - <customer name>", because {1} is
                            // placed before {0}.
                            string _RelationString = String.Format( "{1} - {0}", _CustomerName, Common.GetTableFeeCaption( PlayTranType.CarFee ) );

                            // The floor passed here is Instance.CurrentAutoID rather than
                            // pFloorAutoID. The list refreshes only when ShowAddCarFee returns
                            // true.
                            if ( ShowAddCarFee( _DateTime, Instance.CurrentAutoID, _CustomerAutoID, _RelationString, -1 ) )
                            {
                                // The scroll position and the focused handle are saved before the
                                // refresh and put back after it, overriding the id-based refocus
                                // inside _RefreshData. Handles are positional, so if the row count
                                // changed, focus lands on whatever row now holds that position.
                                int _OldTopRowIndex = _GridForm.GetGridView().TopRowIndex;
                                int _OldCurrentRowHandle = _GridForm.GetGridView().FocusedRowHandle;

                                _RefreshData();

                                _GridForm.GetGridView().TopRowIndex = _OldTopRowIndex;
                                _GridForm.GetGridView().FocusedRowHandle = _OldCurrentRowHandle;
                            }
                        }
                    }
                };

                // Opens the details form for the chosen row. The name is shown as "name (code)"
                // when cus_code is not empty. The list refreshes after the form closes, whatever
                // was done in it.
                _GridForm.AddButton( Common.GetCommandCaption( CommandType.ViewLogTran, false ), ( button _Button, DataRow _DataRow ) =>
                    {
                        if ( _DataRow != null )
                        {
                            long _AutoID = Convert.ToInt64( _DataRow[ "_auto_id" ] );
                            string _CustomerName = _DataRow[ "cus_name" ].ToString();
                            string _SubName = _DataRow[ "cus_code" ].ToString();
                            if ( !String.IsNullOrEmpty( _SubName ) ) _CustomerName = _CustomerName + " (" + _SubName + ")";

                            ShowCustomerDetailsForm( _CustomerName, pDateTime, pFloorAutoID, _AutoID );
                            _RefreshData();
                        }
                    }
                );

                _GridForm.AddButton( "結算所有", ( button _Button, DataRow _DataRow ) =>
                {
                    // The database clock is formatted as zero-padded HH:mm, so string order
                    // matches time order: "22:59" and "23:00" compare <= "23:00" and are refused,
                    // and only 23:01 to 23:59 go on.
                    if ( String.Compare( Common.DBController.GetSystemDateTime().ToString( "HH:mm" ), "23:00" ) <= 0 )
                    {
                        Common.ShowMessage( "只可在 23:00 後才可結算所有！", MessageType.Warning );
                        return;
                    }

                    // Nothing is closed unless the confirmation returns OK; its text says every
                    // customer is settled at 12 o'clock.
                    if ( Common.ShowMessage( "是否結算所有？所有客戶以 12 點結算。", MessageType.Question ) == DialogResult.OK )
                    {
                        // Walks every row of the list's underlying table, not only the rows the
                        // price-grid filter shows. Every listed customer is closed, whatever the
                        // combo shows.
                        DataTable _AllTable = _DataRow != null ? _DataRow.Table : ( (DataView)_GridForm.GetGridControl().DataSource ).Table;
                        foreach ( DataRow _DataRow2 in _AllTable.Rows )
                        {
                            // Each row goes through CloseTranLog with both flags true. After the
                            // loop, both this list and the floor plan are asked to refresh.
                            CloseTranLog( _DataRow2, true, true );
                        }

                        _RefreshData();
                        FloorPlanForm.RequestUpdateAllData();
                    }
                } );

                // The price-grid combo sits in the form's button bar beside the buttons added
                // above.
                _GridForm.AddButton( _PriceGridCombo );

                // The form is handed to FloorPlanForm.TimerForm before it is shown modally.
                FloorPlanForm.TimerForm( _GridForm );


                if ( _GridForm.ShowDialog() == DialogResult.OK )
                {

                }
            }
        }

        /// <summary>
        /// Shows a customer picker and returns the focused row when the dialog ends with OK, or
        /// null otherwise. pListOnly lists all customers; otherwise pCloseOnly picks customers free
        /// to take a seat, and false picks every existing customer, including seated ones. The add,
        /// edit and delete buttons appear only when pCloseOnly is true.
        /// </summary>
        public static DataRow ShowSelectCustomerList( FlatCanvas pFlatCanvas, long pFloorAutoID, DateTime pDateTime, bool pCloseOnly, string pCaption = "選擇客戶", bool pListOnly = false, Dictionary<string, Action<button, DataRow>> pButtonList = null )
        {
            DataRow _DataRow = null;
            General.ChineseNameListing _Filter = new General.ChineseNameListing();
            _Filter.Caption = "別名︰";
            _Filter.ShowStrokeOnly = true;

            using ( General.GridListForm _GridForm = new General.GridListForm() )
            {

                _GridForm.Text = pCaption;
                // The title is extended when the list can include customers who are at a table.
                if ( !pCloseOnly ) _GridForm.Text += " (有埋枱)";

                Action _RefreshData = () =>
                {
                    long _AutoID = -1;
                    DataRow _SelectedRow = _GridForm.GetGridView().GetFocusedDataRow();
                    if ( _SelectedRow != null ) _AutoID = Convert.ToInt64( _SelectedRow[ "_auto_id" ] );

                    DataTable _Table = null;

                    // pListOnly wins over pCloseOnly: it always loads every customer and turns
                    // selection off.
                    if ( pListOnly )
                    {
                        _Table = GetCustomerAllData();
                        _GridForm.EnableSelection( false );
                    }
                    else
                    {
                        if ( pCloseOnly ) _Table = GetCustomerAvailableData( pDateTime, pFloorAutoID );
                        else _Table = GetCustomerAllExistData( pDateTime, pFloorAutoID, false );
                    }

                    List<string> _List = new List<string>();
                    // The stroke filter applies only when both bounds are set; a -1 on either side
                    // shows every row. For a range of 3 to 5 the condition is " (cus_code_stroke
                    // >= 3 and cus_code_stroke <= 5) ".
                    if ( _Filter.GetStroke().MinStroke > -1 && _Filter.GetStroke().MaxStroke > -1 )
                    {
                        _List.Add( String.Format( " (cus_code_stroke >= {0} and cus_code_stroke <= {1}) ", _Filter.GetStroke().MinStroke, _Filter.GetStroke().MaxStroke ) );
                    }

                    DataView _View = new DataView( _Table );
                    if ( _List.Count > 0 )
                    {
                        try
                        {
                            // If the filter cannot be evaluated, for example because the loaded
                            // table has no cus_code_stroke column, the exception is swallowed and
                            // the view stays unfiltered.
                            _View.RowFilter = String.Join( " and ", _List.ToArray() );
                        }
                        catch ( Exception )
                        {
                        }
                    }

                    _GridForm.GetGridControl().DataSource = _View;

                    try
                    {
                        // Refocuses the previously focused customer by id; a failed lookup is
                        // ignored.
                        if ( _AutoID > -1 ) _GridForm.GetGridView().FocusedRowHandle = Common.GetRowHandleByColumnValue( _GridForm.GetGridView(), "_auto_id", _AutoID );
                    }
                    catch ( Exception ) { }

                    _GridForm.GetGridView().Focus();
                };

                _GridForm.GetGridView().OptionsCustomization.AllowSort = true;

                Common.AddNewColumn( _GridForm.GetGridView(), "名稱", "cus_name", -1, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near ).MaxWidth = 150;
                Common.AddNewColumn( _GridForm.GetGridView(), "別名", "cus_code", -1, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near ).MaxWidth = 200;
                Common.AddNewColumn( _GridForm.GetGridView(), "性別", "gender", 80, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Center ).MaxWidth = 80;

                Common.AddNewColumn( _GridForm.GetGridView(), "類別", "lst_name", -1, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near ).MaxWidth = 200;
                Common.AddNewColumn( _GridForm.GetGridView(), "備註", "cus_remark", -1, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near );


                // Unlike the play list, data loads at once, before the dialog opens, and loads
                // again each time the stroke range changes.
                _RefreshData();

                _Filter.StrokeChanged += ( object sender, General.ChineseNameListing.StrokeChangedArgs e ) =>
                {
                    _RefreshData();
                };

                if ( pCloseOnly )
                {
                    _GridForm.AddButton( "新增客戶", ( button _Button, DataRow _DataRow2 ) =>
                    {
                        long _AutoID = -1;
                        // The edit form fills _AutoID with the new customer's id. After the
                        // refresh that id is focused, and the canvas, when one was passed, reloads
                        // its own data.
                        if ( rental.Master.CustomerEdit.ShowEditForm( null, ref _AutoID, true ) )
                        {
                            _RefreshData();
                            if ( pFlatCanvas != null ) pFlatCanvas.RefreshFlatData();
                            _GridForm.GetGridView().FocusedRowHandle = Common.GetRowHandleByColumnValue( _GridForm.GetGridView(), "_auto_id", _AutoID );
                        }
                    } );

                    _GridForm.AddButton( "修改客戶", ( button _Button, DataRow _DataRow2 ) =>
                    {
                        if ( _DataRow2 != null )
                        {
                            // The customer list and the canvas refresh only when the edit form
                            // reports a change.
                            if ( rental.Master.CustomerEdit.ShowEditForm( _DataRow2, true, true ) )
                            {
                                _RefreshData();
                                if ( pFlatCanvas != null ) pFlatCanvas.RefreshFlatData();
                            }
                        }
                    } );

                    _GridForm.AddButton( "刪除客戶", ( button _Button, DataRow _DataRow2 ) =>
                    {
                        if ( _DataRow2 != null )
                        {
                            long _AutoID = Convert.ToInt64( _DataRow2[ "_auto_id" ] );

                            // The third argument counts the customer's PlayLog rows. The list and
                            // the canvas refresh only when DeleteRecord returns true.
                            if ( Common.DeleteRecord( "Customer", _AutoID, String.Format( "select count(*) from PlayLog where plog_cus_auto_id = {0}", _AutoID ) ) )
                            {
                                _RefreshData();
                                if ( pFlatCanvas != null ) pFlatCanvas.RefreshFlatData();
                            }
                        }
                    } );
                }

                if ( pButtonList != null )
                {
                    // Each caller-supplied caption becomes a button. The foreach variable is a new
                    // variable on each pass, so each lambda looks up its own caption's action.
                    foreach ( string _ButtonCaption in pButtonList.Keys )
                    {
                        _GridForm.AddButton( _ButtonCaption, ( button _Button, DataRow _DataRow2 ) =>
                        {
                            pButtonList[ _ButtonCaption ].Invoke( _Button, _DataRow2 );
                        } );
                    }

                    // Supplying extra buttons turns row selection off, as does pListOnly.
                    _GridForm.EnableSelection( false );
                }

                // The stroke picker is added to the form; its StrokeChanged handler set above
                // drives the filter.
                _GridForm.AddControl( _Filter );

                FloorPlanForm.TimerForm( _GridForm );

                if ( _GridForm.ShowDialog() == DialogResult.OK )
                {
                    // The returned row belongs to the table last bound to the grid, so it carries
                    // every column of whichever query loaded it.
                    _DataRow = _GridForm.GetDataRow();
                }
            }

            return _DataRow;
        }

        /// <summary>
        /// Returns cus_othername for the customer with this id, or pDefault when no Customer row
        /// matches. The id is quoted in the SQL but compared against _auto_id.
        /// </summary>
        public static string GetCustomerFeature( long pAutoID, string pDefault )
        {
            string _Feature = pDefault;
            string _SelectCmd = String.Format( @"select * from Customer 
                                            where _auto_id = '{0}' ", pAutoID );
            DataTable _ResultTable = Common.DBController.Fill( _SelectCmd );
            if ( _ResultTable.Rows.Count > 0 )
            {
                _Feature = _ResultTable.Rows[ 0 ][ "cus_othername" ].ToString();
            }

            return _Feature;
        }

        /// <summary>
        /// Returns false when the customer has any open log (plog_closed = 0) on that date, on any
        /// floor, and true otherwise.
        /// </summary>
        public static bool CheckCustomerAvailableByDatabase( DateTime pDateTime, long pCustomerAutoID )
        {
            bool pResult = true;
            string _SelectCmd = String.Format( @"select * from PlayLog 
                                            where plog_date = '{0}' and plog_cus_auto_id = {1} and plog_closed = 0",
                                            pDateTime.ToString( "yyyy/MM/dd" ), pCustomerAutoID );
            DataTable _ResultTable = Common.DBController.Fill( _SelectCmd );
            if ( _ResultTable.Rows.Count > 0 )
            {
                pResult = false;
            }

            return pResult;
        }

        public static bool CheckCustomerExistOnTable( DateTime pDate, long pFloorPlanAutoID, long pCustomerAutoID, string pOldCellFullKey, DrawItemBox pOldBox, string pCustomerName, bool pShowMessageIfNotExist )
        {
            // With the floor_cust_exist setting set to anything but "1", the check is skipped and
            // every move is allowed.
            bool pCustomerExistChecking = Common.GetSetting( "floor_cust_exist", "1" ) == "1";
            if ( !pCustomerExistChecking ) return true;

            bool pResult = false;
            string pOldKey = pOldCellFullKey;
            string pOldCellKey = pOldCellFullKey;
            // "A.3" splits into section key "A" and cell key "3". A key without a dot is used
            // whole for both, and with more than one dot, parts after the second are ignored.
            string[] pOldKeyList = pOldCellFullKey.Split( ".".ToArray() );
            string pMessage = "客戶 {0} 已轉枱或離場！";

            try
            {
                if ( pOldKeyList.Length >= 2 )
                {
                    pOldKey = pOldKeyList[ 0 ];
                    pOldCellKey = pOldKeyList[ 1 ];

                }

                // For seat-like sections, the customer must still hold an open time row
                // (ptime_endtime null) on exactly this floor, section and cell for the date, under
                // an open log; otherwise they have already moved or left.
                if ( pOldBox.Info.SectionType == FloorPlanSectionType.Table
                    || pOldBox.Info.SectionType == FloorPlanSectionType.List
                    || pOldBox.Info.SectionType == FloorPlanSectionType.Reserve
                    || pOldBox.Info.SectionType == FloorPlanSectionType.Rest )
                {
                    string _SelectCmd = String.Format( @"select PlayLogTime.* from PlayLogTime 
                                            left join PlayLog on PlayLogTime.ptime_plog_auto_id = PlayLog._auto_id
                                            where ptime_endtime is null
                                            and ptime_flr_auto_id = {0} 
                                            and ptime_fls_key = '{1}' 
                                            and ptime_key = '{2}'
                                            and plog_date = '{3}' and plog_closed = 0
                                            and plog_cus_auto_id = {4}
                                            ", pFloorPlanAutoID, pOldKey.Replace( "'", "''" ), pOldCellKey.Replace( "'", "''" ), pDate.ToString( "yyyy/MM/dd" ), pCustomerAutoID );
                    DataTable _ResultTable = Common.DBController.Fill( _SelectCmd );
                    if ( _ResultTable.Rows.Count > 0 )
                    {
                        pResult = true;
                    }
                }
                else if ( pOldBox.Info.SectionType == FloorPlanSectionType.Shortcut || pOldBox.Info.SectionType == FloorPlanSectionType.CustomerClosed )
                {
                    // For shortcut and closed-customer boxes, the question is whether the customer
                    // has no open log that day, and the warning text changes to say they have
                    // already settled.
                    pResult = CheckCustomerAvailableByDatabase( pDate, pCustomerAutoID );
                    pMessage = "客戶 {0} 已埋枱！";
                }
                else
                {
                    // Any other section type is accepted without a database check.
                    pResult = true;
                }


            }
            catch ( Exception )
            {
            }

            if ( !pResult )
            {
                // The customer name appears in square brackets, or nothing when it is empty. The
                // warning depends only on pResult.
                Common.ShowMessage( String.Format( pMessage, ( String.IsNullOrEmpty( pCustomerName ) ? "" : "[" + pCustomerName + "]" ) ), MessageType.Warning );
            }

            return pResult;
        }

        /// <summary>
        /// Reports a cell free when nothing occupies it. Without a canvas, it queries for any open
        /// time row on that section and cell for the date under an open log. With a canvas, it asks
        /// GetCustomerInfo on the canvas's in-memory lists instead.
        /// </summary>
        public static bool CheckCellAvailableByDatabase( DateTime pDate, long pFloorPlanAutoID, string pKey, string pCellFullKey, FlatCanvas pUseCanvas )
        {
            bool pResult = true;
            string pCellKey = pCellFullKey;
            string[] pKeyList = pCellFullKey.Split( ".".ToArray() );
            if ( pKeyList.Length >= 2 ) pCellKey = pKeyList[ 1 ];

            if ( pUseCanvas == null )
            {
                string _SelectCmd = String.Format( @"select PlayLogTime.* from PlayLogTime 
                                            left join PlayLog on PlayLogTime.ptime_plog_auto_id = PlayLog._auto_id
                                            where ptime_endtime is null
                                            and ptime_flr_auto_id = {0} 
                                            and ptime_fls_key = '{1}' 
                                            and ptime_key = '{2}'
                                            and plog_date = '{3}' and plog_closed = 0
                                            ", pFloorPlanAutoID, ( pKey ?? "" ).Replace( "'", "''" ), pCellKey.Replace( "'", "''" ), pDate.ToString( "yyyy/MM/dd" ) );
                DataTable _ResultTable = Common.DBController.Fill( _SelectCmd );
                if ( _ResultTable.Rows.Count > 0 )
                {
                    pResult = false;
                }
            }
            else
            {
                // This path passes pKey and the full key as given; the split cell key above is
                // only used by the query.
                pResult = ( pUseCanvas.GetCustomerInfo( pFloorPlanAutoID, pKey, pCellFullKey ) == null );
            }

            return pResult;
        }

        /// <summary>
        /// Resets the static cache marker to -1 and empties the cached table. Clear drops the rows
        /// but keeps the columns.
        /// </summary>
        public static void ClearCustomerInfo()
        {
            CustomerInfoDataTableAutoID = -1;
            if ( CustomerInfoDataTable != null )
            {
                CustomerInfoDataTable.Clear();
            }
        }

        public void ClearHighlight( bool pClearInSelect = false )
        {
            LastHighlightBox = null;
            LastHighlightKey = "";

            // Selection mode is left on unless pClearInSelect asks for it to end too.
            if ( pClearInSelect ) InSelection = false;
        }

        /// <summary>
        /// Returns the next log number for the date and floor: the highest plog_number plus one,
        /// with isnull turning an empty day into 0 so the first number is 1. A highest number of 7
        /// gives 8, which is then passed through Common.SkipNumber, and that result is returned.
        /// </summary>
        public int GetNextNumber( DateTime pDate, long pFloorAutoID )
        {
            int nextNumber = 1;

            string _SelectCmd = String.Format( @"select isnull(max(plog_number),0) as max_number from PlayLog where plog_date = '{0}' and plog_flr_auto_id = {1}", pDate.ToString( "yyyy/MM/dd" ), pFloorAutoID );
            DataTable _MaxNumberTable = Common.DBController.Fill( _SelectCmd );
            if ( _MaxNumberTable.Rows.Count > 0 )
            {
                nextNumber = Convert.ToInt32( _MaxNumberTable.Rows[ 0 ][ "max_number" ] ) + 1;
            }

            nextNumber = Common.SkipNumber( nextNumber );

            return nextNumber;
        }

        /// <summary>
        /// Counts customers whose LastKey equals pKey. Passing false skips LoadCustomerData and
        /// counts against the list as it already is.
        /// </summary>
        public int GetCustomerKeyCount( string pKey, bool pCustomerInfo = true )
        {
            if ( pCustomerInfo )
            {
                LoadCustomerData();
            }

            var _CustomerInfo = from _Item in _CustomerList where ( _Item.LastKey == pKey ) select _Item;

            return _CustomerInfo.Count();
        }

        /// <summary>
        /// Finds the customer on a cell in three steps, stopping at the first hit: an open log
        /// entry (EndTime null) whose full key matches, under a customer whose LastKey is pKey;
        /// then a favourite-list entry whose value is the full key; then a closed-list entry picked
        /// by position. null means no customer was found.
        /// </summary>
        public CustomerInfo GetCustomerInfo( long pFloorPlanAutoID, string pKey, string pCellFullKey )
        {
            CustomerInfo pResult = null;

            string pCellKey = pCellFullKey;
            string[] pKeyList = pCellFullKey.Split( ".".ToArray() );
            if ( pKeyList.Length >= 2 ) pCellKey = pKeyList[ 1 ];

            var matchList = from _Item in _CustomerList
                            from _SubItem in _Item.LogInfoList
                            where ( _Item.LastKey == pKey && _SubItem.EndTime == null && _SubItem.GetFullKey() == pCellFullKey )
                            select new
                            {
                                _Item

                            };


            if ( matchList.Count() > 0 )
            {
                pResult = matchList.First()._Item;
            }
            else
            {
                var matchList2 = from _Item in _CurrentCustomerFavouriteList
                                 where _Item.Value == pCellFullKey
                                 select _Item.Key;

                if ( matchList2.Count() > 0 )
                {
                    pResult = matchList2.First();
                }
                else
                {
                    // The closed-list fallback reads the text after the last dot as a 1-based
                    // position: for "X.3" it returns the third entry in the list's enumeration
                    // order. "X.0", a position past the end, or non-numeric text such as "X.abc"
                    // gives null.
                    if ( pCellFullKey.Contains( "." ) )
                    {
                        int _OrderNumber = 0;
                        int _Index = 1;

                        string _OrderNumberString = pCellFullKey.Substring( pCellFullKey.LastIndexOf( "." ) + 1 );
                        if ( int.TryParse( _OrderNumberString, out _OrderNumber ) )
                        {

                            foreach ( KeyValuePair<CustomerInfo, string> _Customer in _CustomerClosedList )
                            {
                                if ( _OrderNumber == _Index )
                                {
                                    pResult = _Customer.Key;
                                    break;
                                }
                                _Index++;
                            }
                        }
                    }
                }
            }

            return pResult;
        }

    }
}
