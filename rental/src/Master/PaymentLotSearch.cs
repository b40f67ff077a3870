using System;
using System.Data;
using System.Windows.Forms;

namespace rental.Master
{
    /// <summary>
    /// 付款資料搜尋：年份、月份（沿用 GLSearch）及會計科目。會計科目取代 GLSearch 的編號欄。
    /// </summary>
    public class PaymentLotSearch : GLSearch
    {
        private Label label2;
        private ComboBox aCOA;

        public PaymentLotSearch()
        {
            InitializeComponent();
            LoadChartOfAccount();
        }

        /// <summary>
        /// Only expense accounts (coa_kind 5) carry payment lots, as in PaymentGridControl.
        /// </summary>
        private void LoadChartOfAccount()
        {
            // _Loading stays true while the list is bound, because binding a DataSource raises
            // SelectedIndexChanged on aCOA.
            _Loading = true;
            IxraFen.Database.CommandInfo _CI = new IxraFen.Database.CommandInfo("select * from ChartOfAccount where coa_kind = @0 order by coa_code", IxraFen.Database.CommandType.DataTable);
            _CI.AddParameter("@0", DbType.Int32, (int)ChartOfAccountKind.Expense);
            Common.DBController.Execute(_CI);
            DataTable _Table = _CI.ResultDataTable;

            _Table.Columns.Add("display", typeof(string));
            // For example, coa_code "6100" with coa_othername "水電" shows as "[6100] 水電".
            _Table.Columns["display"].Expression = "'[' + coa_code + '] ' + coa_othername";

            aCOA.DataSource = _Table;
            aCOA.DisplayMember = "display";
            aCOA.ValueMember = "_auto_id";
            _Loading = false;
        }

        public long COAAutoID
        {
            // Returns -1 when no account is picked.
            get { return Common.GetComboID(aCOA, -1); }
        }

        public string COAName
        {
            get { return aCOA.Text; }
        }

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.aCOA = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1, aCode (GLSearch's code box is not used here)
            // 
            this.label1.Visible = false;
            this.aCode.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(306, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 20);
            this.label2.TabIndex = 53;
            this.label2.Text = "會計科目:";
            // 
            // aCOA
            // 
            this.aCOA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aCOA.FormattingEnabled = true;
            this.aCOA.IntegralHeight = false;
            this.aCOA.Location = new System.Drawing.Point(389, 7);
            this.aCOA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aCOA.MaxDropDownItems = 10;
            this.aCOA.Name = "aCOA";
            this.aCOA.Size = new System.Drawing.Size(210, 28);
            this.aCOA.TabIndex = 2;
            this.aCOA.SelectedIndexChanged += new System.EventHandler(this.aCOA_SelectedIndexChanged);
            // 
            // PaymentLotSearch
            // 
            this.Controls.Add(this.aCOA);
            this.Controls.Add(this.label2);
            this.Name = "PaymentLotSearch";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
