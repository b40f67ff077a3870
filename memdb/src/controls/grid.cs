/*
 * A read-only, single-row-select DataGridView wrapper whose columns are built in code by AddColumn
 * and whose data is bound as a DataView. The owner supplies and refreshes the data by handling
 * ReloadDataRequest, which ReloadData raises before reselecting the previously current row
 * position. Double-clicking a qualifying cell or pressing Enter raises DataRowClicked, and
 * selection changes raise SelectedRowChanged. When ShowGroupingColor is on, rows whose row_group
 * column reads true are painted light gray.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace memdb.controls
{
    public class grid : UserControl
    {
        /// <summary>
        /// Each event starts with an empty delegate, so raising it with no subscribers does not
        /// throw a null reference.
        /// </summary>
        public event EventHandler DataRowClicked = delegate { };
        public event EventHandler ReloadDataRequest = delegate { };
        public event EventHandler SelectedRowChanged = delegate { };
        private DataGridView aMainGrid;
        public grid()
        {
            InitializeComponent();
            ShowGroupingColor = false;
            aMainGrid.AutoGenerateColumns = false;
            // Auto-generation is off and the designer's two placeholder columns are removed, so
            // only columns added through AddColumn appear.
            aMainGrid.Columns.Clear();
            this.Font = new System.Drawing.Font("新細明體", 12);            
        }

        public DataGridView GetDataGridView() { return aMainGrid; }
        /// <summary>
        /// Selection is restored by row position, not by identity: if the reload reorders rows, a
        /// different row ends up selected. If the list shrinks, say from 10 rows to 5 with row 7
        /// current, the index throws and the catch leaves the selection cleared.
        /// </summary>
        public void ReloadData()
        {
            long _row_id = -1;
            int _index = -1;
            if (aMainGrid.CurrentRow != null)
            {
                _index = aMainGrid.CurrentRow.Index;
                DataRow _DataRow = GetDataRow();
                if (_DataRow != null)
                {
                    if (_DataRow.Table.Columns.Contains("_auto_id"))
                        _row_id = Convert.ToInt64(_DataRow["_auto_id"]);
                }
            }
            if (FindForm() != null)
            {
                // The wait cursor is shown only while the ReloadDataRequest handlers run
                // synchronously, and only when the grid is on a form.
                FindForm().Cursor = Cursors.WaitCursor;
            }
            ReloadDataRequest(this, new EventArgs());
            if (_index >= 0)
            {
                try
                {                    
                    aMainGrid.ClearSelection();
                    aMainGrid.Rows[_index].Selected = true;
                    aMainGrid.FirstDisplayedScrollingRowIndex = _index;
                    aMainGrid.Focus();
                }
                catch (Exception)
                {
                }
            }
            if (FindForm() != null)
            {
                FindForm().Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Read on every cell paint, so changing it takes effect at the next repaint; the
        /// constructor starts it at false.
        /// </summary>
        public bool ShowGroupingColor { get; set; }
        public void AutoResizeColumn(string pName)
        {
            if (aMainGrid.Columns.Contains(pName))
            {
                aMainGrid.AutoResizeColumn(aMainGrid.Columns[pName].Index);
            }
        }
        public void SetDataTable(DataView pDataView)
        {
            aMainGrid.DataSource = pDataView;
        }        
        public DataView GetDataView()
        {
            return aMainGrid.DataSource as DataView;
        }
        /// <summary>
        /// The row gets the table's schema but is not added to the table; the caller must add it.
        /// Returns null when the source is not a DataView.
        /// </summary>
        public DataRow GetNewRow()
        {
            if (aMainGrid.DataSource is DataView)
            {
                return (aMainGrid.DataSource as DataView).Table.NewRow();
            }
            return null;
        }
        public DataRow GetDataRow()
        {
            return main.GetDataRow(aMainGrid);
        }
        /// <summary>
        /// Pair with EndAddColumn around a batch of AddColumn calls to hold layout until all
        /// columns exist.
        /// </summary>
        public void StartAddColumn()
        {
            aMainGrid.SuspendLayout();
        }
        public void EndAddColumn()
        {
            aMainGrid.ResumeLayout();
        }
        /// <summary>
        /// Affects only columns that already exist; columns added afterwards keep their default
        /// sort mode.
        /// </summary>
        public void EnabledSortColumn(bool pEnabled)
        {
            foreach (DataGridViewColumn _DataGridViewColumn in aMainGrid.Columns)
            {
                if (pEnabled)
                    _DataGridViewColumn.SortMode = DataGridViewColumnSortMode.Automatic;
                else
                    _DataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        /// <summary>
        /// A bool type gets a checkbox column; anything else gets a text column named after the
        /// field, so GetColumn and AutoResizeColumn find it by field name. A width of -1 becomes
        /// 200 and a null type becomes string. pFormat is a display format, e.g. "N2" shows 1234.5
        /// as 1,234.50.
        /// </summary>
        public DataGridViewColumn AddColumn(string pCaption, string pFieldName, int pWidth = -1, Type pType = null,
            DataGridViewContentAlignment pAlignment = DataGridViewContentAlignment.MiddleLeft, string pFormat = "")
        {
            DataGridViewColumn _DataGridViewColumn = null;
            if (pType == typeof(bool))
            {
                _DataGridViewColumn = new DataGridViewCheckBoxColumn();
                _DataGridViewColumn.DataPropertyName = pFieldName;
                _DataGridViewColumn.HeaderText = pCaption;
                aMainGrid.Columns.Add(_DataGridViewColumn);
            }
            else
            {
                _DataGridViewColumn = aMainGrid.Columns[aMainGrid.Columns.Add(pFieldName, pCaption)];
                _DataGridViewColumn.HeaderText = pCaption;
                _DataGridViewColumn.DataPropertyName = pFieldName;
            }
            if (pWidth > -1)
                _DataGridViewColumn.Width = pWidth;
            else
                _DataGridViewColumn.Width = 200;
            if (pType == null)
                _DataGridViewColumn.ValueType = typeof(string);
            else
                _DataGridViewColumn.ValueType = pType;
            _DataGridViewColumn.HeaderCell.Style.Alignment = pAlignment;
            _DataGridViewColumn.HeaderCell.Style.Font = new Font("Microsoft JhengHei UI", 12);
            _DataGridViewColumn.DefaultCellStyle.Alignment = pAlignment;
            _DataGridViewColumn.DefaultCellStyle.Format = pFormat;
            _DataGridViewColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            return _DataGridViewColumn;
        }
        public DataGridViewColumn GetColumn(string pFieldName)
        {
            if (aMainGrid.Columns.Contains(pFieldName))
                return aMainGrid.Columns[pFieldName];
            return null;
        }
        private void aMainGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click only counts when main.IsCursorCell accepts the grid's state.
            if (main.IsCursorCell(aMainGrid))
                DataRowClicked(this, new EventArgs());
        }

        private void aMainGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter raises DataRowClicked whether or not a row is current, and marks the key
                // handled so the grid does not also move to the next row.
                DataRowClicked(this, new EventArgs());
                e.Handled = true;
            }
        }

        private void aMainGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (ShowGroupingColor)
            {
                // Row index -1 is the header row, which is never tinted.
                if (e.RowIndex >= 0)
                {
                    bool _row_group = false;
                    if (aMainGrid.Columns.Contains("row_group"))
                    {
                        DataGridViewRow _DataGridViewRow = aMainGrid.Rows[e.RowIndex];
                        // The cell text must parse as a boolean, case-insensitive "true" or
                        // "false"; any other text leaves the default back color.
                        if (Boolean.TryParse(_DataGridViewRow.Cells["row_group"].Value.ToString(), out _row_group))
                        {
                            if (_row_group)
                            {
                                e.CellStyle.BackColor = Color.LightGray;
                            }
                        }
                    }
                }
            }
        }
              
        private void aMainGrid_SelectionChanged(object sender, EventArgs e)
        {
            SelectedRowChanged(this, new EventArgs());
        }

        #region grid - 組件設計工具產生的程式碼
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.aMainGrid = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // aMainGrid
            // 
            this.aMainGrid.AllowUserToAddRows = false;
            this.aMainGrid.AllowUserToDeleteRows = false;
            this.aMainGrid.AllowUserToResizeRows = false;
            this.aMainGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.aMainGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.aMainGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.aMainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMainGrid.Location = new System.Drawing.Point(0, 0);
            this.aMainGrid.Margin = new System.Windows.Forms.Padding(4);
            this.aMainGrid.MultiSelect = false;
            this.aMainGrid.Name = "aMainGrid";
            this.aMainGrid.ReadOnly = true;
            this.aMainGrid.RowHeadersVisible = false;
            this.aMainGrid.RowTemplate.Height = 24;
            this.aMainGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.aMainGrid.Size = new System.Drawing.Size(456, 244);
            this.aMainGrid.TabIndex = 0;
            this.aMainGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.aMainGrid_CellDoubleClick);
            this.aMainGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.aMainGrid_CellPainting);
            this.aMainGrid.SelectionChanged += new System.EventHandler(this.aMainGrid_SelectionChanged);
            this.aMainGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aMainGrid_KeyDown);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // grid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aMainGrid);
            this.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "grid";
            this.Size = new System.Drawing.Size(456, 244);
            ((System.ComponentModel.ISupportInitialize)(this.aMainGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
