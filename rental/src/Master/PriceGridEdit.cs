using memdb;
using memdb.controls;
using IxraFen.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Message = IxraFen.General.Message;

namespace rental.Master
{
    /// <summary>
    /// 牌種 (price grid) editor. A grid carries the per-minute prices that the floor plan's fee
    /// rule reads (prg_minuteprice, and prg_minuteprice2 once the "minutenocount" minutes are
    /// passed), the key shown beside a table's caption, and the time steps (PlayPriceGridDetail)
    /// that FlatCanvas.ShowPriceGridList lists.
    /// </summary>
    public partial class PriceGridEdit : UserControl
    {
        /// <summary>
        /// Null means a new grid, and SaveData then inserts instead of updating.
        /// </summary>
        public DataRow CurrentDataRow = null;

        /// <summary>
        /// The time steps of the loaded grid; SaveData writes them back in place of the stored
        /// ones.
        /// </summary>
        private DataTable _Details = null;

        public PriceGridEdit()
        {
            InitializeComponent();

            // Only aTime and aPrice are shown, each bound through its DataPropertyName.
            aDetails.AutoGenerateColumns = false;
            aTime.DataPropertyName = "prd_time";
            aPrice.DataPropertyName = "prd_price";
            // This header replaces the designer's "價錢" at runtime.
            aPrice.HeaderText = Common.GetTableFeeCaption(PlayTranType.Item);
        }

        public void LoadData(DataRow pDataRow)
        {
            CurrentDataRow = pDataRow;

            if (pDataRow != null)
            {
                aName.Text = pDataRow["prg_name"].ToString();
                aKey.Text = pDataRow["prg_key"].ToString();
                // A null column loads as 0. The index shows with no decimals and the prices with
                // two.
                aIndex.SetValue(main.GetValue(pDataRow, "prg_index", 0).ToString(), "f0");
                aMinutePrice.SetValue(main.GetValue(pDataRow, "prg_minuteprice", 0).ToString(), "f2");
                aMinutePrice2.SetValue(main.GetValue(pDataRow, "prg_minuteprice2", 0).ToString(), "f2");
                // Colours are stored as ARGB ints; a null column loads as Color.Empty.
                aForeColor.Color = pDataRow.IsNull("prg_forecolor") ? Color.Empty : Color.FromArgb(Convert.ToInt32(pDataRow["prg_forecolor"]));
                aBackColor.Color = pDataRow.IsNull("prg_backcolor") ? Color.Empty : Color.FromArgb(Convert.ToInt32(pDataRow["prg_backcolor"]));

                LoadDetails(Convert.ToInt64(pDataRow["_auto_id"]));
            }
            else
            {
                ClearData();
            }
        }

        public void ClearData()
        {
            CurrentDataRow = null;

            aName.Text = "";
            aKey.Text = "";
            aIndex.Text = "0";
            aMinutePrice.Text = "0";
            aMinutePrice2.Text = "0";
            aForeColor.Color = Color.Empty;
            aBackColor.Color = Color.Empty;

            // This asks for the steps of id -1, the value SaveData treats as a new grid. The grid
            // gets the step columns to fill in, with no rows.
            LoadDetails(-1);
        }

        private void LoadDetails(long pPriceGridAutoID)
        {
            // _auto_id breaks ties, so steps with the same time keep a stable order.
            CommandInfo _CI = new CommandInfo("select * from PlayPriceGridDetail where prd_prg_auto_id = @0 order by prd_time, _auto_id", IxraFen.Database.CommandType.DataTable);
            _CI.AddParameter("@0", DbType.Int64, pPriceGridAutoID);
            Common.DBController.Execute(_CI);
            _Details = _CI.ResultDataTable;
            // The view writes edits and deletes straight into _Details, which SaveData reads.
            aDetails.DataSource = new DataView(_Details);
        }

        public bool IsValid()
        {
            bool _Result = true;

            // This commits the cell still being typed in, so SaveData sees its value.
            aDetails.EndEdit();
            if (string.IsNullOrEmpty(aName.Text.Trim()))
            {
                Common.ShowMessage("請輸入名稱！", Message.MessageType.Warning);
                _Result = false;
            }

            return _Result;
        }

        public bool SaveData(ref long pNewAutoID)
        {
            // -1 marks a new grid.
            long _AutoID = -1;
            string _Sql = "";

            if (CurrentDataRow != null)
                _AutoID = Convert.ToInt64(CurrentDataRow["_auto_id"]);

            if (_AutoID == -1)
            {
                // New grids start enabled; only the F5 toggle in the listing changes prg_enabled.
                _Sql = @"INSERT INTO [PlayPriceGrid]
                               ([prg_name]
                               ,[prg_key]
                               ,[prg_index]
                               ,[prg_minuteprice]
                               ,[prg_minuteprice2]
                               ,[prg_forecolor]
                               ,[prg_backcolor]
                               ,[prg_enabled])
                         VALUES
                               (@1
                               ,@2
                               ,@3
                               ,@4
                               ,@5
                               ,@6
                               ,@7
                               ,1)";
            }
            else
            {
                _Sql = @"UPDATE [PlayPriceGrid]
                            SET [prg_name] = @1
                                ,[prg_key] = @2
                                ,[prg_index] = @3
                                ,[prg_minuteprice] = @4
                                ,[prg_minuteprice2] = @5
                                ,[prg_forecolor] = @6
                                ,[prg_backcolor] = @7
                            WHERE _auto_id = @0";
            }

            // The third argument is true only for the insert, the one case whose ResultAutoID is
            // read below.
            CommandInfo _CommandInfo = new CommandInfo(_Sql, IxraFen.Database.CommandType.Text, (_AutoID == -1));
            // @0 is added for the insert too, where the statement does not use it.
            _CommandInfo.AddParameter("@0", DbType.Int64, _AutoID);
            _CommandInfo.AddParameter("@1", DbType.String, aName.Text.Trim());
            _CommandInfo.AddParameter("@2", DbType.String, aKey.Text.Trim());
            _CommandInfo.AddParameter("@3", DbType.Int32, Convert.ToInt32(aIndex.GetValue()));
            _CommandInfo.AddParameter("@4", DbType.Decimal, aMinutePrice.GetValue());
            _CommandInfo.AddParameter("@5", DbType.Decimal, aMinutePrice2.GetValue());
            // An empty colour is stored as NULL, matching how LoadData turns NULL into
            // Color.Empty.
            if (aForeColor.Color == Color.Empty)
                _CommandInfo.AddParameter("@6", DbType.Int32, DBNull.Value);
            else
                _CommandInfo.AddParameter("@6", DbType.Int32, aForeColor.Color.ToArgb());
            if (aBackColor.Color == Color.Empty)
                _CommandInfo.AddParameter("@7", DbType.Int32, DBNull.Value);
            else
                _CommandInfo.AddParameter("@7", DbType.Int32, aBackColor.Color.ToArgb());

            // The grid row is written first and on its own, because the steps need its id. A
            // failed step batch leaves the grid row as written.
            bool _Result = Common.DBController.Execute(_CommandInfo);
            if (!_Result)
                return false;

            if (_AutoID == -1)
                _AutoID = _CommandInfo.ResultAutoID;

            // The steps are replaced as a whole: the stored ones are deleted and the grid's rows
            // inserted again. Rows without a time are left out.
            List<CommandInfo> _CommandList = new List<CommandInfo>();
            // The delete is first in the list, so the inserts that follow replace the old steps.
            CommandInfo _Delete = new CommandInfo("delete from [PlayPriceGridDetail] where prd_prg_auto_id = @0", IxraFen.Database.CommandType.Text, false);
            _Delete.AddParameter("@0", DbType.Int64, _AutoID);
            _CommandList.Add(_Delete);
            foreach (DataRow _Row in _Details.Rows)
            {
                // RowState has to be tested first, because reading a field of a Deleted row
                // throws.
                if (_Row.RowState == DataRowState.Deleted || _Row.IsNull("prd_time"))
                    continue;

                CommandInfo _Insert = new CommandInfo("insert into [PlayPriceGridDetail] (prd_prg_auto_id, prd_time, prd_price) values (@0, @1, @2)", IxraFen.Database.CommandType.Text, false);
                _Insert.AddParameter("@0", DbType.Int64, _AutoID);
                _Insert.AddParameter("@1", DbType.Decimal, Convert.ToDecimal(_Row["prd_time"]));
                // A blank price is saved as 0. For example, time 1.5 with no price inserts (id,
                // 1.5, 0).
                _Insert.AddParameter("@2", DbType.Decimal, Convert.ToDecimal(main.GetValue(_Row, "prd_price", 0)));
                _CommandList.Add(_Insert);
            }
            _Result = Common.DBController.Execute(_CommandList);

            if (_Result)
                pNewAutoID = _AutoID;

            return _Result;
        }

        #region Edit Form
        public static void OnShowListing(object sender, ButtonClickArgs e)
        {
            grid _Grid = new grid();
            _Grid.ReloadDataRequest += (object sender2, EventArgs e2) =>
            {
                // The listing reads every grid, disabled ones included, so that F5 can enable them
                // again.
                DataTable _Table = Common.DBController.Fill("select * from PlayPriceGrid order by prg_index, prg_name");
                _Table.Columns.Add("status", typeof(string));
                // Any prg_enabled value other than 1 shows as disabled, as the floor plan reads
                // only prg_enabled=1 grids.
                _Table.Columns["status"].Expression = "iif(prg_enabled=1,'可用','停用')";
                _Grid.SetDataTable(new DataView(_Table));
            };
            _Grid.ReloadData();
            _Grid.StartAddColumn();
            _Grid.AddColumn("排序", "prg_index", 60, typeof(int), DataGridViewContentAlignment.MiddleRight, "f0");
            _Grid.AddColumn("代號", "prg_key", 80, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("名稱", "prg_name", 200, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("每分鐘", "prg_minuteprice", 100, typeof(decimal), DataGridViewContentAlignment.MiddleRight, "n2");
            _Grid.AddColumn("超時每分鐘", "prg_minuteprice2", 120, typeof(decimal), DataGridViewContentAlignment.MiddleRight, "n2");
            _Grid.AddColumn("狀態", "status", 60, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.EndAddColumn();

            _Grid.DataRowClicked += (object sender2, EventArgs e2) =>
            {
                if (_Grid.GetDataRow() != null)
                {
                    // Clicking a row opens the editor, and the list reloads only after a save.
                    if (ShowEditForm(_Grid.GetDataRow()))
                    {
                        _Grid.ReloadData();
                    }
                }
            };

            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;

                _ListForm.Width = 960;
                _ListForm.Height = 600;
                // The sender must be a button; any other sender makes this cast throw.
                _ListForm.Text = ((button)sender).Caption;
                _ListForm.AddButton("加入", "add", Keys.F2, true, OnAdd, null, true);
                _ListForm.AddButton("更改", "edit", Keys.F3, true, OnEdit, null, true);
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, OnDelete, null, true);
                _ListForm.AddButton("停用/可用", "edit", Keys.F5, true, (object sender2, ButtonClickArgs e2) =>
                {
                    if (_Grid.GetDataRow() != null)
                    {
                        long _AutoID = Convert.ToInt64(_Grid.GetDataRow()["_auto_id"]);
                        // Only 1 turns into 0. Anything else, including NULL or 2, turns into 1.
                        int _Enabled = Convert.ToInt32(main.GetValue(_Grid.GetDataRow(), "prg_enabled", 0)) == 1 ? 0 : 1;
                        if (Common.DBController.ExecuteQuery("update PlayPriceGrid set prg_enabled = @1 where _auto_id = @0", Common.DBController.GetParameter("@0", DbType.Int64, _AutoID), Common.DBController.GetParameter("@1", DbType.Int32, _Enabled)))
                        {
                            Common.ShowMessage("狀態已經更改。");
                            _Grid.ReloadData();
                        }
                    }
                }, null, true);
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true);
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, (object sender2, ButtonClickArgs e2) =>
                { _ListForm.Close(); }, null, true);
                _ListForm.RefreshButton();
                _ListForm.AddContent(_Grid);
                _ListForm.ShowDialog();
            }
        }

        public static void OnEdit(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                DataRow _DataRow = _Grid.GetDataRow();

                if (_DataRow != null)
                {
                    if (ShowEditForm(_DataRow))
                        _Grid.ReloadData();
                }
            }
        }

        public static void OnAdd(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                if (ShowEditForm(null))
                    _Grid.ReloadData();
            }
        }

        /// <summary>
        /// A grid still set on a table (PlayPrice) or used by a play log (PlayLogTime) is kept;
        /// its steps go with it.
        /// </summary>
        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                DataRow _DataRow = _Grid.GetDataRow();

                if (_DataRow != null)
                {
                    long _AutoID = Convert.ToInt64(_DataRow["_auto_id"]);
                    // Each count statement gets the id through {0}.
                    if (Common.DeleteRecord("PlayPriceGrid", _AutoID,
                        "select count(*) from PlayPrice where plp_prg_auto_id = {0}",
                        "select count(*) from PlayLogTime where ptime_prg_auto_id = {0}"))
                    {
                        // The steps are removed only after the grid row was actually deleted, so a
                        // grid that is kept keeps its steps.
                        Common.DBController.ExecuteQuery("delete from [PlayPriceGridDetail] where prd_prg_auto_id = @0", Common.DBController.GetParameter("@0", DbType.Int64, _AutoID));
                        _Grid.ReloadData();
                    }
                }
            }
        }

        public static bool ShowEditForm(DataRow pDataRow)
        {
            bool _Result = false;
            PriceGridEdit _Content = new PriceGridEdit();
            _Content.LoadData(pDataRow);

            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Bottom;
                _ListForm.Text = "牌種";
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true);
                // OnSaveData closes the window with OK only after the input is valid and saved.
                _ListForm.AddButton("儲存", "save", Keys.F4, false, OnSaveData, null, true);
                _ListForm.AddButton("關閉", "cancel", Keys.F12, false, (object sender, ButtonClickArgs e) =>
                { _ListForm.Close(); }, null, true);
                _ListForm.RefreshButton();
                _ListForm.AddContent(_Content, true);

                // Returns true only when a save succeeded. Closing the window gives another
                // result.
                if (_ListForm.ShowDialog() == DialogResult.OK)
                {
                    _Result = true;
                }
            }

            return _Result;
        }

        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            PriceGridEdit _Content = e.ContentControl as PriceGridEdit;

            if (_Content != null)
            {
                if (_Content.IsValid())
                {
                    // The new id is not needed here; the caller only reloads.
                    long _NewAutoID = -1;
                    if (_Content.SaveData(ref _NewAutoID))
                    {
                        e.MainForm.DialogResult = DialogResult.OK;
                    }
                }
            }
        }
        #endregion

        #region Selection
        /// <summary>
        /// Lets the user pick one of the enabled grids, in the floor plan's order (prg_index,
        /// prg_name). Returns null when the window is closed without a pick.
        /// </summary>
        public static General.ChineseCharSelection.SelectionItem ShowSelectionForm()
        {
            General.ChineseCharSelection.SelectionItem _Result = null;

            using (Form _Form = new Form())
            {
                _Form.Text = "牌種";
                _Form.StartPosition = FormStartPosition.CenterScreen;
                _Form.FormBorderStyle = FormBorderStyle.FixedSingle;
                _Form.MinimizeBox = false;
                _Form.MaximizeBox = false;
                _Form.Size = new Size(700, 400);

                General.ChineseCharSelection _Selection = new General.ChineseCharSelection();
                _Selection.Font = new Font("Microsoft JhengHei UI", 15.75F);
                _Selection.ColumnCount = 4;
                _Selection.PageItemCount = 12;
                // The list is already in the floor plan's order.
                _Selection.NoSorting = true;
                _Selection.Dock = DockStyle.Fill;

                DataTable _Table = Common.DBController.Fill("select * from PlayPriceGrid where prg_enabled=1 order by prg_index, prg_name");
                foreach (DataRow _Row in _Table.Rows)
                {
                    _Selection.AddCellItem(Convert.ToInt64(_Row["_auto_id"]), _Row["prg_name"].ToString(), 0, 0, "");
                }

                _Selection.ItemClicked += (object sender, General.ChineseCharSelection.ItemClickedArgs e) =>
                {
                    // A click on an empty cell is ignored and the window stays open.
                    if (e.Item == null) return;
                    _Result = e.Item;
                    _Form.DialogResult = DialogResult.OK;
                };

                _Form.Controls.Add(_Selection);

                // Closing the window without picking a grid always returns null.
                if (_Form.ShowDialog() != DialogResult.OK)
                    _Result = null;
            }

            return _Result;
        }
        #endregion
    }
}
