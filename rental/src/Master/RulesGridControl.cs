/*
 * Shows a DataView of rule rows in a read-only grid and lets the user add, edit or delete rows
 * through the RulesEdit dialog. Changes go only to the underlying DataTable; the ids of removed
 * rows that already had an _auto_id are gathered in DeletedList for the caller. SetDataSource must
 * run before the add button is used, because adding casts DataSource to DataView. RefreshTotal
 * recomputes the footer sum after each change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Message = IxraFen.General.Message;

namespace rental.Master
{
    public partial class RulesGridControl : UserControl
    {
        /// <summary>
        /// Holds the _auto_id of each deleted saved row; SetDataSource clears it, so read it before
        /// rebinding.
        /// </summary>
        public List<long> DeletedList = new List<long>();

        public RulesGridControl() { 
            InitializeComponent();

            // Only the designer columns are shown; each binds by DataPropertyName, so the view
            // must contain columns with these names.
            aRules.AutoGenerateColumns = false;
            this.aRulesName.DataPropertyName = "flr_name";
            this.aAccountName.DataPropertyName = "acc_name";
            this.aAmount.DataPropertyName = "flr_amount";
            this.aDay.DataPropertyName = "day_display";
            this.aPause.DataPropertyName = "pause";
            this.aTotalCount.DataPropertyName = "totalcount";
            aRulesName.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            aAccountName.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            aAmount.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            aDay.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            aPause.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            aTotalCount.HeaderCell.Style.WrapMode = DataGridViewTriState.False;

            aAccountName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            aAccountName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            aAmount.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            aAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            aAmount.DefaultCellStyle.Format = Common.PriceFormat;
            aDay.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            aDay.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            aPause.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            aPause.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            aTotalCount.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            aTotalCount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            aTotalCount.DefaultCellStyle.Format = Common.PriceFormat;
        }

        /// <summary>
        /// Resets the pending deletions, binds the view and refreshes the footer total.
        /// </summary>
        public void SetDataSource(DataView pDataView) {
            DeletedList.Clear();
            aRules.DataSource = pDataView;
            this.RefreshTotal();
        }

        public DataView GetDataSource()
        {
            // Yields null when no source is set or the source is not a DataView.
            return (this.aRules.DataSource as DataView);
        }

        protected virtual void aRulesAdd_Click(object sender, EventArgs e)
        {
            // The row takes the table's schema but is only added when the dialog returns true; on
            // cancel it is discarded.
            DataRow dr = (aRules.DataSource as DataView).Table.NewRow();
            if (RulesEdit.ShowEditForm(dr, "新增自動生成項目"))
            {
                (aRules.DataSource as DataView).Table.Rows.Add(dr);
                this.RefreshTotal();
            }
        }

        protected virtual void aRulesEdit_Click(object sender, EventArgs e)
        {
            // A null row means nothing is selected, and the click does nothing; the dialog edits
            // the row in place.
            DataRow dr = memdb.main.GetDataRow(aRules);
            if (dr != null)
            {
                if (RulesEdit.ShowEditForm(dr, "修改自動生成項目"))
                {
                    this.RefreshTotal();
                }
            }
        }

        protected virtual void aRulesDelete_Click(object sender, EventArgs e)
        {
            DataRow dr = memdb.main.GetDataRow(aRules);
            if (dr != null)
            {
                long id = -1;
                // A row with a null or non-positive id skips the usage check, so a row added in
                // this session can always be removed.
                if (!dr.IsNull("_auto_id")) id = Convert.ToInt64(dr["_auto_id"]);
                if (id > 0)
                {
                    // Deletion is refused while any FlatExpense row references this id; the user
                    // is told to pause the rule instead.
                    int cnt = Common.DBController.ExecuteScalar<int>(
                        string.Format("select count(*) from FlatExpense where exp_flr_auto_id = {0}", id));
                    if (cnt > 0)
                    {
                        Common.ShowMessage("資料正在使用中，不能刪除！請選擇停用。", Message.MessageType.Info);
                        return;
                    }
                }

                if (Common.ShowMessage("是否刪除此自動生成項目？", Message.MessageType.QUESTION) == DialogResult.OK)
                {
                    // Rows without an id are removed from the table but not recorded.
                    if (!dr.IsNull("_auto_id")) DeletedList.Add(Convert.ToInt64(dr["_auto_id"]));
                    (aRules.DataSource as DataView).Table.Rows.Remove(dr);
                    this.RefreshTotal();
                }
            }
        }

        private void aRules_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the editor only when the double-click lands on a cell.
            if (memdb.main.IsCursorCell(aRules))
                aRulesEdit.PerformClick();
        }

        public virtual void RefreshTotal() {
            DataView rules = this.GetDataSource();
            if (rules == null) this.aTotalAmount.Text = "總金額: 0";
            else{
                decimal total;
                total = 0;
                foreach (DataRowView drv in rules)
                {
                    // A missing flr_enabled counts as enabled and a missing amount as 0, so rows
                    // of 100 (enabled) and 50 (flr_enabled 0) total 100.
                    if (Convert.ToInt32(memdb.main.GetValue(drv.Row, "flr_enabled", 1)) == 1)
                        total += Convert.ToDecimal(memdb.main.GetValue(drv.Row, "flr_amount", 0));
                }
                this.aTotalAmount.Text = string.Format("總金額: {0}", total.ToString(Common.PriceFormat));
            }
        }

    }
}
