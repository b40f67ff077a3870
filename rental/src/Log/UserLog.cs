/*
 * Records user activity in the UserLog table and reads it back for an on-screen listing. KeepLog
 * inserts one row stamped with the logged-in user's ID (or -1 when nobody is logged in) and a time
 * taken from Common.DBController. GetLogDataTable builds a filtered query over the newest 500 rows
 * joined to user names, then adds a computed label column. OnShowListing hooks that query to a
 * grid's reload event and shows the grid in a modal form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Data;
using memdb;
using memdb.controls;

namespace rental.Log
{
    public static class UserLog
    {
        /// <summary>
        /// The values are what gets stored in log_type; All (-1) is only a filter value, meaning
        /// "no type condition" in GetLogDataTable.
        /// </summary>
        public enum UserLogType
        {
            All = -1,
            General = 1,
            System = 2,
            User = 3
        };

        /// <summary>
        /// Returns whatever Common.DBController.Execute reports; pRefAutoID defaults to -1 when the
        /// entry points at no record.
        /// </summary>
        public static bool KeepLog(string pGroup, UserLogType pType, string pDescription, long pRefAutoID = -1)
        {
            string _Sql = @"INSERT INTO [UserLog]
                                   ([log_usr_auto_id]
                                   ,[log_datetime]
                                   ,[log_group]
                                   ,[log_type]
                                   ,[log_ref_auto_id]
                                   ,[log_description])
                             VALUES
                                   (@1
                                   ,@2
                                   ,@3
                                   ,@4
                                   ,@5
                                   ,@6)";
            IxraFen.Database.CommandInfo _SaveData = new IxraFen.Database.CommandInfo(_Sql, IxraFen.Database.CommandType.Execute, true);
            _SaveData.AddParameter("@1", DbType.Int64, Common.LoginUser == null ? -1 : Common.LoginUser.ID);
            // The timestamp comes from Common.DBController rather than from DateTime.Now on this
            // machine.
            _SaveData.AddParameter("@2", DbType.DateTime, Common.DBController.GetSystemDateTime());
            _SaveData.AddParameter("@3", DbType.String, pGroup);
            _SaveData.AddParameter("@4", DbType.Int32, (int)pType);
            _SaveData.AddParameter("@5", DbType.Int64, pRefAutoID);
            _SaveData.AddParameter("@6", DbType.String, pDescription);
            bool _Retval = Common.DBController.Execute(_SaveData);
            return _Retval;
        }

        /// <summary>
        /// Each filter is optional: an empty pGroup, pType All, or pUser of zero or less drops that
        /// condition, and with none set no where clause is added. Because of the inner join, rows
        /// whose log_usr_auto_id matches no User row are left out, such as the -1 that KeepLog
        /// writes when nobody is logged in.
        /// </summary>
        public static System.Data.DataTable GetLogDataTable(string pGroup, UserLogType pType, long pUser)
        {
            System.Data.DataTable _Retval = null;
            // The top 500 is taken after the order by clause below, so it yields the 500 newest
            // entries by log_datetime.
            string _Sql = @"select top 500 UserLog.*, [User].usr_name 
                            from UserLog 
                            inner join [User] on [User]._auto_id = UserLog.log_usr_auto_id";

            List<string> _Where = new List<string>();
            if (!string.IsNullOrEmpty(pGroup))
            {
                _Where.Add(string.Format(" log_group = '{0}' ", Common.ReplaceSqlQuote(pGroup)));
            }
            if (pType != UserLogType.All)
            {
                _Where.Add(string.Format(" log_type = {0} ", Common.ReplaceSqlQuote((int)pType)));
            }
            if (pUser > 0)
            {
                _Where.Add(string.Format(" log_usr_auto_id = {0} ", Common.ReplaceSqlQuote(pUser)));
            }
            if (_Where.Count > 0)
            {
                // For example, group "Rent" with type User gives " where  log_group = 'Rent'  and
                // log_type = 3 ".
                _Sql += " where " + string.Join(" and ", _Where.ToArray());
            }
            _Sql += @"
                            order by log_datetime desc, log_group, log_type";
            _Retval = Common.DBController.Fill(_Sql);
            // The DataTable computes this expression column itself: log_type 1, 2 and 3 each get a
            // text label, and any other value gets an empty string. The grid's "type" column binds
            // to it.
            _Retval.Columns.Add("type", typeof(string), string.Format("iif(log_type={0},'{1}', iif(log_type={2},'{3}', iif(log_type={4},'{5}','')))", 1, "一般", 2, "系統", 3, "用戶"));
            return _Retval;
        }

        public static void OnShowListing(object sender, ButtonClickArgs e)
        {
            grid _Grid = new grid();

            // Every reload re-runs the query with no filters, so the listing always shows all
            // groups, types and users.
            _Grid.ReloadDataRequest += (sender2, e2) =>
            {
                System.Data.DataTable _View = UserLog.GetLogDataTable("", UserLogType.All, -1);
                _Grid.SetDataTable(new System.Data.DataView(_View));
            };

            // Fills the grid once through the handler above, before the columns are defined.
            _Grid.ReloadData();
            _Grid.StartAddColumn();
            _Grid.AddColumn("顯示名稱", "usr_name", 120);
            _Grid.AddColumn("類別", "log_group", 100);
            _Grid.AddColumn("種類", "type", 100);
            _Grid.AddColumn("備註", "log_description", 300);
            _Grid.AddColumn("時間", "log_datetime", 130, typeof(DateTime), DataGridViewContentAlignment.MiddleLeft, "yyyy/MM/dd HH:mm");
            _Grid.EndAddColumn();

            // The using block disposes the form after the modal dialog returns. The grid is handed
            // to it as content.
            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = System.Windows.Forms.DockStyle.Top;
                _ListForm.Width = 960;
                _ListForm.Height = 600;
                // The form title comes from the clicked button, so sender must be a button or the
                // cast throws.
                _ListForm.Text = ((button)sender).Caption;
                _ListForm.AddButton("說明", "help", Keys.F1, true, null);
                // F12 closes the dialog. The help button above has no handler attached.
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, (sender2, e2) =>
                {
                    _ListForm.Close();
                });
                _ListForm.RefreshButton();
                _ListForm.AddContent(_Grid, false);
                _ListForm.ShowDialog();
            }
        }
    }
}
