/*
 * A search bar of four text boxes and a contract-type dropdown; the report reads the current
 * filters through its properties. OnSearch fires when the button is clicked, when Enter is pressed
 * in any text box, or when the dropdown selection changes after loading. The constructor fills the
 * dropdown with _Loading set, so the selection change caused by binding does not raise a search.
 */
namespace rental.Report
{
    using memdb.controls;
    using rental;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FlatSummarySearch : UserControl
    {
        private button aSearch;
        private TextBox aCode;
        private Label label2;
        private TextBox aTel;
        private Label label1;
        private Label label3;
        private TextBox aSmartCard;
        private Label label4;
        private TextBox aCustomerName;
        private ComboBox aType;
        /// <summary>
        /// Starts with an empty handler so OnSearch can be invoked before anyone subscribes.
        /// </summary>
        public event EventHandler OnSearch = delegate (object sender, EventArgs e) {
        };

        private bool _Loading = false;


        private IContainer components = null;

        public FlatSummarySearch()
        {
            this.InitializeComponent();
            // Binding the dropdown's DataSource in LoadType raises SelectedIndexChanged; the flag
            // makes that handler return early.
            this._Loading = true;
            this.LoadType();
            this._Loading = false;
        }

        /// <summary>
        /// Text is returned as typed; empty text means LoadData applies no filter for that field.
        /// </summary>
        public string FlatCode
        {
            set
            {
                this.aCode.Text = value;
            }
            get
            {
                return this.aCode.Text;
            }
        }

        public string CustomerName
        {
            set
            {
                this.aCustomerName.Text = value;
            }
            get
            {
                return this.aCustomerName.Text;
            }
        }

        public string Tel
        {
            set
            {
                this.aTel.Text = value;
            }
            get
            {
                return this.aTel.Text;
            }
        }

        public string SmartCard
        {
            set
            {
                this.aSmartCard.Text = value;
            }
            get
            {
                return this.aSmartCard.Text;
            }
        }



        private void aSearch_Click(object sender, EventArgs e)
        {
            this.OnSearch(this, new EventArgs());
        }

        /// <summary>
        /// Wired to all four text boxes, so Enter in any of them runs the same search as the
        /// button.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.OnSearch(this, new EventArgs());
            }
        }

        /// <summary>
        /// Reads the selected id through Common.GetComboID with -1 as the fallback; the first row's
        /// -1 makes the report ignore contract type.
        /// </summary>
        public long TypeAutoID
        {
            get
            {
                return Common.GetComboID(this.aType, -1L);
            }
        }

        /// <summary>
        /// Inserts a row with id -1 at index 0 before binding, so the "all" entry heads the list
        /// ahead of the name-sorted types.
        /// </summary>
        private void LoadType()
        {
            string strSQL = @"select _auto_id, cot_name from ContractType order by cot_name";
            DataTable dt = Common.DBController.Fill(strSQL);
            DataRow dr = dt.NewRow();
            dr["_auto_id"] = -1;
            dr["cot_name"] = "[所有]";
            dt.Rows.InsertAt(dr, 0);

            this.aType.ValueMember = "_auto_id";
            this.aType.DisplayMember = "cot_name";
            this.aType.DataSource = dt;
        }

        private void FlatSummarySearch_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selection changes during LoadType are skipped; later ones search immediately without
        /// needing the button.
        /// </summary>
        private void aType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._Loading)
                return;
            this.OnSearch(this, new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlatSummarySearch));
            this.aSearch = new memdb.controls.button();
            this.aCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.aTel = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.aSmartCard = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.aCustomerName = new System.Windows.Forms.TextBox();
            this.aType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // aSearch
            // 
            this.aSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aSearch.BackgroundImage")));
            this.aSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aSearch.Caption = "尋找";
            this.aSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aSearch.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aSearch.Image = global::rental.Properties.Resources.query;
            this.aSearch.Key = null;
            this.aSearch.Location = new System.Drawing.Point(852, 7);
            this.aSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aSearch.Name = "aSearch";
            this.aSearch.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aSearch.Size = new System.Drawing.Size(83, 31);
            this.aSearch.TabIndex = 5;
            this.aSearch.Text = "尋找";
            this.aSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aSearch.UseVisualStyleBackColor = false;
            this.aSearch.WidthCount = 1;
            this.aSearch.Click += new System.EventHandler(this.aSearch_Click);
            // 
            // aCode
            // 
            this.aCode.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aCode.Location = new System.Drawing.Point(64, 8);
            this.aCode.Name = "aCode";
            this.aCode.Size = new System.Drawing.Size(90, 28);
            this.aCode.TabIndex = 0;
            this.aCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.label2.Location = new System.Drawing.Point(3, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 20);
            this.label2.TabIndex = 58;
            this.label2.Text = "倉編號:";
            // 
            // aTel
            // 
            this.aTel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aTel.Location = new System.Drawing.Point(417, 8);
            this.aTel.Name = "aTel";
            this.aTel.Size = new System.Drawing.Size(121, 28);
            this.aTel.TabIndex = 2;
            this.aTel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.label1.Location = new System.Drawing.Point(339, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 20);
            this.label1.TabIndex = 60;
            this.label1.Text = "租客電話:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.label3.Location = new System.Drawing.Point(540, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 20);
            this.label3.TabIndex = 60;
            this.label3.Text = "智能卡:";
            // 
            // aSmartCard
            // 
            this.aSmartCard.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aSmartCard.Location = new System.Drawing.Point(603, 8);
            this.aSmartCard.Name = "aSmartCard";
            this.aSmartCard.Size = new System.Drawing.Size(121, 28);
            this.aSmartCard.TabIndex = 3;
            this.aSmartCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.label4.Location = new System.Drawing.Point(157, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 20);
            this.label4.TabIndex = 60;
            this.label4.Text = "租客名稱:";
            // 
            // aCustomerName
            // 
            this.aCustomerName.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aCustomerName.Location = new System.Drawing.Point(234, 8);
            this.aCustomerName.Name = "aCustomerName";
            this.aCustomerName.Size = new System.Drawing.Size(103, 28);
            this.aCustomerName.TabIndex = 1;
            this.aCustomerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // aType
            // 
            this.aType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aType.FormattingEnabled = true;
            this.aType.IntegralHeight = false;
            this.aType.Location = new System.Drawing.Point(730, 8);
            this.aType.MaxDropDownItems = 20;
            this.aType.Name = "aType";
            this.aType.Size = new System.Drawing.Size(104, 28);
            this.aType.TabIndex = 4;
            this.aType.SelectedIndexChanged += new System.EventHandler(this.aType_SelectedIndexChanged);
            // 
            // FlatSummarySearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aType);
            this.Controls.Add(this.aSmartCard);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.aCustomerName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.aTel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.aSearch);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FlatSummarySearch";
            this.Size = new System.Drawing.Size(998, 45);
            this.Load += new System.EventHandler(this.FlatSummarySearch_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
