/*
 * Lists the contracts of one flat in a read-only grid, loaded from FlatCarContract joined with
 * Customer, and lets the caller add and remove rows in memory. The grid is bound to a DataView
 * over the loaded DataTable, and AddRow, GetNewRow and GetDataSource reach that table through it.
 * DeleteRow removes a row from the table and, if the row already has an _auto_id, records that id
 * in DeletedList so the caller can apply the deletion later. ItemChanged fires after each add or
 * remove, and RowDoubleClicked fires on a double-click when GetRow returns a row. Until LoadData
 * has run, AddRow does nothing and GetNewRow and GetDataSource return null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace rental.Master
{
    public class FlatCarContractGridControl : UserControl
    {
        private DataGridView aGrid;
        private DataGridViewTextBoxColumn Column1;
        public event EventHandler ItemChanged = delegate { };
        public event EventHandler RowDoubleClicked = delegate { };

        /// <summary>
        /// This list holds the ids of loaded rows removed since the last LoadData. Rows that were
        /// added in memory and never saved have no id, so they do not appear here.
        /// </summary>
        public List<long> DeletedList = new List<long>();
        private System.ComponentModel.IContainer components = null;

        public FlatCarContractGridControl()
        {
            InitializeComponent();

            // With AutoGenerateColumns off, only the seven columns added below are shown, even
            // though the query returns every contract and customer field. Clear also removes the
            // placeholder Column1 from the designer.
            aGrid.AutoGenerateColumns = false;
            aGrid.Columns.Clear();

            AddColumn("租客名稱", "cus_name", 120);
            AddColumn("租客電話", "cus_tel", 120);
            AddColumn("開始日期", "fcc_startdate", 120, DataGridViewContentAlignment.MiddleCenter, "yyyy/MM/dd");
            AddColumn("結束日期", "fcc_enddate", 120, DataGridViewContentAlignment.MiddleCenter, "yyyy/MM/dd");
            AddColumn("正司機", "fcc_driver", 120);
            AddColumn("副司機 1", "fcc_subdriver1", 120);
            AddColumn("副司機 2", "fcc_subdriver2", 120);
        }

        public void LoadData(long pFlatAutoID)
        {
            // The left join keeps contracts that have no matching customer, and their cus_ fields
            // are then DBNull. Rows are sorted so the latest start date comes first.
            DataTable lTable = Common.DBController.Fill($@"select FlatCarContract.*
                                                                            , cus_name, cus_othername, cus_main_contact
                                                                            , cus_tel, cus_fax, cus_email, cus_address, cus_remark
                                                                            from FlatCarContract 
                                                                            left join Customer on Customer._auto_id = FlatCarContract.fcc_cus_auto_id
                                                                            where fcc_flat_auto_id = {pFlatAutoID}
                                                                            order by fcc_startdate desc");
            aGrid.DataSource = new DataView(lTable);
            // Old ids are dropped because they belonged to the set of rows loaded before.
            DeletedList.Clear();
        }

        /// <summary>
        /// Columns.Add returns the new column's index, and that index is used to fetch the column
        /// for styling. The format is applied to bound values, so a DateTime cell with "yyyy/MM/dd"
        /// shows only the date, while the default empty format leaves text as it is.
        /// </summary>
        private DataGridViewColumn AddColumn(String pCaption, String pField, int pWidth, DataGridViewContentAlignment pAlignment = DataGridViewContentAlignment.MiddleLeft, string pFormat = "")
        {
            var lCol = aGrid.Columns[aGrid.Columns.Add("", pCaption)];
            lCol.DataPropertyName = pField;
            lCol.HeaderText = pCaption;
            lCol.Width = pWidth;
            lCol.DefaultCellStyle.Alignment = pAlignment;
            lCol.DefaultCellStyle.Format = pFormat;
            lCol.HeaderCell.Style.Alignment = pAlignment;
            lCol.Visible = true;
            return lCol;
        }

        public void RefreshGrid()
        {
            aGrid.Refresh();
        }

        public DataTable GetDataSource()
        {
            if (aGrid.DataSource != null)
                return (aGrid.DataSource as DataView).Table;
            else
                return null;
        }

        public DataRow GetRow()
        {
            return memdb.main.GetDataRow(aGrid);
        }

        /// <summary>
        /// pRow should come from GetNewRow, because DataRowCollection.Add throws when a row belongs
        /// to another table or is already attached.
        /// </summary>
        public void AddRow(DataRow pRow)
        {
            if (aGrid.DataSource != null)
            {
                (aGrid.DataSource as DataView).Table.Rows.Add(pRow);
                aGrid.Refresh();
                ItemChanged(this, new EventArgs());
            }

        }
        /// <summary>
        /// MultiSelect is off, so the first selected row is the only one. The removed, now detached
        /// row is returned, or null if nothing was selected or bound.
        /// </summary>
        public DataRow DeleteRow()
        {
            DataRow lRow = null;

            if (aGrid.SelectedRows.Count > 0)
            {
                DataRowView lView = aGrid.SelectedRows[0].DataBoundItem as DataRowView;
                if (lView != null)
                {
                    lRow = lView.Row;
                    // Rows with a null _auto_id were never saved, so they are only removed and
                    // nothing is recorded for them.
                    if (!lRow.IsNull("_auto_id"))
                    {
                        DeletedList.Add(Convert.ToInt64(lRow["_auto_id"]));
                    }
                    lRow.Table.Rows.Remove(lRow);
                    aGrid.Refresh();
                    ItemChanged(this, new EventArgs());
                }
            }
            return lRow;
        }

        /// <summary>
        /// The new row shares the table's schema but is detached, and it stays out of the grid
        /// until it is passed to AddRow.
        /// </summary>
        public DataRow GetNewRow()
        {
            if (aGrid.DataSource != null)
            {
                return (aGrid.DataSource as DataView).Table.NewRow();
            }

            return null;
        }

        private void aGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            var r = GetRow();
            if (r != null)
            {
                RowDoubleClicked(this, new EventArgs());
            }
        }
        /// <summary> 
        /// 清理所有使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.aGrid = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.aGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // aGrid
            // 
            this.aGrid.AllowUserToAddRows = false;
            this.aGrid.AllowUserToDeleteRows = false;
            this.aGrid.AllowUserToResizeRows = false;
            this.aGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.aGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.aGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aGrid.Location = new System.Drawing.Point(0, 0);
            this.aGrid.MultiSelect = false;
            this.aGrid.Name = "aGrid";
            this.aGrid.ReadOnly = true;
            this.aGrid.RowHeadersVisible = false;
            this.aGrid.RowTemplate.Height = 24;
            this.aGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.aGrid.Size = new System.Drawing.Size(539, 260);
            this.aGrid.TabIndex = 0;
            this.aGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.aGrid_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // FlatCarContractGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aGrid);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FlatCarContractGridControl";
            this.Size = new System.Drawing.Size(539, 260);
            ((System.ComponentModel.ISupportInitialize)(this.aGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
