using System;
using System.Data;
using System.Windows.Forms;
using Message = IxraFen.General.Message;

namespace rental.Master
{
    /// <summary>
    /// 維修支出列表：與 RulesGridControl 共用表格、按鈕、SetDataSource / GetDataSource /
    /// DeletedList，但資料是 FlatEdit.LoadCost 載入的 FlatExpense（維修）記錄，由 ExpenseEdit 編輯。
    /// </summary>
    public class CostGridControl : RulesGridControl
    {
        /// <summary>
        /// The inherited rule columns are dropped and rebuilt for expense fields. Every column is
        /// read-only, so edits go through ExpenseEdit only.
        /// </summary>
        public CostGridControl()
        {
            aRules.Columns.Clear();
            AddColumn(" ", "is_history_result", 25, DataGridViewContentAlignment.MiddleCenter, "");
            AddColumn("日期", "exp_date", 100, DataGridViewContentAlignment.MiddleLeft, Common.DateFormat);
            AddColumn("編號", "flat_code", 80, DataGridViewContentAlignment.MiddleLeft, "");
            AddColumn("支出", "acc_name", 80, DataGridViewContentAlignment.MiddleLeft, "");
            AddColumn("名稱", "exp_remark", 135, DataGridViewContentAlignment.MiddleLeft, "");
            AddColumn("金額", "exp_amount", 80, DataGridViewContentAlignment.MiddleRight, Common.PriceFormat);
            AddColumn("成本", "exp_cost", 80, DataGridViewContentAlignment.MiddleRight, Common.PriceFormat);
        }

        /// <summary>
        /// Header and cells share one alignment, and the header never wraps, so the fixed widths
        /// hold.
        /// </summary>
        private void AddColumn(string pCaption, string pField, int pWidth, DataGridViewContentAlignment pAlign, string pFormat)
        {
            DataGridViewTextBoxColumn _Column = new DataGridViewTextBoxColumn();
            _Column.HeaderText = pCaption;
            _Column.DataPropertyName = pField;
            _Column.Width = pWidth;
            _Column.ReadOnly = true;
            _Column.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            _Column.HeaderCell.Style.Alignment = pAlign;
            _Column.DefaultCellStyle.Alignment = pAlign;
            _Column.DefaultCellStyle.Format = pFormat;
            aRules.Columns.Add(_Column);
        }

        /// <summary>
        /// A missing is_history counts as 0, so a row belongs to this record unless the field is
        /// non-zero.
        /// </summary>
        private static bool IsHistory(DataRow pRow)
        {
            return Convert.ToInt64(memdb.main.GetValue(pRow, "is_history", 0)) != 0;
        }

        protected override void aRulesAdd_Click(object sender, EventArgs e)
        {
            DataView _View = GetDataSource();
            if (_View == null) return;
            DataRow _Row = _View.Table.NewRow();
            // The date comes from Common.DBController rather than the local clock, with the time
            // part dropped.
            _Row["exp_date"] = Common.DBController.GetSystemDateTime().Date;
            _Row["exp_amount"] = 0;
            _Row["exp_deduct"] = 0;
            _Row["exp_cost"] = 0;
            // -1 marks an unpaid expense; the delete button refuses any value above 0.
            _Row["exp_inv_auto_id"] = -1;
            // A value of 0 makes the new row editable, deletable and counted in the total.
            _Row["is_history"] = 0;
            // As with rules, the row joins the table only when the editor is confirmed.
            if (ExpenseEdit.ShowEditForm(_Row, "新增維修支出", 3, EventType.Flat, ExpenseType.Maintenance))
            {
                _View.Table.Rows.Add(_Row);
                RefreshTotal();
            }
        }

        protected override void aRulesEdit_Click(object sender, EventArgs e)
        {
            DataRow _Row = memdb.main.GetDataRow(aRules);
            if (_Row == null) return;
            // History rows belong to other records of the same unit and are never saved from here.
            if (IsHistory(_Row))
            {
                Common.ShowMessage("此為歷史記錄，不能更改！", Message.MessageType.Info);
                return;
            }
            if (ExpenseEdit.ShowEditForm(_Row, "修改維修支出", 3, EventType.Flat, ExpenseType.Maintenance))
            {
                RefreshTotal();
            }
        }

        protected override void aRulesDelete_Click(object sender, EventArgs e)
        {
            DataRow _Row = memdb.main.GetDataRow(aRules);
            if (_Row == null) return;
            if (IsHistory(_Row))
            {
                Common.ShowMessage("此為歷史記錄，不能刪除！", Message.MessageType.Info);
                return;
            }
            if (Convert.ToInt64(memdb.main.GetValue(_Row, "exp_inv_auto_id", -1)) > 0)
            {
                Common.ShowMessage("此支出已繳款，不能刪除！", Message.MessageType.Info);
                return;
            }
            if (Common.ShowMessage("是否刪除此維修支出？", Message.MessageType.QUESTION) == DialogResult.OK)
            {
                // Rows with no _auto_id were never saved, so they are only removed from the table.
                // Saved rows are also queued in DeletedList.
                if (!_Row.IsNull("_auto_id")) DeletedList.Add(Convert.ToInt64(_Row["_auto_id"]));
                GetDataSource().Table.Rows.Remove(_Row);
                RefreshTotal();
            }
        }

        /// <summary>
        /// Sums this record's own costs; history rows are left out.
        /// </summary>
        public override void RefreshTotal()
        {
            // The total sums exp_amount, not exp_cost, over the rows the view shows. Example: own
            // rows of 100 and 250 plus a history row of 80 give 總金額 350.
            DataView _View = GetDataSource();
            decimal _Total = 0;
            if (_View != null)
            {
                foreach (DataRowView _RowView in _View)
                {
                    if (!IsHistory(_RowView.Row))
                        _Total += Convert.ToDecimal(memdb.main.GetValue(_RowView.Row, "exp_amount", 0));
                }
            }
            aTotalAmount.Text = string.Format("總金額: {0}", _Total.ToString(Common.PriceFormat));
        }
    }
}
