/*
 * Edits one row of the User table. LoadData copies login and display name from a DataRow, locks
 * the login and loads the user's security keys. IsValid checks that both fields are filled.
 * SaveData then inserts or updates the row and writes the passwords and security keys with
 * separate commands. The static handlers show a grid of users and open a modal dialog holding a
 * fresh UserEdit; OnSaveData validates and saves it, then sets DialogResult OK so ShowEditForm
 * returns true and the caller reloads the grid. CurrentDataRow decides between insert and update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using IxraFen.Database;
using memdb.controls;

/**
*
*   User Data Record maintenance routine and data grid assignment
*
**/

namespace rental.Master {
	public partial class UserEdit : UserControl {
		/// <summary>
		/// Row being edited; null means a new user, which SaveData turns into an INSERT. LoadData
		/// sets it and ClearData resets it.
		/// </summary>
		public DataRow CurrentDataRow = null;

		public UserEdit() {
			InitializeComponent();   // 放置 memdb.controls 的物件
            // Runs after InitializeComponent because aUserSecurity is created there.
            aUserSecurity.InitSecurity();
		}
		public void LoadData(DataRow pDataRow) {
			CurrentDataRow = pDataRow;
			if (pDataRow != null) {
				aLogin.Text = pDataRow["usr_login"].ToString();
				aName.Text = pDataRow["usr_name"].ToString();
                // Only system users show the other-password panel; the panel starts hidden and
                // nothing here hides it again.
                if (System.Convert.ToBoolean(pDataRow["usr_issystem"]))
                {
                    aPasswordOtherPanel.Visible = true;
                }

                // 更改時，不允許更動 "登入名稱"
				aLogin.Enabled = false;

                // Ticks the security keys already stored for this user's _auto_id.
                aUserSecurity.LoadList(Convert.ToInt64(pDataRow["_auto_id"]));
			} else {
				// A null row puts the control back in the new-user state.
				ClearData();
			}
		}
		public void ClearData() {
			CurrentDataRow = null;
			aLogin.Text = "";
			aName.Text = "";
			aLogin.Enabled = true;
		}
		public bool IsValid() {
			bool _Result = true;
			// Login is checked first, so only the first missing field is reported; with both
			// empty, only the login warning shows.
			if (string.IsNullOrEmpty(aLogin.Text)) {
				Common.ShowMessage("請輸入登入名稱！", IxraFen.General.Message.MessageType.Warning);
				_Result = false;
			} else if (string.IsNullOrEmpty(aName.Text)) {
				Common.ShowMessage("請輸入名稱！", IxraFen.General.Message.MessageType.Warning);
				_Result = false;
			}
			return _Result;
		}
		/// <summary>
		/// pNewAutoID is set from ResultAutoID whenever the main INSERT or UPDATE succeeds;
		/// otherwise it keeps the caller's value.
		/// </summary>
		public bool SaveData(ref Int64 pNewAutoID) {
			Int64 _AutoID = -1;
			bool _Result = false;
			string _SQL = "";
			// -1 marks a new record, because CurrentDataRow is null.
			if (CurrentDataRow != null) _AutoID = Convert.ToInt64(CurrentDataRow["_auto_id"]);

			if (_AutoID == -1) {
				// A new user is stored with empty passwords, usr_issystem 0, usr_enabled 1 and
				// null ping/last times; the passwords are written by the updates further down.
				_SQL =
					@"INSERT INTO [User]
                           ([usr_login]
                           ,[usr_name]
                           ,[usr_password]
                           ,[usr_issystem]
                           ,[usr_enabled]
                           ,[usr_ping]
                           ,[usr_last]
                            ,[usr_password_other])
                         VALUES
                               (@1
                               ,@2
                               ,@3
                               ,@4
                               ,@5
                               ,@6
                               ,@7
                                ,@8)";
			} else {
				// Only the display name changes on update; the login box is disabled for loaded
				// rows.
				_SQL =
					@"UPDATE [User]
                           SET [usr_name] = @2
                            WHERE _auto_id = @0";
			}
			// The third argument is true only for the INSERT, which pairs with reading
			// ResultAutoID afterwards.
			CommandInfo _Cmd = new CommandInfo(_SQL, IxraFen.Database.CommandType.Text, _AutoID == -1);
			// All nine parameters are added for both statements; the UPDATE uses only @0 and @2,
			// the INSERT uses @1 to @8.
			_Cmd.AddParameter("@0", System.Data.DbType.Int64, _AutoID);
			_Cmd.AddParameter("@1", System.Data.DbType.String, aLogin.Text);
			_Cmd.AddParameter("@2", System.Data.DbType.String, aName.Text);
			_Cmd.AddParameter("@3", System.Data.DbType.String, "");
			_Cmd.AddParameter("@4", System.Data.DbType.Int32, 0);
			_Cmd.AddParameter("@5", System.Data.DbType.Int32, 1);
			_Cmd.AddParameter("@6", System.Data.DbType.DateTime, System.DBNull.Value);
			_Cmd.AddParameter("@7", System.Data.DbType.DateTime, System.DBNull.Value);
            _Cmd.AddParameter("@8", System.Data.DbType.String, "");
			_Result = Common.DBController.Execute(_Cmd);
			if (_Result) {
				pNewAutoID = _Cmd.ResultAutoID;
			}

            // A blank box leaves the stored password untouched, as the label hint says. The check
            // runs before Trim, so a box holding only spaces stores an empty string.
            if (!string.IsNullOrEmpty(aPassword.Text))
            {
                _SQL =
                    @"UPDATE [User]
                           SET [usr_password] = @1
                            WHERE _auto_id = @0";

                _Cmd = new CommandInfo(_SQL, IxraFen.Database.CommandType.Text, false);
                // Targets the existing id on update, or the id just returned by the INSERT.
                _Cmd.AddParameter("@0", System.Data.DbType.Int64, (_AutoID != -1) ? _AutoID : pNewAutoID);
                _Cmd.AddParameter("@1", System.Data.DbType.String, aPassword.Text.Trim());

                Common.DBController.Execute(_Cmd);
            }

            if (!string.IsNullOrEmpty(aPasswordOther.Text))
            {
                _SQL =
                    @"UPDATE [User]
                           SET [usr_password_other] = @1
                            WHERE _auto_id = @0";

                _Cmd = new CommandInfo(_SQL, IxraFen.Database.CommandType.Text, false);
                _Cmd.AddParameter("@0", System.Data.DbType.Int64, (_AutoID != -1) ? _AutoID : pNewAutoID);
                _Cmd.AddParameter("@1", System.Data.DbType.String, aPasswordOther.Text.Trim());

                Common.DBController.Execute(_Cmd);
            }

            // The key list is replaced as a whole: an existing user's rows are deleted first, then
            // one row is inserted per checked key. A new user has no rows, so the delete is
            // skipped.
            List<string> items = aUserSecurity.GetCheckedList();
            if (_AutoID != -1) Common.DBController.ExecuteQuery(string.Format("delete from [UserSecurity] where uss_usr_auto_id = {0}", _AutoID));
            foreach (string s in items)
            {
                _Cmd = new CommandInfo("insert into [UserSecurity] (uss_usr_auto_id,uss_key) values (@0,@1)", IxraFen.Database.CommandType.Text, false);
                _Cmd.AddParameter("@0", System.Data.DbType.Int64, (_AutoID != -1) ? _AutoID : pNewAutoID);
                _Cmd.AddParameter("@1", System.Data.DbType.String, s);

                Common.DBController.Execute(_Cmd);
            }
			// Reports only the main INSERT or UPDATE; the results of the password and key commands
			// are not checked.
			return _Result;
		}

		//************************************************************************
		// Show the User grid - containing user data   
		//
		public static void OnShowListing(object sender, ButtonClickArgs e) {
			grid _Grid;
			_Grid = new grid();
			// The reload handler re-queries the whole User table, sorted by login. It runs once
			// here and again after every successful edit.
			_Grid.ReloadDataRequest += (sender2, e2) => {
				DataTable _dt = Common.DBController.Fill(string.Format("select * from [User] order by usr_login"));
				_Grid.SetDataTable(new DataView(_dt));
			};
			_Grid.ReloadData();
			_Grid.StartAddColumn();
			_Grid.AddColumn("登入名稱", "usr_login", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
			_Grid.AddColumn("顯示名稱", "usr_name", 200, null, DataGridViewContentAlignment.MiddleLeft, "");
			_Grid.AddColumn("最後登入", "usr_last", 120, typeof(System.DateTime), DataGridViewContentAlignment.MiddleLeft, Common.DateFormat);
			_Grid.EndAddColumn();

			// Clicking a row opens the edit dialog and reloads the grid only when that dialog was
			// saved.
			_Grid.DataRowClicked += (sender2, e2) => {
				if (_Grid.GetDataRow() != null) {
					if (ShowEditForm(_Grid.GetDataRow())) {
						_Grid.ReloadData();
					}
				}
			};

			using (editform _ListForm = new editform()) {
				_ListForm.ButtonPanelDockStyle = DockStyle.Top;

				_ListForm.Width = 960;
				_ListForm.Height = 600;
				// The sender is cast to button, and its caption becomes the window title.
				_ListForm.Text = ((button)sender).Caption;
				_ListForm.AddButton("加入", "add", Keys.F2, true, OnAdd);
				_ListForm.AddButton("更改", "edit", Keys.F3, true, OnEdit);
				_ListForm.AddButton("刪除", "delete", Keys.F4, true, OnDelete);
				_ListForm.AddButton("列印", "print", Keys.F11, true, null);
				_ListForm.AddButton("日誌記錄", "setup", Keys.None, true, rental.Log.UserLog.OnShowListing);
				_ListForm.AddButton("說明", "help", Keys.F1, true, null);
				_ListForm.AddButton("關閉", "cancel", Keys.F12, true, (sender2, e2) => { _ListForm.Close(); });
				_ListForm.RefreshButton();
				_ListForm.AddContent(_Grid, false);
				_ListForm.ShowDialog();
			}
		}
		public static void OnEdit(object sender, ButtonClickArgs e) {
			// Does nothing unless the dialog's content is a grid with a selected row.
			grid _Grid = e.ContentControl as grid;
			if (_Grid != null) {
				DataRow _DataRow = _Grid.GetDataRow();
				if (_DataRow != null) {
					bool _Result = ShowEditForm(_DataRow);
					if (_Result) _Grid.ReloadData();
				}
			}
		}
		public static void OnAdd(object sender, ButtonClickArgs e) {
			grid _Grid = e.ContentControl as grid;
			if (_Grid != null) {
				bool _Result = ShowEditForm(null);
				if (_Result) _Grid.ReloadData();
			}
		}
		public static void OnDelete(object sender, ButtonClickArgs e) {
			grid _Grid = e.ContentControl as grid;
			if (_Grid != null) {
				DataRow _DataRow = _Grid.GetDataRow();
				if (_DataRow != null) {
					Int64 _AutoID = Convert.ToInt64(_DataRow["_auto_id"]);
					// Passes count queries on Flat, Invoice and system-user rows for this id to
					// DeleteRecord; the grid reloads only when DeleteRecord returns true.
					if (Common.DeleteRecord("User", _AutoID, new string[]{
						string.Format("select count(*) from Flat where flat_usr_auto_id = {0}", _AutoID),
						string.Format("select count(*) from Invoice where inv_usr_auto_id = {0}", _AutoID),
                        string.Format("select count(*) from [User] where _auto_id = {0} and usr_issystem=1", _AutoID)
					})) {
						_Grid.ReloadData();
					}
				}
			}
		}

		//************************************************************************
		// 編輯的 Form
		//
		public static bool ShowEditForm(DataRow pDataRow) {
			bool _Result = false;
			UserEdit _Content = new UserEdit();
			// With a null row the fresh control stays in the new-user state.
			if (pDataRow != null) _Content.LoadData(pDataRow);

			using (editform _ListForm = new editform()) {
				_ListForm.ButtonPanelDockStyle = DockStyle.Bottom;

				_ListForm.Text = "費用項目";
				_ListForm.AddButton("說明", "help", Keys.F1, true, null);
				_ListForm.AddButton("儲存", "save", Keys.F4, false, OnSaveData);
				_ListForm.AddButton("關閉", "cancel", Keys.F12, false, (sender2, e2) => { _ListForm.Close(); });
				_ListForm.RefreshButton();
				_ListForm.AddContent(_Content, true);
				// Only OnSaveData sets OK, after a successful save; closing with 關閉 makes this
				// return false.
				if (_ListForm.ShowDialog() == DialogResult.OK) {
					_Result = true;
				}
			}
			return _Result;
		}
		public static void OnSaveData(object sender, ButtonClickArgs e) {
			UserEdit _Content = e.ContentControl as UserEdit;
			if (_Content != null) {
				if (_Content.IsValid()) {
					Int64 _AutoID = -1;
					// The new id lands in _AutoID but is not used here; the grid reload picks up
					// the row.
					if (_Content.SaveData(ref _AutoID)) {
						e.MainForm.DialogResult = System.Windows.Forms.DialogResult.OK;
					}
				}
			}
		}

        private void aSelectAll_Click(object sender, EventArgs e)
        {
            // Ticks every security key; aUnSelectAll_Click below clears them all with false.
            aUserSecurity.CheckAll(true);
        }

        private void aUnSelectAll_Click(object sender, EventArgs e)
        {
            aUserSecurity.CheckAll(false);
        }
	}
}
