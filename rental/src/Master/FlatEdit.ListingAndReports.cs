/*
 * Holds FlatEdit's saving of rent-rule rows and the static button handlers behind the flat/car
 * listing dialog, the lease-expiry report dialog and their print actions. Each dialog pairs a
 * FlatCarSearchPanel with a grid: the panel's OnSearch calls the grid's ReloadData, and the grid
 * raises ReloadDataRequest, whose handler rebuilds the SQL from the panel's fields, fills a
 * DataTable, adds computed status columns and passes a filtered DataView to the grid. Grid columns
 * are declared between StartAddColumn and EndAddColumn, and form buttons are wired to handlers
 * that find the grid again through ButtonClickArgs.ContentControl. Expiry printing copies the
 * grid's current view row by row into the report's own dataset before previewing or printing it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using rental;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using rental.General;
using static rental.General.CaptionEdit;

namespace rental.Master
{
    public partial class FlatEdit : UserControl
    {
        /// <summary>
        /// Writes the rules grid (aRules) to FlatRules for the flat whose key is pAutoID. Rows
        /// removed in the grid are deleted by key first, then every remaining row is inserted or
        /// updated. When the grid has no table, nothing is written, deletions included.
        /// </summary>
        private void SaveRules(long pAutoID)
        {
            DataTable dt = aRules.GetDataSource().Table;

            if (dt != null)
            {
                // Each id in DeletedList becomes its own DELETE statement, run before the inserts
                // and updates.
                aRules.DeletedList.ForEach(_RulesAutoID =>
                {
                    Common.DBController.ExecuteQuery(String.Format(@"delete from FlatRules where _auto_id = {0}", _RulesAutoID));
                });

                // Parameters @1 to @10 line up with the columns in order; the insert has no @0
                // because the new key is not supplied here.
                const string cInsert = @"INSERT INTO [FlatRules]
                                       ([flr_flat_auto_id]
                                       ,[flr_acc_auto_id]
                                       ,[flr_index]
                                       ,[flr_name]
                                       ,[flr_displayname]
                                       ,[flr_amount]
                                       ,[flr_day]
                                       ,[flr_interval]
                                       ,[flr_repeat]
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
                                       ,@9
                                       ,@10)";
                // Same parameter order as the insert, plus @0 in the WHERE clause to pick the
                // existing row by key.
                const string cUpdate = @"UPDATE [FlatRules]
                                       SET [flr_flat_auto_id] = @1
                                          ,[flr_acc_auto_id] = @2
                                          ,[flr_index] = @3
                                          ,[flr_name] = @4
                                          ,[flr_displayname] = @5
                                          ,[flr_amount] = @6
                                          ,[flr_day] = @7
                                          ,[flr_interval] = @8
                                          ,[flr_repeat] = @9
                                          ,[flr_enabled] = @10
                                     WHERE _auto_id = @0";

                // Running row position, stored as flr_index, so the saved order follows the grid's
                // row order.
                int i = 0;

                foreach (DataRow dr in dt.Rows)
                {
                    String strCommandText = "";
                    // -1 is passed as the fallback for _auto_id, and the next lines treat -1 as a
                    // row that is not yet in the database.
                    long _FlatRules_auto_id = Convert.ToInt64(memdb.main.GetValue(dr, "_auto_id", -1));

                    if (_FlatRules_auto_id == -1)
                        strCommandText = cInsert;
                    else
                        strCommandText = cUpdate;

                    IxraFen.Database.CommandInfo cmd_header = new IxraFen.Database.CommandInfo(strCommandText, IxraFen.Database.CommandType.Text, true);
                    // @0 is added for both statements; the insert text never uses it.
                    cmd_header.AddParameter("@0", DbType.Int64, _FlatRules_auto_id);
                    cmd_header.AddParameter("@1", DbType.Int64, pAutoID);
                    cmd_header.AddParameter("@2", DbType.Int64, dr["flr_acc_auto_id"]);
                    // The post-increment numbers rows 0, 1, 2 and so on: with three rows the
                    // indexes are 0, 1 and 2 regardless of any earlier values.
                    cmd_header.AddParameter("@3", DbType.Int32, i++);
                    cmd_header.AddParameter("@4", DbType.String, dr["flr_name"]);
                    // flr_displayname is filled from flr_name, so both columns hold the same text
                    // after a save.
                    cmd_header.AddParameter("@5", DbType.String, dr["flr_name"]);
                    cmd_header.AddParameter("@6", DbType.Decimal, dr["flr_amount"]);
                    cmd_header.AddParameter("@7", DbType.Int32, dr["flr_day"]);
                    cmd_header.AddParameter("@8", DbType.Int32, dr["flr_interval"]);
                    cmd_header.AddParameter("@9", DbType.Int32, dr["flr_repeat"]);
                    cmd_header.AddParameter("@10", DbType.Int32, dr["flr_enabled"]);

                    bool r = rental.Common.DBController.Execute(cmd_header);
                }
            }
        }

        /// <summary>
        /// Opens a modal listing of Flat rows of type pType with search, add, edit, delete,
        /// stop-rent and, for flats only, print and mortgage buttons. The grid's reload handler
        /// closes over pType and both search panels, so the query is built again on every search,
        /// edit or reload.
        /// </summary>
        public static void OnShowListing(object sender, memdb.controls.ButtonClickArgs e, EventType pType)
        {
            // Both panels are built, but only the one matching pType is placed on the form and
            // read by the reload handler.
            FlatCarSearchPanel _Search = new FlatCarSearchPanel(EventType.Flat); //物業搜尋
            _Search.LoadOwner(pType);

            FlatCarSearchPanel _SearchCar = new FlatCarSearchPanel(); //車位搜尋
            _SearchCar.LoadOwner(pType);

            memdb.controls.grid _Grid = new memdb.controls.grid();

            string _JoinSql = "";
            string _SelectSql = "";

            // Maps each extra "ref_" column to its grid caption. The key prefix must match the
            // FlatRef column names selected in the reload handler for car listings.
            Dictionary<string, string> _SelectCols = new Dictionary<string, string>();
            // A deferred LINQ query over the list returned once here; every Count, ElementAt or
            // foreach filters that same list again, so the foreach below and the SQL loop in the
            // handler see the same items in the same order.
            var _SelectList = GetCarControlList(true).Where(_Item => _Item.Value.ShowInList).Select(_Item => _Item.Value);

            foreach (ControlInfo _Info in _SelectList)
            {
                string colname = string.Format("ref_{0}", _Info.Key);
                // Both the ASCII colon and the full-width colon are stripped from the caption,
                // e.g. "Colour:" or "Colour︰" both become "Colour".
                _SelectCols[colname] = _Info.Caption.Replace(":", "").Replace("︰", "");
            }

            _Search.OnSearch += (sender2, e2) =>
            {
                _Grid.ReloadData();
            };

            _SearchCar.OnSearch += (sender2, e2) =>
            {
                _Grid.ReloadData();
            };

            // Rebuilds the whole query on each reload. The join and extra select text are cleared
            // first so that columns from an earlier reload are not appended twice.
            _Grid.ReloadDataRequest += (sender2, e2) =>
            {
                _JoinSql = "";
                _SelectSql = "";

                string strWhereSql = "";
                List<string> lstWhereSql = new List<string>();
                // The type condition is always added, so the list is never empty and the query
                // always has a WHERE clause.
                lstWhereSql.Add(String.Format(" Flat.flat_type = {0}", (int)pType));

                if (pType == EventType.Flat) //如果是輸入物業資料
                {
                    // -1 means no building was chosen; any other value adds an exact match.
                    if (_Search.AreaAutoID != -1)
                        lstWhereSql.Add(String.Format(" Flat.flat_blg_auto_id = '{0}' ", _Search.AreaAutoID));

                    if (!String.IsNullOrEmpty(_Search.Floor))
                        lstWhereSql.Add(String.Format(" Flat.flat_floor = '{0}' ", Common.ReplaceSqlQuote(_Search.Floor)));

                    if (!String.IsNullOrEmpty(_Search.Block))
                        lstWhereSql.Add(String.Format(" Flat.flat_block = '{0}' ", Common.ReplaceSqlQuote(_Search.Block)));

                    if (!String.IsNullOrEmpty(_Search.Number))
                        lstWhereSql.Add(String.Format(" Flat.flat_number = '{0}' ", Common.ReplaceSqlQuote(_Search.Number)));

                    // Code and contract are prefix matches: "A1" matches "A1", "A12" and "A1-3".
                    if (!String.IsNullOrEmpty(_Search.Code))
                        lstWhereSql.Add(String.Format(" Flat.flat_code like '{0}%' ", Common.ReplaceSqlQuote(_Search.Code)));

                    if (!string.IsNullOrEmpty(_Search.Contract))
                        lstWhereSql.Add(String.Format(" Flat.flat_contract like '{0}%' ", Common.ReplaceSqlQuote(_Search.Contract)));

                    if (_Search.OwnerAutoID != -1)
                        lstWhereSql.Add(String.Format(" Flat.flat_own_auto_id = '{0}' ", _Search.OwnerAutoID));

                }
                else if (pType == EventType.Car)
                {
                    if (!String.IsNullOrEmpty(_SearchCar.Code))
                        lstWhereSql.Add(String.Format(" Flat.flat_code like '{0}%' ", Common.ReplaceSqlQuote(_SearchCar.Code)));

                    if (_SearchCar.OwnerAutoID != -1)
                        lstWhereSql.Add(String.Format(" Flat.flat_own_auto_id = '{0}' ", _SearchCar.OwnerAutoID));

                    // Car listings join FlatRef so the extra ref_ columns can be selected; flat
                    // listings neither join nor select them.
                    _JoinSql = " left join FlatRef on FlatRef.ref_flat_auto_id = Flat._auto_id ";

                    for (int i = 0; i < _SelectList.Count(); i++)
                    {
                        ControlInfo _Info = _SelectList.ElementAt(i);
                        string colname = string.Format("ref_{0}", _Info.Key);
                        // Appends ", ref_Key" for each listed control, so two controls give " ,
                        // ref_a , ref_b" after the fixed columns.
                        _SelectSql += " , " + colname;
                    }
                }

                if (lstWhereSql.Count > 0)
                {
                    strWhereSql = " where " + String.Join(" and ", lstWhereSql.ToArray());
                }

                // _SelectSql is placed right after the fixed columns and _JoinSql after the fixed
                // joins; both are empty for flats.
                DataTable _Table = Common.DBController.Fill(
                                                                @"select Flat.*, Building.blg_name, Listings.lst_name
                                                                , Customer.cus_name, Customer.cus_othername, Customer.cus_main_contact
                                                                , Customer.cus_tel, Customer.cus_email, Customer.cus_address, Customer.cus_remark, Customer.cus_fax
                                                                , Owner.own_name, Owner.own_contact, Owner.own_tel
                                                                " + _SelectSql + @"
                                                                from [Flat]
                                                                left join Customer on Flat.flat_cus_auto_id = Customer._auto_id
                                                                left join Building on Flat.flat_blg_auto_id = Building._auto_id
                                                                left join Listings on Flat.flat_lst_auto_id = Listings._auto_id
                                                                left join Owner on Flat.flat_own_auto_id = Owner._auto_id
                                                                " + _JoinSql + @"
                                                                " + strWhereSql + @"
                                                                order by flat_code"
                                                                );

                // The view is made before the computed columns are added; the columns still show
                // through it because a DataView reads from its table.
                DataView _View = new DataView(_Table);

                // Expression columns must be added in this order: status refers to stop_rent, and
                // status_start and status_end refer to status, and an expression naming a column
                // that does not yet exist is rejected.
                _Table.Columns.Add("stop_rent", typeof(bool));
                // A row counts as stopped whenever flat_enabled is anything but 1.
                _Table.Columns["stop_rent"].Expression = "flat_enabled<>1";

                _Table.Columns.Add("status_car", typeof(string));
                _Table.Columns["status_car"].Expression = "iif(stop_rent,'停租','已租')";

                if (pType == EventType.Flat)
                {
                    _Table.Columns.Add("status", typeof(string));
                    // For flats the status also depends on the contract number: stopped first,
                    // otherwise '已租' when flat_contract is non-empty, else '未租'.
                    _Table.Columns["status"].Expression = "iif(stop_rent,'停租', iif(flat_contract<>'','已租','未租') )";
                }
                else
                {
                    _Table.Columns.Add("status", typeof(string));
                    // Car rows have no vacant state; they are either '停租' or '已租'.
                    _Table.Columns["status"].Expression = "iif(stop_rent,'停租','已租')";
                }

                _Table.Columns.Add("status_start", typeof(System.DateTime));
                // Start and end dates are only shown while the status is '已租'; other rows get null
                // so the grid cells stay blank.
                _Table.Columns["status_start"].Expression = "iif(status='已租',flat_startdate,null)";

                _Table.Columns.Add("status_end", typeof(System.DateTime));
                _Table.Columns["status_end"].Expression = "iif(status='已租',flat_enddate,null)";

                if (pType == EventType.Flat)
                {
                    // An empty status or "所有" leaves the view unfiltered; any other value keeps
                    // only rows whose computed status equals it.
                    if (string.IsNullOrEmpty(_Search.Status) || _Search.Status == "所有")
                    {

                    }
                    else
                    {
                        _View.RowFilter = string.Format("status = '{0}'", _Search.Status);
                    }
                }

                _Grid.SetDataTable(_View);

            };

            // Loads the data once before the columns are declared.
            _Grid.ReloadData();

            _Grid.StartAddColumn();

            if (pType == EventType.Flat)
            {
                // Flat layout: fixed columns, ending with the computed status and the two lease
                // dates shown in Common.DateFormat.
                _Grid.AddColumn("物業號", "flat_code", 100, null, DataGridViewContentAlignment.MiddleLeft, "");
                _Grid.AddColumn("租約號碼", "flat_contract", 100, null, DataGridViewContentAlignment.MiddleLeft, "");
                _Grid.AddColumn("大廈名稱", "blg_name", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
                _Grid.AddColumn("幢", "flat_number", 65, null, DataGridViewContentAlignment.MiddleLeft, "");
                _Grid.AddColumn("樓", "flat_floor", 65, null, DataGridViewContentAlignment.MiddleLeft, "");
                _Grid.AddColumn("物業", "flat_block", 65, null, DataGridViewContentAlignment.MiddleLeft, "");
                _Grid.AddColumn("名稱(中文)", "cus_name", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
                _Grid.AddColumn("名稱(英文)", "cus_othername", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
                _Grid.AddColumn("業主", "own_name", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
                _Grid.AddColumn("狀態", "status", 80, typeof(string), DataGridViewContentAlignment.MiddleCenter, "");
                _Grid.AddColumn("租約開始", "status_start", 100, typeof(string), DataGridViewContentAlignment.MiddleCenter, Common.DateFormat);
                _Grid.AddColumn("租約結束", "status_end", 100, typeof(string), DataGridViewContentAlignment.MiddleCenter, Common.DateFormat);
            }
            else if (pType == EventType.Car)
            {
                _Grid.AddColumn("車牌", "flat_code", 100, null, DataGridViewContentAlignment.MiddleLeft, "");
                _Grid.AddColumn("車主", "own_name", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
                _Grid.AddColumn("聯絡人", "own_contact", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
                _Grid.AddColumn("電話", "own_tel", 120, null, DataGridViewContentAlignment.MiddleLeft, "");

                // Car layout inserts one 150-wide column per extra ref_ field, in _SelectCols
                // order, between the owner columns and the status.
                foreach (KeyValuePair<string, string> item in _SelectCols)
                {
                    _Grid.AddColumn(item.Value, item.Key, 150, null, DataGridViewContentAlignment.MiddleLeft, "");
                }

                _Grid.AddColumn("狀態", "status_car", 80, typeof(string), DataGridViewContentAlignment.MiddleCenter, "");

            }

            _Grid.EndAddColumn();

            // Opens the edit form for the clicked row and reloads the grid only when ShowEditForm
            // reports a change.
            _Grid.DataRowClicked += (sender2, e2) =>
            {//雙擊 Grid
                if (_Grid.GetDataRow() != null)
                {
                    if (ShowEditForm(_Grid.GetDataRow(), pType))
                    {//如果瀏覽資料有更改才 Refresh
                        _Grid.ReloadData();
                    }
                }
            };

            using (memdb.controls.editform _ListForm = new memdb.controls.editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 1000;
                _ListForm.Height = 600;

                // The dialog title is taken from the caption of the button that opened it, so
                // sender must be a memdb button.
                _ListForm.Text = ((memdb.controls.button)sender).Caption;

                // Prefix for permission keys: "flat" or "car", giving e.g. "flat-add" or
                // "car-stop" below. Any other type leaves it empty, so the keys start with "-".
                string _Key = "";
                if (pType == EventType.Flat) _Key = "flat";
                else if (pType == EventType.Car) _Key = "car";

                _ListForm.AddButton("加入", "add", Keys.F2, true, (sender2, e2) =>
                {
                    OnAdd(sender2, e2, pType);
                },null, Common.CheckUserKey(_Key + "-add"));

                _ListForm.AddButton("更改", "edit", Keys.F3, true, (sender2, e2) =>
                {
                    OnEdit(sender2, e2, pType);
                },null, Common.CheckUserKey(_Key + "-edit"));

                // Add, edit and delete are enabled per user through Common.CheckUserKey with the
                // matching key.
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, OnDelete,null, Common.CheckUserKey(_Key + "-delete"));

                if (pType == EventType.Flat)
                {
                    // Receipt, debit note and mortgage buttons exist only for flats.
                    _ListForm.AddButton("列印收據", "print", Keys.F5, true, OnPrintReceipt, null, Common.CheckUserKey(_Key + "-print-re"));
                    _ListForm.AddButton("列印 Debit Note", "print", Keys.None, true, OnPrintDebitNote, null, Common.CheckUserKey(_Key + "-print-dn"));
                    _ListForm.AddButton("按揭資料", "edit", Keys.F6, true, OnMortgage, null, Common.CheckUserKey(_Key + "-mortgage"));
                }

                _ListForm.AddButton("停租", "lock", Keys.None, true, OnStopRent, null, Common.CheckUserKey(_Key + "-stop"));
                // The close button gets no permission key.
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, (sender2, e2) =>
                    {
                        _ListForm.Close();
                    }
                    );

                // Called after all buttons are added, before the content and search panel are
                // attached.
                _ListForm.RefreshButton();

                _ListForm.AddContent(_Grid,false);
                // Only the panel for pType is shown, matching the one the reload handler reads.
                if (pType == EventType.Flat) _ListForm.AddSearch(_Search);
                else if (pType == EventType.Car) _ListForm.AddSearch(_SearchCar);

                _ListForm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens a modal report of leased flats whose end date falls within a chosen span after the
        /// search date. Days and months to expiry are worked out in SQL, and the DataView filter
        /// picks rows by them.
        /// </summary>
        public static void OnShowExpiryReport(object sender, memdb.controls.ButtonClickArgs e)
        {
            FlatCarSearchPanel _Search = new FlatCarSearchPanel(EventType.Flat); //物業搜尋

            _Search.HideBottomPanel();
            _Search.ShowDatePanel();
            // The expiry form uses the date and owner panels instead of the bottom panel of the
            // normal flat search.
            _Search.ShowOwnerPanel();

            // The reference date starts as today's date, as given by the database controller's
            // system time without its time part.
            _Search.Date = Common.DBController.GetSystemDateTime().Date;

            memdb.controls.grid _Grid = new memdb.controls.grid();

            _Search.OnSearch += (sender2, e2) =>
            {
                _Grid.ReloadData();
            };

            _Grid.ReloadDataRequest += (sender2, e2) =>
            {
                string strSql = "";

                // Same filters as the flat listing, but with no type condition, so the WHERE
                // clause is dropped when no field is set.
                List<string> lstSql = new List<string>();

                if (_Search.AreaAutoID != -1)
                    lstSql.Add(String.Format(" Flat.flat_blg_auto_id = '{0}' ", _Search.AreaAutoID));

                if (!String.IsNullOrEmpty(_Search.Floor))
                    lstSql.Add(String.Format(" Flat.flat_floor = '{0}' ", Common.ReplaceSqlQuote(_Search.Floor)));

                if (!String.IsNullOrEmpty(_Search.Block))
                    lstSql.Add(String.Format(" Flat.flat_block = '{0}' ", Common.ReplaceSqlQuote(_Search.Block)));

                if (!String.IsNullOrEmpty(_Search.Number))
                    lstSql.Add(String.Format(" Flat.flat_number = '{0}' ", Common.ReplaceSqlQuote(_Search.Number)));

                if (!String.IsNullOrEmpty(_Search.Code))
                    lstSql.Add(String.Format(" Flat.flat_code like '{0}%' ", Common.ReplaceSqlQuote(_Search.Code)));

                if (!string.IsNullOrEmpty(_Search.Contract))
                    lstSql.Add(String.Format(" Flat.flat_contract like '{0}%' ", Common.ReplaceSqlQuote(_Search.Contract)));

                // Unlike the listing, the owner id is passed through ReplaceSqlQuote and is not
                // wrapped in quotes.
                if (_Search.OwnerAutoID != -1)
                    lstSql.Add(String.Format(" Flat.flat_own_auto_id = {0} ", Common.ReplaceSqlQuote(_Search.OwnerAutoID)));

                if (lstSql.Count > 0)
                {
                    strSql = " where " + String.Join(" and ", lstSql.ToArray());
                }

                // DATEDIFF counts day and month boundaries from the search date to flat_enddate;
                // {0} fills both places with the date as yyyy/MM/dd. With a search date of
                // 2020/01/10 and an end date of 2020/03/05, days_diff is 55 and months_diff is 2.
                DataTable _Table = Common.DBController.Fill(
                                                                String.Format(@"select Flat.*, Building.blg_name, Listings.lst_name
                                                                , Customer.cus_name, Customer.cus_othername, Customer.cus_main_contact
                                                                , Customer.cus_tel, Customer.cus_email, Customer.cus_address, Customer.cus_remark
                                                                , DATEDIFF(day, '{0}', Flat.flat_enddate) as days_diff
                                                                , DATEDIFF(month, '{0}', Flat.flat_enddate) as months_diff
                                                                , Owner.own_name
                                                                from [Flat]
                                                                left join Customer on Flat.flat_cus_auto_id = Customer._auto_id
                                                                left join Building on Flat.flat_blg_auto_id = Building._auto_id
                                                                left join Listings on Flat.flat_lst_auto_id = Listings._auto_id
                                                                left join Owner on Flat.flat_own_auto_id = Owner._auto_id
                                                                " + strSql + @"
                                                                order by flat_code",
                                                                _Search.Date.ToString("yyyy/MM/dd"))
                                                                );

                // Same stop_rent, status, status_start and status_end chain as the listing, in the
                // same dependent order.
                _Table.Columns.Add("stop_rent", typeof(bool));
                _Table.Columns["stop_rent"].Expression = "flat_enabled<>1";

                _Table.Columns.Add("status", typeof(string));
                _Table.Columns["status"].Expression = "iif(stop_rent,'停租', iif(flat_contract<>'','已租','未租') )";

                _Table.Columns.Add("status_start", typeof(System.DateTime));
                _Table.Columns["status_start"].Expression = "iif(status='已租',flat_startdate,null)";

                _Table.Columns.Add("status_end", typeof(System.DateTime));
                _Table.Columns["status_end"].Expression = "iif(status='已租',flat_enddate,null)";

                string dateFilter = "";
                // A positive Days limits by days; zero or negative Days is read as a month count,
                // its sign flipped. Days = 30 keeps leases ending within 30 days; Days = -2 keeps
                // those with months_diff up to 2; Days = 0 keeps those ending in the search date's
                // own month.
                if (_Search.Days > 0)
                {
                    dateFilter = String.Format(" and days_diff <= {0}", _Search.Days);
                }
                else
                {
                    dateFilter = String.Format(" and months_diff <= {0}", _Search.Days * -1);


                }

                var _View = new DataView(_Table);

                // Only leased rows that have not ended before the search date (days_diff 0 or
                // more) pass, together with the day or month limit.
                _View.RowFilter = String.Format("status = '已租' and days_diff >= 0 {0}", dateFilter);

                // Nearest expiry comes first; printing copies rows in this order.
                _View.Sort = "days_diff";

                _Grid.SetDataTable(_View);
            };

            _Grid.ReloadData();

            _Grid.StartAddColumn();
            _Grid.AddColumn("物業號", "flat_code", 100, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("租約號碼", "flat_contract", 100, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("大廈名稱", "blg_name", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("幢", "flat_number", 65, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("樓", "flat_floor", 65, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("物業", "flat_block", 65, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("業主", "own_name", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("租約開始", "status_start", 100, typeof(string), DataGridViewContentAlignment.MiddleCenter, Common.DateFormat);
            _Grid.AddColumn("租約結束", "status_end", 100, typeof(string), DataGridViewContentAlignment.MiddleCenter, Common.DateFormat);
            // Whole days to expiry, formatted with no decimals.
            _Grid.AddColumn("日到期", "days_diff", 65, typeof(int), DataGridViewContentAlignment.MiddleCenter, "f0");
            _Grid.EndAddColumn();

            using (memdb.controls.editform _ListForm = new memdb.controls.editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 1000;
                _ListForm.Height = 600;

                _ListForm.Text = ((memdb.controls.button)sender).Caption;                

                _ListForm.AddLabel(_ListForm.Text, false);

                // Preview and print share one handler, which tells them apart by the caption "預覽",
                // so that caption must stay as it is.
                _ListForm.AddButton("預覽", "print", Keys.F2, true, OnPrintExpiry, null);
                _ListForm.AddButton("列印", "print", Keys.F3, true, OnPrintExpiry, null);
                // The design button appears only when Common.IsDesigner() is true.
                if (Common.IsDesigner())
                    _ListForm.AddButton("設計", "design", Keys.None, true, OnDesign, null);
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, (sender2, e2) =>
                {
                    _ListForm.Close();
                }
                    );

                _ListForm.RefreshButton();

                _ListForm.AddContent(_Grid,false);
                _ListForm.AddSearch(_Search);

                _ListForm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens an empty expiry report in the designer, titled and named after the calling form's
        /// text.
        /// </summary>
        public static void OnDesign(object sender, memdb.controls.ButtonClickArgs e)
        {

            rental.Report.FlatExpiryReport aReport = new rental.Report.FlatExpiryReport();

            aReport.Title = e.MainForm.Text;
            aReport.Name = e.MainForm.Text;
            rental.Report.ReportViewer.DesignReport(aReport);
        }

        /// <summary>
        /// Prints a debit note for the selected flat. Nothing happens without a grid or a selected
        /// row, or when the user cancels either the confirmation or the date range dialog.
        /// </summary>
        public static void OnPrintDebitNote(object sender, memdb.controls.ButtonClickArgs e)
        {

            memdb.controls.grid _Grid = e.ContentControl as memdb.controls.grid;
            if (_Grid != null)
            {
                DataRow dr = _Grid.GetDataRow();

                if (dr != null)
                {
                    // The row key is read before any dialog is shown, and the print is made for
                    // that key with the chosen start and end dates.
                    long _AutoID = Convert.ToInt64(dr["_auto_id"]);

                    if (Common.ShowMessage("是否列印 Debit Note？", IxraFen.General.Message.MessageType.OKCancel) == System.Windows.Forms.DialogResult.OK)
                    {
                        using (DateRangeForm f = new DateRangeForm())
                        {
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                rental.Report.DebitNote.PrintReportByFlat(_AutoID, f.StartDate, f.EndDate, "Debit Note", "", null, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the debit note, printing a receipt with the title "收據" instead.
        /// </summary>
        public static void OnPrintReceipt(object sender, memdb.controls.ButtonClickArgs e)
        {

            memdb.controls.grid _Grid = e.ContentControl as memdb.controls.grid;
            if (_Grid != null)
            {
                DataRow dr = _Grid.GetDataRow();

                if (dr != null)
                {
                    long _AutoID = Convert.ToInt64(dr["_auto_id"]);

                    if (Common.ShowMessage("是否列印收據？", IxraFen.General.Message.MessageType.OKCancel) == System.Windows.Forms.DialogResult.OK)
                    {
                        using (DateRangeForm f = new DateRangeForm())
                        {
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                rental.Report.Receipt.PrintReportByFlat(_AutoID, f.StartDate, f.EndDate, "收據", "", null, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints or previews exactly what the grid currently shows: its filtered, sorted DataView,
        /// titled with the main form's text.
        /// </summary>
        public static void OnPrintExpiry(object sender, memdb.controls.ButtonClickArgs e)
        {

            memdb.controls.grid _Grid = e.ContentControl as memdb.controls.grid;
            if (_Grid != null)
            {
                DataView _View = _Grid.GetDataView();

                if (_View != null)
                {
                    PrintExpiryReport(e.MainForm.Text,_View, e.ClickButton.Caption == "預覽");
                }
            }
        }

        /// <summary>
        /// Fills a freshly opened expiry report from pDataView and either previews it in a modal
        /// viewer or sends it to print. Any error text from OpenReport is handed on to the viewer.
        /// </summary>
        private static void PrintExpiryReport(string pTitle, DataView pDataView, bool pPreview)
        {
            string strErrormsg = "";
            rental.Report.FlatExpiryReport _RefReport = rental.Report.ReportViewer.OpenReport(new rental.Report.FlatExpiryReport(), ref strErrormsg) as rental.Report.FlatExpiryReport;

            // The printer comes from the "reportprinter" value under "Printer" in the registry,
            // with an empty string as the default.
            _RefReport.PrinterName = Common.GetRegisterValue("Printer", "reportprinter", "");

            _RefReport.Title = pTitle;
            _RefReport.Name = pTitle;

            // The report is bound to its own dataset's first table, which the loop fills below.
            _RefReport.DataSource = _RefReport.aMainDataSet;
            _RefReport.DataMember = _RefReport.aMainDataSet.Tables[0].TableName;

            DataTable _MainDataTable = _RefReport.aMainDataSet.Tables[0];

            // Copies one report row per visible row, in view order. The report column names differ
            // from the view's: status_start goes to start_date, status_end to end_date and
            // days_diff to days.
            foreach (DataRowView _View in pDataView)
            {
                DataRow dr = _MainDataTable.NewRow();
                dr["blg_name"] = _View["blg_name"];
                dr["flat_code"] = _View["flat_code"];
                dr["flat_contract"] = _View["flat_contract"];
                dr["flat_number"] = _View["flat_number"];
                dr["flat_floor"] = _View["flat_floor"];
                dr["flat_block"] = _View["flat_block"];
                dr["start_date"] = _View["status_start"];
                dr["end_date"] = _View["status_end"];
                dr["days"] = _View["days_diff"];
                dr["own_name"] = _View["own_name"];
                _MainDataTable.Rows.Add(dr);
            }

            // Preview shows the report in a ReportViewer dialog; otherwise it is printed through
            // PlayReceipt.PrintReport.
            if (pPreview)
            {
                using (rental.Report.ReportViewer viewer = new rental.Report.ReportViewer())
                {
                    viewer.Text = pTitle;

                    viewer.ShowReport(_RefReport, strErrormsg);
                    viewer.ShowDialog();
                }
            }
            else
            {
                rental.Report.PlayReceipt.PrintReport(_RefReport, true);
            }
        }

        /// <summary>
        /// Shows the import dialog and then reloads the calling grid whatever the dialog returned,
        /// so the list reflects any rows written while it was open.
        /// </summary>
        public static void OnImport(object sender, memdb.controls.ButtonClickArgs e)
        {
            using (ImportForm f = new ImportForm())
            {
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                }

                memdb.controls.grid _Grid = e.ContentControl as memdb.controls.grid;
                if (_Grid != null)
                {
                    _Grid.ReloadData();
                }
            }
        }

        /// <summary>
        /// Same pattern for the auto-generate import dialog: the grid is reloaded after the dialog
        /// closes, whatever its result.
        /// </summary>
        public static void OnImportAutoGen(object sender, memdb.controls.ButtonClickArgs e)
        {
            using (ImportAutoGenForm f = new ImportAutoGenForm())
            {
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                }

                memdb.controls.grid _Grid = e.ContentControl as memdb.controls.grid;
                if (_Grid != null)
                {
                    _Grid.ReloadData();
                }
            }
        }

    }
}
