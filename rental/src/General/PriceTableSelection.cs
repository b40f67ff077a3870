/*
 * A modal price picker built on a UserControl. The static ShowPriceTable creates a form, adds this
 * control, loads the preset buttons and any customer remark, shows it, and copies the results out
 * only when the dialog returns OK. A grid click closes the dialog at once with that price. In
 * calculator mode a grid click instead adds the price to the keypad, and Confirm (the OK button or
 * the keypad's Enter) reads the keypad total. Every path closes the dialog by setting the host
 * form's DialogResult, so the control only finishes a choice when it sits inside a form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace rental.General
{
    /// <summary>
    /// Price picker with three inputs: a grid of preset prices, a keypad for a typed or summed
    /// amount, and an optional tab for the customer's remark and commission.
    /// </summary>
    public class PriceTableSelection : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Button aCancel;
        private System.Windows.Forms.Panel aGridPanel;
        private System.Windows.Forms.Panel aCommandPanel;
        private System.Windows.Forms.Panel aCalculatorPanel;
        private System.Windows.Forms.Panel aPriceTablePanel;
        /// <summary>
        /// Keypad whose Number is the value Confirm returns. In calculator mode it also holds the
        /// running sum of clicked prices.
        /// </summary>
        private SelectionNumber aSelectNumber;
        /// <summary>
        /// Grid of price buttons filled by LoadPriceTable. Its ItemClicked event drives
        /// aPriceTable_ItemClicked.
        /// </summary>
        private ChineseCharSelection aPriceTable;
        private System.Windows.Forms.Label aCaption;
        private System.Windows.Forms.Button aOk;
        private DevExpress.XtraEditors.PictureEdit aInfoPhoto;
        private System.Windows.Forms.TabControl aMainTab;
        private System.Windows.Forms.TabPage aMainTabPage;
        private System.Windows.Forms.TabPage aCustomerTabPage;
        private CustomerRemarkEdit aCustomerRemarkEdit;
        private CommissionInput aCustomerPercent;
        private IContainer components = null;

        /// <summary>
        /// Written by SetAmount, Confirm and a numeric grid click in normal mode. ShowPriceTable
        /// reads it only after an OK result.
        /// </summary>
        public decimal SelectedAmount = 0;
        public string SelectedCaption = "";

        /// <summary>
        /// Static and shared by all instances. ShowPriceTable clears both at the start and fills
        /// them only on OK, so after a cancel they read "".
        /// </summary>
        public static string CustomerRemarkValue = "";

        public static string CustomerPercentValue = "";

        /// <summary>
        /// Decides whether a grid click picks a price and closes the dialog (false) or adds it to
        /// the keypad (true).
        /// </summary>
        public bool CalculatorMode = false;

        public PriceTableSelection()
        {
            InitializeComponent();
            this.aCustomerRemarkEdit.ShowSaveCancel(false);
            this.aCustomerPercent.ShowCommand(false);
        }

        /// <summary>
        /// ShowPriceTable writes this before showing the dialog and reads it back after OK, so
        /// edits made on the customer tab are returned.
        /// </summary>
        public string CustomerRemark
        {
            get { return this.aCustomerRemarkEdit.CustomerRemark; }
            set { this.aCustomerRemarkEdit.CustomerRemark = value; }
        }

        public string CustomerPercent
        {
            get { return aCustomerPercent.GetValue(); }
            set { aCustomerPercent.SetValue(value); }
        }

        /// <summary>
        /// The page is removed, not hidden, and nothing here adds it back. The tab stays gone for
        /// the life of this instance.
        /// </summary>
        public void HideOtherTab()
        {
            this.aMainTab.TabPages.Remove(aCustomerTabPage);
        }

        /// <summary>
        /// Changes visibility only. CustomerPercent still reads the input while it is hidden, so
        /// CustomerPercentValue is filled on OK either way.
        /// </summary>
        public bool CustomerPercentVisible
        {
            get { return aCustomerPercent.Visible; }
            set { aCustomerPercent.Visible = value; }
        }

        /// <summary>
        /// Returns -1 on cancel and otherwise the chosen amount. The remark is preloaded only for
        /// pCustomerAutoID above 0.
        /// </summary>
        public static decimal ShowPriceTable(string pCaption, string pKey, string pDefault = "", bool pCalculatorMode = false, decimal pCalculatorAmount = 0m, Bitmap pBitmap = null, long pCustomerAutoID = -1, bool pShowCustomerTab = false, bool pShowPercent = true)
        {
            CustomerRemarkValue = "";
            CustomerPercentValue = "";
            // Using -1 rather than 0 keeps a cancel apart from a picked price of 0.
            decimal _Result = -1m;
            using (Form _Form = new Form())
            {
                _Form.Text = pCaption;
                _Form.StartPosition = FormStartPosition.CenterScreen;
                _Form.FormBorderStyle = FormBorderStyle.FixedSingle;
                // The prices are loaded before the mode is set. The grid's items are in place
                // before the dialog is shown.
                PriceTableSelection _Control = new PriceTableSelection();
                _Control.LoadPriceTable(pKey, pDefault);
                _Control.Caption = pCaption;
                _Control.CalculatorMode = pCalculatorMode;
                if (!pShowCustomerTab)
                {
                    _Control.HideOtherTab();
                }
                if (pCustomerAutoID > 0)
                {
                    string _CustomerName = "";
                    DataRow _Cusotmer = null;
                    // The customer row comes back through the ref argument. If it stays null, the
                    // remark is set to "" and the editor shows nothing.
                    rental.FloorPlan.FlatCanvas.GetCustomerName(pCustomerAutoID, false, ref _Cusotmer);
                    if (_Cusotmer != null)
                    {
                        _CustomerName = _Cusotmer["cus_remark"].ToString().Trim();
                    }
                    _Control.CustomerRemark = _CustomerName;
                }
                _Control.CustomerPercentVisible = pShowPercent;
                _Control.ShowPhoto(pBitmap);
                // The OK button is hidden by default (see InitializeComponent). Outside calculator
                // mode, the dialog closes only by a grid click, the keypad's Enter, Cancel or the
                // title bar.
                if (pCalculatorMode == true)
                {
                    _Control.NoSorting = true;
                    _Control.SetAmount(pCalculatorAmount);
                    _Control.ShowOkButton();
                }
                _Control.NoSorting = true;
                // Form.Size includes the title bar and border, so 50 is added to the height to
                // keep the docked control from being cut short.
                _Form.Size = new Size(_Control.Width, _Control.Height + 50);
                _Form.Controls.Add(_Control);
                _Control.Dock = DockStyle.Fill;
                // ShowDialog returns once a handler sets the form's DialogResult. Closing through
                // the title bar returns Cancel, so _Result stays -1 and both static values stay
                // "".
                if (_Form.ShowDialog() == DialogResult.OK)
                {
                    _Result = _Control.SelectedAmount;
                    CustomerRemarkValue = _Control.CustomerRemark;
                    CustomerPercentValue = _Control.CustomerPercent;
                }
            }
            return _Result;
        }

        /// <summary>
        /// The control keeps its own copy, so the caller may dispose its bitmap. Passing null hides
        /// the photo area.
        /// </summary>
        public void ShowPhoto(Bitmap pBitmap)
        {
            if (pBitmap != null)
            {
                // Disposing the caller's bitmap later leaves the shown image intact.
                this.aInfoPhoto.Image = pBitmap.Clone() as Bitmap;
                this.aInfoPhoto.Visible = true;
            }
            else
            {
                this.aInfoPhoto.Visible = false;
            }
        }

        /// <summary>
        /// aOk starts invisible, so calculator mode calls this to offer a visible confirm button
        /// besides the keypad's Enter.
        /// </summary>
        public void ShowOkButton()
        {
            aOk.Visible = true;
        }

        /// <summary>
        /// Sets the keypad and the selection together, so confirming without further input returns
        /// pAmount.
        /// </summary>
        public void SetAmount(decimal pAmount)
        {
            this.aSelectNumber.Number = pAmount;
            this.SelectedAmount = pAmount;
            // Formatting with "f0" drops the decimals, so 150.6 is stored as the caption "151".
            this.SelectedCaption = pAmount.ToString("f0");
        }

        public bool NoSorting
        {
            get
            {
                return this.aPriceTable.NoSorting;
            }
            set
            {
                aPriceTable.NoSorting = value;
            }
        }


        /// <summary>
        /// The two-argument Common.GetSetting call takes pDefault as a fallback value. Because of
        /// this, callers can pass a price list directly.
        /// </summary>
        public void LoadPriceTable(string pKey, string pDefault = "")
        {
            // The setting is a "|"-separated list, e.g. "100|200|500" gives three price buttons.
            // An empty setting adds none.
            string _PriceTableSetting = Common.GetSetting(pKey, pDefault);
            if (!String.IsNullOrEmpty(_PriceTableSetting))
            {
                // Splitting on a char array keeps empty entries. "100||200" therefore passes an
                // empty caption, and a click on it fails to parse and does nothing.
                LoadPriceTable(_PriceTableSetting.Split("|".ToCharArray()));
            }
        }

        /// <summary>
        /// Passes the captions to the grid as given. This overload bypasses settings and can be
        /// called with a ready-made list.
        /// </summary>
        public void LoadPriceTable(string[] pPriceList)
        {
            this.aPriceTable.AddCellCaption(pPriceList);
        }

        public string Caption
        {
            get { return this.aCaption.Text; }
            set { this.aCaption.Text = value; }
        }

        private void aCancel_Click(object sender, EventArgs e)
        {
            // When the control is not hosted in a form, nothing happens.
            if (this.FindForm() != null) this.FindForm().DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Takes the amount from the keypad, which in calculator mode holds the running sum.
        /// </summary>
        public void Confirm()
        {
            // Whatever the keypad shows wins, even if a grid click stored another amount earlier.
            // For example, SetAmount(80) followed by typing 120 returns 120.
            this.SelectedAmount = this.aSelectNumber.Number;
            this.SelectedCaption = this.aSelectNumber.Number.ToString("f0");
            // Setting DialogResult on a modal form closes it, which ends ShowDialog in
            // ShowPriceTable.
            if (this.FindForm() != null) this.FindForm().DialogResult = DialogResult.OK;
        }

        private void aOk_Click(object sender, EventArgs e)
        {
            Confirm();
        }

        /// <summary>
        /// The keypad's own Enter key confirms the same way as the OK button. This is the only
        /// confirm path while aOk is hidden.
        /// </summary>
        private void aSelectNumber_EnterPress(object sender, EventArgs e)
        {
            Confirm();
        }

        private void aPriceTable_ItemClicked(object sender, ChineseCharSelection.ItemClickedArgs e)
        {
            // A click that leaves no item selected is ignored.
            if (aPriceTable.SelectedItem == null) return;
            decimal _SelectedAmount;
            _SelectedAmount = 0;
            // In calculator mode each numeric button adds to the keypad, e.g. 100 then 50 shows
            // 150, and the dialog closes only on confirm.
            if (this.CalculatorMode == true)
            {
                if (decimal.TryParse(aPriceTable.SelectedItem.Caption, out _SelectedAmount) == true)
                {
                    this.aSelectNumber.Number += _SelectedAmount;
                }
            }
            else
            {

                // A caption that is not a number is stored here, but the dialog stays open and
                // SelectedAmount is left unchanged.
                this.SelectedCaption = aPriceTable.SelectedItem.Caption;
                // With caption "100", SelectedAmount becomes 100 and the dialog closes with OK.
                // With a caption that is not a number, it remains open.
                if (decimal.TryParse(aPriceTable.SelectedItem.Caption, out _SelectedAmount) == true)
                {
                    this.SelectedAmount = _SelectedAmount;
                    if (this.FindForm() != null) this.FindForm().DialogResult = DialogResult.OK;
                }
            }
        }

        private void aCommission_Load(object sender, EventArgs e)
        {

        }

        private void aCommission_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes designer components, then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The caption sits at the top and the keypad panel is docked right at
        /// 372 pixels wide. The tab control fills the rest: a five-column price grid with fifteen
        /// items per page above the photo area. A second tab holds the remark editor and commission
        /// input. The OK button and the bottom command panel start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.aCancel = new System.Windows.Forms.Button();
            this.aGridPanel = new System.Windows.Forms.Panel();
            this.aPriceTablePanel = new System.Windows.Forms.Panel();
            this.aMainTab = new System.Windows.Forms.TabControl();
            this.aMainTabPage = new System.Windows.Forms.TabPage();
            this.aPriceTable = new ChineseCharSelection();
            this.aInfoPhoto = new DevExpress.XtraEditors.PictureEdit();
            this.aCustomerTabPage = new System.Windows.Forms.TabPage();
            this.aCustomerRemarkEdit = new CustomerRemarkEdit();
            this.aCustomerPercent = new CommissionInput();
            this.aCalculatorPanel = new System.Windows.Forms.Panel();
            this.aOk = new System.Windows.Forms.Button();
            this.aSelectNumber = new SelectionNumber();
            this.aCommandPanel = new System.Windows.Forms.Panel();
            this.aCaption = new System.Windows.Forms.Label();
            this.aGridPanel.SuspendLayout();
            this.aPriceTablePanel.SuspendLayout();
            this.aMainTab.SuspendLayout();
            this.aMainTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aInfoPhoto.Properties)).BeginInit();
            this.aCustomerTabPage.SuspendLayout();
            this.aCalculatorPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aCancel
            // 
            this.aCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aCancel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.aCancel.Location = new System.Drawing.Point(277, 631);
            this.aCancel.Name = "aCancel";
            this.aCancel.Size = new System.Drawing.Size(85, 60);
            this.aCancel.TabIndex = 3;
            this.aCancel.TabStop = false;
            this.aCancel.Text = "取消";
            this.aCancel.UseVisualStyleBackColor = true;
            this.aCancel.Click += new System.EventHandler(this.aCancel_Click);
            // 
            // aGridPanel
            // 
            this.aGridPanel.Controls.Add(this.aPriceTablePanel);
            this.aGridPanel.Controls.Add(this.aCalculatorPanel);
            this.aGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aGridPanel.Location = new System.Drawing.Point(0, 41);
            this.aGridPanel.Name = "aGridPanel";
            this.aGridPanel.Size = new System.Drawing.Size(1084, 701);
            this.aGridPanel.TabIndex = 4;
            // 
            // aPriceTablePanel
            // 
            this.aPriceTablePanel.Controls.Add(this.aMainTab);
            this.aPriceTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aPriceTablePanel.Location = new System.Drawing.Point(0, 0);
            this.aPriceTablePanel.Name = "aPriceTablePanel";
            this.aPriceTablePanel.Padding = new System.Windows.Forms.Padding(10);
            this.aPriceTablePanel.Size = new System.Drawing.Size(712, 701);
            this.aPriceTablePanel.TabIndex = 1;
            // 
            // aMainTab
            // 
            this.aMainTab.Controls.Add(this.aMainTabPage);
            this.aMainTab.Controls.Add(this.aCustomerTabPage);
            this.aMainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMainTab.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aMainTab.Location = new System.Drawing.Point(10, 10);
            this.aMainTab.Name = "aMainTab";
            this.aMainTab.SelectedIndex = 0;
            this.aMainTab.Size = new System.Drawing.Size(692, 681);
            this.aMainTab.TabIndex = 3;
            // 
            // aMainTabPage
            // 
            this.aMainTabPage.Controls.Add(this.aPriceTable);
            this.aMainTabPage.Controls.Add(this.aInfoPhoto);
            this.aMainTabPage.Location = new System.Drawing.Point(4, 35);
            this.aMainTabPage.Name = "aMainTabPage";
            this.aMainTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.aMainTabPage.Size = new System.Drawing.Size(684, 642);
            this.aMainTabPage.TabIndex = 0;
            this.aMainTabPage.Text = "一般資料";
            this.aMainTabPage.UseVisualStyleBackColor = true;
            // 
            // aPriceTable
            // 
            this.aPriceTable.ButtonBackColor = System.Drawing.Color.White;
            this.aPriceTable.ButtonBorderColor = System.Drawing.Color.Black;
            this.aPriceTable.ButtonForeColor = System.Drawing.Color.Black;
            this.aPriceTable.ColumnCount = 5;
            this.aPriceTable.CurrentPageIndex = 0;
            this.aPriceTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aPriceTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aPriceTable.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.aPriceTable.GroupFilter = "";
            this.aPriceTable.HighLightSelectedItem = false;
            this.aPriceTable.Location = new System.Drawing.Point(3, 3);
            this.aPriceTable.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.aPriceTable.MaxStroke = -1;
            this.aPriceTable.MinStroke = -1;
            this.aPriceTable.Name = "aPriceTable";
            this.aPriceTable.NoSorting = false;
            this.aPriceTable.PageItemCount = 15;
            this.aPriceTable.Size = new System.Drawing.Size(678, 465);
            this.aPriceTable.TabIndex = 0;
            this.aPriceTable.TextBackColor = System.Drawing.Color.White;
            this.aPriceTable.TextBorderColor = System.Drawing.Color.Black;
            this.aPriceTable.TextForeColor = System.Drawing.Color.Black;
            this.aPriceTable.ItemClicked += new System.EventHandler<ChineseCharSelection.ItemClickedArgs>(this.aPriceTable_ItemClicked);
            // 
            // aInfoPhoto
            // 
            this.aInfoPhoto.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aInfoPhoto.Location = new System.Drawing.Point(3, 468);
            this.aInfoPhoto.Name = "aInfoPhoto";
            this.aInfoPhoto.Properties.AllowFocused = false;
            this.aInfoPhoto.Properties.AllowScrollViaMouseDrag = true;
            this.aInfoPhoto.Properties.AllowZoomOnMouseWheel = DevExpress.Utils.DefaultBoolean.False;
            this.aInfoPhoto.Properties.NullText = " ";
            this.aInfoPhoto.Properties.Padding = new System.Windows.Forms.Padding(5);
            this.aInfoPhoto.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.aInfoPhoto.Properties.ShowMenu = false;
            this.aInfoPhoto.Properties.ShowScrollBars = true;
            this.aInfoPhoto.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            this.aInfoPhoto.Properties.ZoomingOperationMode = DevExpress.XtraEditors.Repository.ZoomingOperationMode.ScaleOuterIfNeeded;
            this.aInfoPhoto.Size = new System.Drawing.Size(678, 171);
            this.aInfoPhoto.TabIndex = 2;
            // 
            // aCustomerTabPage
            // 
            this.aCustomerTabPage.Controls.Add(this.aCustomerRemarkEdit);
            this.aCustomerTabPage.Controls.Add(this.aCustomerPercent);
            this.aCustomerTabPage.Location = new System.Drawing.Point(4, 35);
            this.aCustomerTabPage.Name = "aCustomerTabPage";
            this.aCustomerTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.aCustomerTabPage.Size = new System.Drawing.Size(684, 642);
            this.aCustomerTabPage.TabIndex = 1;
            this.aCustomerTabPage.Text = "其他資料";
            this.aCustomerTabPage.UseVisualStyleBackColor = true;
            // 
            // aCustomerRemarkEdit
            // 
            this.aCustomerRemarkEdit.CustomerRemark = "";
            this.aCustomerRemarkEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aCustomerRemarkEdit.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.aCustomerRemarkEdit.Location = new System.Drawing.Point(3, 3);
            this.aCustomerRemarkEdit.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.aCustomerRemarkEdit.Name = "aCustomerRemarkEdit";
            this.aCustomerRemarkEdit.Size = new System.Drawing.Size(678, 174);
            this.aCustomerRemarkEdit.TabIndex = 0;
            // 
            // aCustomerPercent
            // 
            this.aCustomerPercent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aCustomerPercent.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCustomerPercent.IsDelete = false;
            this.aCustomerPercent.Location = new System.Drawing.Point(3, 177);
            this.aCustomerPercent.Margin = new System.Windows.Forms.Padding(4);
            this.aCustomerPercent.Name = "aCustomerPercent";
            this.aCustomerPercent.Size = new System.Drawing.Size(678, 462);
            this.aCustomerPercent.TabIndex = 1;
            // 
            // aCalculatorPanel
            // 
            this.aCalculatorPanel.Controls.Add(this.aOk);
            this.aCalculatorPanel.Controls.Add(this.aCancel);
            this.aCalculatorPanel.Controls.Add(this.aSelectNumber);
            this.aCalculatorPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.aCalculatorPanel.Location = new System.Drawing.Point(712, 0);
            this.aCalculatorPanel.Name = "aCalculatorPanel";
            this.aCalculatorPanel.Size = new System.Drawing.Size(372, 701);
            this.aCalculatorPanel.TabIndex = 0;
            // 
            // aOk
            // 
            this.aOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aOk.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold);
            this.aOk.Location = new System.Drawing.Point(97, 631);
            this.aOk.Name = "aOk";
            this.aOk.Size = new System.Drawing.Size(174, 60);
            this.aOk.TabIndex = 4;
            this.aOk.TabStop = false;
            this.aOk.Text = "確定";
            this.aOk.UseVisualStyleBackColor = true;
            this.aOk.Visible = false;
            this.aOk.Click += new System.EventHandler(this.aOk_Click);
            // 
            // aSelectNumber
            // 
            this.aSelectNumber.Caption = "";
            this.aSelectNumber.CaptionVisible = false;
            this.aSelectNumber.Decimal = 0;
            this.aSelectNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.aSelectNumber.EnterCaption = "確定";
            this.aSelectNumber.EnterVisible = true;
            this.aSelectNumber.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aSelectNumber.Location = new System.Drawing.Point(0, 0);
            this.aSelectNumber.Margin = new System.Windows.Forms.Padding(5);
            this.aSelectNumber.MaxLength = 10;
            this.aSelectNumber.NagVisible = true;
            this.aSelectNumber.Name = "aSelectNumber";
            this.aSelectNumber.NoCaption = false;
            this.aSelectNumber.Number = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.aSelectNumber.NumberAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.aSelectNumber.Size = new System.Drawing.Size(372, 364);
            this.aSelectNumber.TabIndex = 0;
            this.aSelectNumber.UseFirstClear = false;
            this.aSelectNumber.ValueState = true;
            this.aSelectNumber.EnterPress += new System.EventHandler(this.aSelectNumber_EnterPress);
            // 
            // aCommandPanel
            // 
            this.aCommandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aCommandPanel.Location = new System.Drawing.Point(0, 742);
            this.aCommandPanel.Name = "aCommandPanel";
            this.aCommandPanel.Size = new System.Drawing.Size(1084, 73);
            this.aCommandPanel.TabIndex = 5;
            this.aCommandPanel.Visible = false;
            // 
            // aCaption
            // 
            this.aCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.aCaption.Font = new System.Drawing.Font("Microsoft JhengHei UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCaption.Location = new System.Drawing.Point(0, 0);
            this.aCaption.Name = "aCaption";
            this.aCaption.Size = new System.Drawing.Size(1084, 41);
            this.aCaption.TabIndex = 4;
            this.aCaption.Text = "備註";
            this.aCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PriceTableSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aGridPanel);
            this.Controls.Add(this.aCommandPanel);
            this.Controls.Add(this.aCaption);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "PriceTableSelection";
            this.Size = new System.Drawing.Size(1084, 815);
            this.aGridPanel.ResumeLayout(false);
            this.aPriceTablePanel.ResumeLayout(false);
            this.aMainTab.ResumeLayout(false);
            this.aMainTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aInfoPhoto.Properties)).EndInit();
            this.aCustomerTabPage.ResumeLayout(false);
            this.aCalculatorPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
