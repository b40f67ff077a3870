namespace rental.FloorPlan
{
    partial class FloorPlanForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloorPlanForm));
            this.aAddBox = new System.Windows.Forms.Button();
            this.aDockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.hideContainerLeft = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.aLegendDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.aCommandTypeGroup = new System.Windows.Forms.GroupBox();
            this.aCommandTypeLabel = new System.Windows.Forms.Label();
            this.aFloorPlanStatusGroup = new System.Windows.Forms.GroupBox();
            this.aRentStatusGroup = new System.Windows.Forms.GroupBox();
            this.aRentStatus = new System.Windows.Forms.Label();
            this.aRentPaidStatus = new System.Windows.Forms.Label();
            this.hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.aMonthDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.aCalendar = new rental.General.EventCalendar();
            this.aMonthPanel = new System.Windows.Forms.Panel();
            this.aMonthCaption = new System.Windows.Forms.Label();
            this.aNextMonth = new System.Windows.Forms.Button();
            this.aPreviewMonth = new System.Windows.Forms.Button();
            this.aSelectedCaption = new System.Windows.Forms.Label();
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.aToolDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.aAlignDown = new System.Windows.Forms.Button();
            this.aAlignTop = new System.Windows.Forms.Button();
            this.aMoveDown = new System.Windows.Forms.Button();
            this.aAlignRight = new System.Windows.Forms.Button();
            this.aMoveUp = new System.Windows.Forms.Button();
            this.aAlignLeft = new System.Windows.Forms.Button();
            this.aMoveRight = new System.Windows.Forms.Button();
            this.aMoveLeft = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.aGroupListRefresh = new System.Windows.Forms.Button();
            this.aGroupList = new System.Windows.Forms.ComboBox();
            this.aClose = new System.Windows.Forms.Button();
            this.aImport = new System.Windows.Forms.Button();
            this.aExport = new System.Windows.Forms.Button();
            this.aCopy = new System.Windows.Forms.Button();
            this.aSizeDelete = new System.Windows.Forms.Button();
            this.aSizeAdd = new System.Windows.Forms.Button();
            this.aSave = new System.Windows.Forms.Button();
            this.aDeleteBox = new System.Windows.Forms.Button();
            this.panelContainer2 = new DevExpress.XtraBars.Docking.DockPanel();
            this.aPropertyDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.aProperty = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.aPropertyDescription = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.aRentDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer4 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.aRentPanel = new System.Windows.Forms.Panel();
            this.aPriceDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer5 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.aPriceRateAmount2 = new memdb.controls.numberinput();
            this.label4 = new System.Windows.Forms.Label();
            this.aPriceGridSelect = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.aPriceRateAmount = new memdb.controls.numberinput();
            this.aPriceRateType = new System.Windows.Forms.ComboBox();
            this.aCanvas = new rental.FloorPlan.FlatCanvas();
            this.aStatusBar = new System.Windows.Forms.StatusStrip();
            this.aStatusTooltips = new System.Windows.Forms.ToolStripStatusLabel();
            this.aUpdateStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.aTopPanel = new System.Windows.Forms.Panel();
            this.aInterval = new System.Windows.Forms.ComboBox();
            this.aChangeDate = new System.Windows.Forms.Button();
            this.aFloorPlan = new System.Windows.Forms.ComboBox();
            this.aSearch = new System.Windows.Forms.Button();
            this.aDate = new System.Windows.Forms.DateTimePicker();
            this.aDateCaption = new System.Windows.Forms.Label();
            this.aShowLog = new System.Windows.Forms.Button();
            this.aPrintTableLog = new System.Windows.Forms.Button();
            this.aPrintCustomerLog = new System.Windows.Forms.Button();
            this.aCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.aDockManager)).BeginInit();
            this.hideContainerLeft.SuspendLayout();
            this.aLegendDockPanel.SuspendLayout();
            this.controlContainer3.SuspendLayout();
            this.aCommandTypeGroup.SuspendLayout();
            this.aRentStatusGroup.SuspendLayout();
            this.hideContainerRight.SuspendLayout();
            this.aMonthDockPanel.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            this.aMonthPanel.SuspendLayout();
            this.panelContainer1.SuspendLayout();
            this.aToolDockPanel.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.panelContainer2.SuspendLayout();
            this.aPropertyDockPanel.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aProperty)).BeginInit();
            this.aRentDockPanel.SuspendLayout();
            this.controlContainer4.SuspendLayout();
            this.aPriceDockPanel.SuspendLayout();
            this.controlContainer5.SuspendLayout();
            this.aStatusBar.SuspendLayout();
            this.aTopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aAddBox
            // 
            this.aAddBox.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aAddBox.Location = new System.Drawing.Point(3, 13);
            this.aAddBox.Name = "aAddBox";
            this.aAddBox.Size = new System.Drawing.Size(135, 33);
            this.aAddBox.TabIndex = 0;
            this.aAddBox.Text = "新增區域";
            this.aAddBox.UseVisualStyleBackColor = true;
            this.aAddBox.Click += new System.EventHandler(this.aAddBox_Click);
            // 
            // aDockManager
            // 
            this.aDockManager.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerLeft,
            this.hideContainerRight});
            this.aDockManager.DockingOptions.ShowCloseButton = false;
            this.aDockManager.Form = this;
            this.aDockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1});
            this.aDockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane"});
            // 
            // hideContainerLeft
            // 
            this.hideContainerLeft.BackColor = System.Drawing.SystemColors.Control;
            this.hideContainerLeft.Controls.Add(this.aLegendDockPanel);
            this.hideContainerLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.hideContainerLeft.Location = new System.Drawing.Point(0, 0);
            this.hideContainerLeft.Name = "hideContainerLeft";
            this.hideContainerLeft.Size = new System.Drawing.Size(20, 592);
            // 
            // aLegendDockPanel
            // 
            this.aLegendDockPanel.Controls.Add(this.controlContainer3);
            this.aLegendDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.aLegendDockPanel.FloatVertical = true;
            this.aLegendDockPanel.ID = new System.Guid("2108294e-5152-4bff-bada-1c908bf7b262");
            this.aLegendDockPanel.Location = new System.Drawing.Point(0, 0);
            this.aLegendDockPanel.Name = "aLegendDockPanel";
            this.aLegendDockPanel.OriginalSize = new System.Drawing.Size(222, 362);
            this.aLegendDockPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.aLegendDockPanel.SavedIndex = 0;
            this.aLegendDockPanel.Size = new System.Drawing.Size(222, 417);
            this.aLegendDockPanel.Text = "圖表圖例";
            this.aLegendDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // controlContainer3
            // 
            this.controlContainer3.Controls.Add(this.aCommandTypeGroup);
            this.controlContainer3.Controls.Add(this.aFloorPlanStatusGroup);
            this.controlContainer3.Controls.Add(this.aRentStatusGroup);
            this.controlContainer3.Location = new System.Drawing.Point(4, 23);
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(214, 390);
            this.controlContainer3.TabIndex = 0;
            // 
            // aCommandTypeGroup
            // 
            this.aCommandTypeGroup.Controls.Add(this.aCommandTypeLabel);
            this.aCommandTypeGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aCommandTypeGroup.Location = new System.Drawing.Point(0, 225);
            this.aCommandTypeGroup.Name = "aCommandTypeGroup";
            this.aCommandTypeGroup.Size = new System.Drawing.Size(214, 165);
            this.aCommandTypeGroup.TabIndex = 51;
            this.aCommandTypeGroup.TabStop = false;
            this.aCommandTypeGroup.Text = "功能列表";
            // 
            // aCommandTypeLabel
            // 
            this.aCommandTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aCommandTypeLabel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCommandTypeLabel.Location = new System.Drawing.Point(3, 28);
            this.aCommandTypeLabel.Name = "aCommandTypeLabel";
            this.aCommandTypeLabel.Padding = new System.Windows.Forms.Padding(5);
            this.aCommandTypeLabel.Size = new System.Drawing.Size(208, 134);
            this.aCommandTypeLabel.TabIndex = 48;
            this.aCommandTypeLabel.Text = "label1";
            // 
            // aFloorPlanStatusGroup
            // 
            this.aFloorPlanStatusGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.aFloorPlanStatusGroup.Location = new System.Drawing.Point(0, 106);
            this.aFloorPlanStatusGroup.Name = "aFloorPlanStatusGroup";
            this.aFloorPlanStatusGroup.Size = new System.Drawing.Size(214, 119);
            this.aFloorPlanStatusGroup.TabIndex = 50;
            this.aFloorPlanStatusGroup.TabStop = false;
            this.aFloorPlanStatusGroup.Text = "平面圖圖例";
            this.aFloorPlanStatusGroup.Visible = false;
            // 
            // aRentStatusGroup
            // 
            this.aRentStatusGroup.Controls.Add(this.aRentStatus);
            this.aRentStatusGroup.Controls.Add(this.aRentPaidStatus);
            this.aRentStatusGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.aRentStatusGroup.Location = new System.Drawing.Point(0, 0);
            this.aRentStatusGroup.Name = "aRentStatusGroup";
            this.aRentStatusGroup.Size = new System.Drawing.Size(214, 106);
            this.aRentStatusGroup.TabIndex = 49;
            this.aRentStatusGroup.TabStop = false;
            this.aRentStatusGroup.Text = "租用狀況圖例";
            this.aRentStatusGroup.Visible = false;
            // 
            // aRentStatus
            // 
            this.aRentStatus.AutoSize = true;
            this.aRentStatus.Location = new System.Drawing.Point(20, 35);
            this.aRentStatus.Name = "aRentStatus";
            this.aRentStatus.Size = new System.Drawing.Size(64, 24);
            this.aRentStatus.TabIndex = 47;
            this.aRentStatus.Text = "label1";
            // 
            // aRentPaidStatus
            // 
            this.aRentPaidStatus.AutoSize = true;
            this.aRentPaidStatus.Location = new System.Drawing.Point(20, 69);
            this.aRentPaidStatus.Name = "aRentPaidStatus";
            this.aRentPaidStatus.Size = new System.Drawing.Size(64, 24);
            this.aRentPaidStatus.TabIndex = 48;
            this.aRentPaidStatus.Text = "label1";
            // 
            // hideContainerRight
            // 
            this.hideContainerRight.BackColor = System.Drawing.SystemColors.Control;
            this.hideContainerRight.Controls.Add(this.aMonthDockPanel);
            this.hideContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.hideContainerRight.Location = new System.Drawing.Point(1162, 0);
            this.hideContainerRight.Name = "hideContainerRight";
            this.hideContainerRight.Size = new System.Drawing.Size(20, 592);
            // 
            // aMonthDockPanel
            // 
            this.aMonthDockPanel.Controls.Add(this.controlContainer2);
            this.aMonthDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.aMonthDockPanel.FloatSize = new System.Drawing.Size(281, 241);
            this.aMonthDockPanel.ID = new System.Guid("f4fc6f5b-2d80-49f6-8b40-5cb9c747e6c6");
            this.aMonthDockPanel.Location = new System.Drawing.Point(0, 0);
            this.aMonthDockPanel.Name = "aMonthDockPanel";
            this.aMonthDockPanel.OriginalSize = new System.Drawing.Size(263, 139);
            this.aMonthDockPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.aMonthDockPanel.SavedIndex = 1;
            this.aMonthDockPanel.Size = new System.Drawing.Size(263, 417);
            this.aMonthDockPanel.Text = "租用狀況";
            this.aMonthDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // controlContainer2
            // 
            this.controlContainer2.Controls.Add(this.aCalendar);
            this.controlContainer2.Controls.Add(this.aMonthPanel);
            this.controlContainer2.Controls.Add(this.aSelectedCaption);
            this.controlContainer2.Location = new System.Drawing.Point(4, 23);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(255, 390);
            this.controlContainer2.TabIndex = 0;
            // 
            // aCalendar
            // 
            this.aCalendar.BackColor = System.Drawing.Color.White;
            this.aCalendar.Date = new System.DateTime(2017, 3, 7, 0, 0, 0, 0);
            this.aCalendar.DayBoxSize = 20;
            this.aCalendar.Dock = System.Windows.Forms.DockStyle.Top;
            this.aCalendar.Font = new System.Drawing.Font("Microsoft JhengHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCalendar.Location = new System.Drawing.Point(0, 50);
            this.aCalendar.Margin = new System.Windows.Forms.Padding(4);
            this.aCalendar.Name = "aCalendar";
            this.aCalendar.ShowIsDone = false;
            this.aCalendar.Size = new System.Drawing.Size(255, 240);
            this.aCalendar.TabIndex = 0;
            this.aCalendar.Today = new System.DateTime(2017, 3, 7, 0, 0, 0, 0);
            this.aCalendar.WeeknameList = ((System.Collections.Generic.Dictionary<int, string>)(resources.GetObject("aCalendar.WeeknameList")));
            this.aCalendar.OnBeforeCellDraw += new System.EventHandler<rental.General.EventCalendar.DrawInfoArgs>(this.aCalendar_OnBeforeCellDraw);
            this.aCalendar.OnAfterCellDraw += new System.EventHandler<rental.General.EventCalendar.DrawInfoArgs>(this.aCalendar_OnAfterCellDraw);
            // 
            // aMonthPanel
            // 
            this.aMonthPanel.Controls.Add(this.aMonthCaption);
            this.aMonthPanel.Controls.Add(this.aNextMonth);
            this.aMonthPanel.Controls.Add(this.aPreviewMonth);
            this.aMonthPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.aMonthPanel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aMonthPanel.Location = new System.Drawing.Point(0, 24);
            this.aMonthPanel.Name = "aMonthPanel";
            this.aMonthPanel.Size = new System.Drawing.Size(255, 26);
            this.aMonthPanel.TabIndex = 8;
            // 
            // aMonthCaption
            // 
            this.aMonthCaption.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aMonthCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMonthCaption.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aMonthCaption.Location = new System.Drawing.Point(36, 0);
            this.aMonthCaption.Name = "aMonthCaption";
            this.aMonthCaption.Size = new System.Drawing.Size(183, 26);
            this.aMonthCaption.TabIndex = 2;
            this.aMonthCaption.Text = "-";
            this.aMonthCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.aMonthCaption.Click += new System.EventHandler(this.aMonthCaption_Click);
            // 
            // aNextMonth
            // 
            this.aNextMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aNextMonth.Dock = System.Windows.Forms.DockStyle.Right;
            this.aNextMonth.Location = new System.Drawing.Point(219, 0);
            this.aNextMonth.Name = "aNextMonth";
            this.aNextMonth.Size = new System.Drawing.Size(36, 26);
            this.aNextMonth.TabIndex = 1;
            this.aNextMonth.TabStop = false;
            this.aNextMonth.Text = ">";
            this.aNextMonth.UseVisualStyleBackColor = true;
            this.aNextMonth.Click += new System.EventHandler(this.aNextMonth_Click);
            // 
            // aPreviewMonth
            // 
            this.aPreviewMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aPreviewMonth.Dock = System.Windows.Forms.DockStyle.Left;
            this.aPreviewMonth.Location = new System.Drawing.Point(0, 0);
            this.aPreviewMonth.Name = "aPreviewMonth";
            this.aPreviewMonth.Size = new System.Drawing.Size(36, 26);
            this.aPreviewMonth.TabIndex = 0;
            this.aPreviewMonth.TabStop = false;
            this.aPreviewMonth.Text = "<";
            this.aPreviewMonth.UseVisualStyleBackColor = true;
            this.aPreviewMonth.Click += new System.EventHandler(this.aPreviewMonth_Click);
            // 
            // aSelectedCaption
            // 
            this.aSelectedCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.aSelectedCaption.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aSelectedCaption.Location = new System.Drawing.Point(0, 0);
            this.aSelectedCaption.Name = "aSelectedCaption";
            this.aSelectedCaption.Size = new System.Drawing.Size(255, 24);
            this.aSelectedCaption.TabIndex = 46;
            this.aSelectedCaption.Text = "-";
            this.aSelectedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelContainer1
            // 
            this.panelContainer1.Controls.Add(this.aToolDockPanel);
            this.panelContainer1.Controls.Add(this.panelContainer2);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelContainer1.ID = new System.Guid("5328c920-acba-4c95-b135-e15ddbdf4353");
            this.panelContainer1.Location = new System.Drawing.Point(869, 0);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(293, 200);
            this.panelContainer1.Size = new System.Drawing.Size(293, 592);
            this.panelContainer1.Text = "panelContainer1";
            // 
            // aToolDockPanel
            // 
            this.aToolDockPanel.Controls.Add(this.dockPanel1_Container);
            this.aToolDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.aToolDockPanel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aToolDockPanel.ID = new System.Guid("68af4e48-5e03-4185-94ae-4b7ae732081d");
            this.aToolDockPanel.Location = new System.Drawing.Point(0, 0);
            this.aToolDockPanel.Name = "aToolDockPanel";
            this.aToolDockPanel.OriginalSize = new System.Drawing.Size(293, 301);
            this.aToolDockPanel.Size = new System.Drawing.Size(293, 397);
            this.aToolDockPanel.Text = "設計工具";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.aAlignDown);
            this.dockPanel1_Container.Controls.Add(this.aAlignTop);
            this.dockPanel1_Container.Controls.Add(this.aMoveDown);
            this.dockPanel1_Container.Controls.Add(this.aAlignRight);
            this.dockPanel1_Container.Controls.Add(this.aMoveUp);
            this.dockPanel1_Container.Controls.Add(this.aAlignLeft);
            this.dockPanel1_Container.Controls.Add(this.aMoveRight);
            this.dockPanel1_Container.Controls.Add(this.aMoveLeft);
            this.dockPanel1_Container.Controls.Add(this.label7);
            this.dockPanel1_Container.Controls.Add(this.aGroupListRefresh);
            this.dockPanel1_Container.Controls.Add(this.aGroupList);
            this.dockPanel1_Container.Controls.Add(this.aClose);
            this.dockPanel1_Container.Controls.Add(this.aImport);
            this.dockPanel1_Container.Controls.Add(this.aExport);
            this.dockPanel1_Container.Controls.Add(this.aCopy);
            this.dockPanel1_Container.Controls.Add(this.aSizeDelete);
            this.dockPanel1_Container.Controls.Add(this.aSizeAdd);
            this.dockPanel1_Container.Controls.Add(this.aSave);
            this.dockPanel1_Container.Controls.Add(this.aDeleteBox);
            this.dockPanel1_Container.Controls.Add(this.aAddBox);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(285, 370);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // aAlignDown
            // 
            this.aAlignDown.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aAlignDown.Image = ((System.Drawing.Image)(resources.GetObject("aAlignDown.Image")));
            this.aAlignDown.Location = new System.Drawing.Point(172, 264);
            this.aAlignDown.Name = "aAlignDown";
            this.aAlignDown.Size = new System.Drawing.Size(49, 45);
            this.aAlignDown.TabIndex = 54;
            this.aAlignDown.TabStop = false;
            this.aAlignDown.UseVisualStyleBackColor = true;
            this.aAlignDown.Click += new System.EventHandler(this.OnCellButtonClicked);
            // 
            // aAlignTop
            // 
            this.aAlignTop.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aAlignTop.Image = ((System.Drawing.Image)(resources.GetObject("aAlignTop.Image")));
            this.aAlignTop.Location = new System.Drawing.Point(117, 264);
            this.aAlignTop.Name = "aAlignTop";
            this.aAlignTop.Size = new System.Drawing.Size(49, 45);
            this.aAlignTop.TabIndex = 53;
            this.aAlignTop.TabStop = false;
            this.aAlignTop.UseVisualStyleBackColor = true;
            this.aAlignTop.Click += new System.EventHandler(this.OnCellButtonClicked);
            // 
            // aMoveDown
            // 
            this.aMoveDown.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("aMoveDown.Image")));
            this.aMoveDown.Location = new System.Drawing.Point(172, 213);
            this.aMoveDown.Name = "aMoveDown";
            this.aMoveDown.Size = new System.Drawing.Size(49, 45);
            this.aMoveDown.TabIndex = 50;
            this.aMoveDown.TabStop = false;
            this.aMoveDown.UseVisualStyleBackColor = true;
            this.aMoveDown.Click += new System.EventHandler(this.OnCellButtonClicked);
            // 
            // aAlignRight
            // 
            this.aAlignRight.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aAlignRight.Image = ((System.Drawing.Image)(resources.GetObject("aAlignRight.Image")));
            this.aAlignRight.Location = new System.Drawing.Point(62, 264);
            this.aAlignRight.Name = "aAlignRight";
            this.aAlignRight.Size = new System.Drawing.Size(49, 45);
            this.aAlignRight.TabIndex = 52;
            this.aAlignRight.TabStop = false;
            this.aAlignRight.UseVisualStyleBackColor = true;
            this.aAlignRight.Click += new System.EventHandler(this.OnCellButtonClicked);
            // 
            // aMoveUp
            // 
            this.aMoveUp.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("aMoveUp.Image")));
            this.aMoveUp.Location = new System.Drawing.Point(117, 213);
            this.aMoveUp.Name = "aMoveUp";
            this.aMoveUp.Size = new System.Drawing.Size(49, 45);
            this.aMoveUp.TabIndex = 49;
            this.aMoveUp.TabStop = false;
            this.aMoveUp.UseVisualStyleBackColor = true;
            this.aMoveUp.Click += new System.EventHandler(this.OnCellButtonClicked);
            // 
            // aAlignLeft
            // 
            this.aAlignLeft.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aAlignLeft.Image = ((System.Drawing.Image)(resources.GetObject("aAlignLeft.Image")));
            this.aAlignLeft.Location = new System.Drawing.Point(7, 264);
            this.aAlignLeft.Name = "aAlignLeft";
            this.aAlignLeft.Size = new System.Drawing.Size(49, 45);
            this.aAlignLeft.TabIndex = 51;
            this.aAlignLeft.TabStop = false;
            this.aAlignLeft.UseVisualStyleBackColor = true;
            this.aAlignLeft.Click += new System.EventHandler(this.OnCellButtonClicked);
            // 
            // aMoveRight
            // 
            this.aMoveRight.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aMoveRight.Image = ((System.Drawing.Image)(resources.GetObject("aMoveRight.Image")));
            this.aMoveRight.Location = new System.Drawing.Point(62, 213);
            this.aMoveRight.Name = "aMoveRight";
            this.aMoveRight.Size = new System.Drawing.Size(49, 45);
            this.aMoveRight.TabIndex = 48;
            this.aMoveRight.TabStop = false;
            this.aMoveRight.UseVisualStyleBackColor = true;
            this.aMoveRight.Click += new System.EventHandler(this.OnCellButtonClicked);
            // 
            // aMoveLeft
            // 
            this.aMoveLeft.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("aMoveLeft.Image")));
            this.aMoveLeft.Location = new System.Drawing.Point(7, 213);
            this.aMoveLeft.Name = "aMoveLeft";
            this.aMoveLeft.Size = new System.Drawing.Size(49, 45);
            this.aMoveLeft.TabIndex = 47;
            this.aMoveLeft.TabStop = false;
            this.aMoveLeft.UseVisualStyleBackColor = true;
            this.aMoveLeft.Click += new System.EventHandler(this.OnCellButtonClicked);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 320);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 26);
            this.label7.TabIndex = 46;
            this.label7.Text = "分類:";
            // 
            // aGroupListRefresh
            // 
            this.aGroupListRefresh.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aGroupListRefresh.Location = new System.Drawing.Point(220, 315);
            this.aGroupListRefresh.Name = "aGroupListRefresh";
            this.aGroupListRefresh.Size = new System.Drawing.Size(57, 34);
            this.aGroupListRefresh.TabIndex = 8;
            this.aGroupListRefresh.Text = "更新";
            this.aGroupListRefresh.UseVisualStyleBackColor = true;
            this.aGroupListRefresh.Click += new System.EventHandler(this.aGroupListRefresh_Click);
            // 
            // aGroupList
            // 
            this.aGroupList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aGroupList.FormattingEnabled = true;
            this.aGroupList.Location = new System.Drawing.Point(71, 315);
            this.aGroupList.Name = "aGroupList";
            this.aGroupList.Size = new System.Drawing.Size(143, 34);
            this.aGroupList.Sorted = true;
            this.aGroupList.TabIndex = 7;
            this.aGroupList.SelectedIndexChanged += new System.EventHandler(this.aGroupList_SelectedIndexChanged);
            // 
            // aClose
            // 
            this.aClose.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aClose.Location = new System.Drawing.Point(139, 173);
            this.aClose.Name = "aClose";
            this.aClose.Size = new System.Drawing.Size(135, 33);
            this.aClose.TabIndex = 7;
            this.aClose.Text = "取消";
            this.aClose.UseVisualStyleBackColor = true;
            this.aClose.Click += new System.EventHandler(this.aClose_Click);
            // 
            // aImport
            // 
            this.aImport.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aImport.Location = new System.Drawing.Point(139, 130);
            this.aImport.Name = "aImport";
            this.aImport.Size = new System.Drawing.Size(135, 33);
            this.aImport.TabIndex = 8;
            this.aImport.Text = "匯入";
            this.aImport.UseVisualStyleBackColor = true;
            this.aImport.Click += new System.EventHandler(this.aImport_Click);
            // 
            // aExport
            // 
            this.aExport.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aExport.Location = new System.Drawing.Point(139, 91);
            this.aExport.Name = "aExport";
            this.aExport.Size = new System.Drawing.Size(135, 33);
            this.aExport.TabIndex = 7;
            this.aExport.Text = "匯出";
            this.aExport.UseVisualStyleBackColor = true;
            this.aExport.Click += new System.EventHandler(this.aExport_Click);
            // 
            // aCopy
            // 
            this.aCopy.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aCopy.Location = new System.Drawing.Point(3, 91);
            this.aCopy.Name = "aCopy";
            this.aCopy.Size = new System.Drawing.Size(135, 33);
            this.aCopy.TabIndex = 4;
            this.aCopy.Text = "複製";
            this.aCopy.UseVisualStyleBackColor = true;
            this.aCopy.Click += new System.EventHandler(this.aCopy_Click);
            // 
            // aSizeDelete
            // 
            this.aSizeDelete.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aSizeDelete.Location = new System.Drawing.Point(139, 52);
            this.aSizeDelete.Name = "aSizeDelete";
            this.aSizeDelete.Size = new System.Drawing.Size(135, 33);
            this.aSizeDelete.TabIndex = 3;
            this.aSizeDelete.Text = "縮細";
            this.aSizeDelete.UseVisualStyleBackColor = true;
            this.aSizeDelete.Click += new System.EventHandler(this.aSizeDelete_Click);
            // 
            // aSizeAdd
            // 
            this.aSizeAdd.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aSizeAdd.Location = new System.Drawing.Point(3, 52);
            this.aSizeAdd.Name = "aSizeAdd";
            this.aSizeAdd.Size = new System.Drawing.Size(135, 33);
            this.aSizeAdd.TabIndex = 2;
            this.aSizeAdd.Text = "加大";
            this.aSizeAdd.UseVisualStyleBackColor = true;
            this.aSizeAdd.Click += new System.EventHandler(this.aSizeAdd_Click);
            // 
            // aSave
            // 
            this.aSave.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aSave.Location = new System.Drawing.Point(3, 173);
            this.aSave.Name = "aSave";
            this.aSave.Size = new System.Drawing.Size(135, 33);
            this.aSave.TabIndex = 5;
            this.aSave.Text = "儲存及關閉";
            this.aSave.UseVisualStyleBackColor = true;
            this.aSave.Click += new System.EventHandler(this.aSave_Click);
            // 
            // aDeleteBox
            // 
            this.aDeleteBox.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aDeleteBox.Location = new System.Drawing.Point(139, 13);
            this.aDeleteBox.Name = "aDeleteBox";
            this.aDeleteBox.Size = new System.Drawing.Size(135, 33);
            this.aDeleteBox.TabIndex = 1;
            this.aDeleteBox.Text = "刪除區域";
            this.aDeleteBox.UseVisualStyleBackColor = true;
            this.aDeleteBox.Click += new System.EventHandler(this.aDeleteBox_Click);
            // 
            // panelContainer2
            // 
            this.panelContainer2.ActiveChild = this.aPropertyDockPanel;
            this.panelContainer2.Controls.Add(this.aPropertyDockPanel);
            this.panelContainer2.Controls.Add(this.aRentDockPanel);
            this.panelContainer2.Controls.Add(this.aPriceDockPanel);
            this.panelContainer2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelContainer2.FloatVertical = true;
            this.panelContainer2.ID = new System.Guid("5a79c913-f876-4c11-8b7c-b4a660cb489e");
            this.panelContainer2.Location = new System.Drawing.Point(0, 397);
            this.panelContainer2.Name = "panelContainer2";
            this.panelContainer2.OriginalSize = new System.Drawing.Size(293, 291);
            this.panelContainer2.Size = new System.Drawing.Size(293, 195);
            this.panelContainer2.Tabbed = true;
            this.panelContainer2.Text = "panelContainer2";
            // 
            // aPropertyDockPanel
            // 
            this.aPropertyDockPanel.Controls.Add(this.controlContainer1);
            this.aPropertyDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.aPropertyDockPanel.FloatVertical = true;
            this.aPropertyDockPanel.ID = new System.Guid("c8bad0d5-d2ed-414a-ab09-e8d1ea652710");
            this.aPropertyDockPanel.Location = new System.Drawing.Point(4, 23);
            this.aPropertyDockPanel.Name = "aPropertyDockPanel";
            this.aPropertyDockPanel.OriginalSize = new System.Drawing.Size(285, 236);
            this.aPropertyDockPanel.Size = new System.Drawing.Size(285, 140);
            this.aPropertyDockPanel.Text = "特性設定";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.aProperty);
            this.controlContainer1.Controls.Add(this.aPropertyDescription);
            this.controlContainer1.Location = new System.Drawing.Point(0, 0);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(285, 140);
            this.controlContainer1.TabIndex = 0;
            // 
            // aProperty
            // 
            this.aProperty.AutoGenerateRows = true;
            this.aProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aProperty.Location = new System.Drawing.Point(0, 0);
            this.aProperty.Name = "aProperty";
            this.aProperty.OptionsBehavior.ResizeRowHeaders = false;
            this.aProperty.OptionsBehavior.ResizeRowValues = false;
            this.aProperty.Size = new System.Drawing.Size(285, 58);
            this.aProperty.TabIndex = 0;
            this.aProperty.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.aProperty_CellValueChanged);
            // 
            // aPropertyDescription
            // 
            this.aPropertyDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aPropertyDescription.Location = new System.Drawing.Point(0, 58);
            this.aPropertyDescription.Name = "aPropertyDescription";
            this.aPropertyDescription.PropertyGrid = this.aProperty;
            this.aPropertyDescription.Size = new System.Drawing.Size(285, 82);
            this.aPropertyDescription.TabIndex = 1;
            this.aPropertyDescription.TabStop = false;
            // 
            // aRentDockPanel
            // 
            this.aRentDockPanel.Controls.Add(this.controlContainer4);
            this.aRentDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.aRentDockPanel.FloatVertical = true;
            this.aRentDockPanel.ID = new System.Guid("253bb525-4db4-45a1-8637-ccf08e815fbe");
            this.aRentDockPanel.Location = new System.Drawing.Point(4, 23);
            this.aRentDockPanel.Name = "aRentDockPanel";
            this.aRentDockPanel.OriginalSize = new System.Drawing.Size(285, 236);
            this.aRentDockPanel.Size = new System.Drawing.Size(285, 140);
            this.aRentDockPanel.Text = "租金資料";
            this.aRentDockPanel.Click += new System.EventHandler(this.aRentDockPanel_Click);
            // 
            // controlContainer4
            // 
            this.controlContainer4.Controls.Add(this.label2);
            this.controlContainer4.Controls.Add(this.label1);
            this.controlContainer4.Controls.Add(this.aRentPanel);
            this.controlContainer4.Location = new System.Drawing.Point(0, 0);
            this.controlContainer4.Name = "controlContainer4";
            this.controlContainer4.Size = new System.Drawing.Size(285, 140);
            this.controlContainer4.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(171, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 24);
            this.label2.TabIndex = 7;
            this.label2.Text = "租金";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(241, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "按金";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aRentPanel
            // 
            this.aRentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.aRentPanel.Location = new System.Drawing.Point(0, 30);
            this.aRentPanel.Name = "aRentPanel";
            this.aRentPanel.Padding = new System.Windows.Forms.Padding(5);
            this.aRentPanel.Size = new System.Drawing.Size(326, 110);
            this.aRentPanel.TabIndex = 0;
            // 
            // aPriceDockPanel
            // 
            this.aPriceDockPanel.Controls.Add(this.controlContainer5);
            this.aPriceDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.aPriceDockPanel.ID = new System.Guid("1c613373-723d-44b5-b636-d44c00ffe56c");
            this.aPriceDockPanel.Location = new System.Drawing.Point(4, 23);
            this.aPriceDockPanel.Name = "aPriceDockPanel";
            this.aPriceDockPanel.OriginalSize = new System.Drawing.Size(285, 236);
            this.aPriceDockPanel.Size = new System.Drawing.Size(285, 140);
            this.aPriceDockPanel.Text = "金額資料";
            // 
            // controlContainer5
            // 
            this.controlContainer5.Controls.Add(this.label6);
            this.controlContainer5.Controls.Add(this.label5);
            this.controlContainer5.Controls.Add(this.aPriceRateAmount2);
            this.controlContainer5.Controls.Add(this.label4);
            this.controlContainer5.Controls.Add(this.aPriceGridSelect);
            this.controlContainer5.Controls.Add(this.label3);
            this.controlContainer5.Controls.Add(this.aPriceRateAmount);
            this.controlContainer5.Controls.Add(this.aPriceRateType);
            this.controlContainer5.Location = new System.Drawing.Point(0, 0);
            this.controlContainer5.Name = "controlContainer5";
            this.controlContainer5.Size = new System.Drawing.Size(285, 140);
            this.controlContainer5.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 127);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 24);
            this.label6.TabIndex = 48;
            this.label6.Text = "金額2:";
            this.label6.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 24);
            this.label5.TabIndex = 49;
            this.label5.Text = "牌種:";
            // 
            // aPriceRateAmount2
            // 
            this.aPriceRateAmount2.AllowDecimal = true;
            this.aPriceRateAmount2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.aPriceRateAmount2.Location = new System.Drawing.Point(106, 123);
            this.aPriceRateAmount2.Name = "aPriceRateAmount2";
            this.aPriceRateAmount2.Size = new System.Drawing.Size(88, 32);
            this.aPriceRateAmount2.TabIndex = 3;
            this.aPriceRateAmount2.Text = "0";
            this.aPriceRateAmount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aPriceRateAmount2.Visible = false;
            this.aPriceRateAmount2.TextChanged += new System.EventHandler(this.aPriceRateAmount_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 24);
            this.label4.TabIndex = 47;
            this.label4.Text = "金額計法:";
            // 
            // aPriceGridSelect
            // 
            this.aPriceGridSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aPriceGridSelect.FormattingEnabled = true;
            this.aPriceGridSelect.Location = new System.Drawing.Point(106, 47);
            this.aPriceGridSelect.Name = "aPriceGridSelect";
            this.aPriceGridSelect.Size = new System.Drawing.Size(147, 32);
            this.aPriceGridSelect.TabIndex = 1;
            this.aPriceGridSelect.SelectedIndexChanged += new System.EventHandler(this.aPriceGridSelect_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 24);
            this.label3.TabIndex = 46;
            this.label3.Text = "金額1:";
            this.label3.Visible = false;
            // 
            // aPriceRateAmount
            // 
            this.aPriceRateAmount.AllowDecimal = true;
            this.aPriceRateAmount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.aPriceRateAmount.Location = new System.Drawing.Point(106, 85);
            this.aPriceRateAmount.Name = "aPriceRateAmount";
            this.aPriceRateAmount.Size = new System.Drawing.Size(88, 32);
            this.aPriceRateAmount.TabIndex = 2;
            this.aPriceRateAmount.Text = "0";
            this.aPriceRateAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aPriceRateAmount.Visible = false;
            this.aPriceRateAmount.TextChanged += new System.EventHandler(this.aPriceRateAmount_TextChanged);
            // 
            // aPriceRateType
            // 
            this.aPriceRateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aPriceRateType.FormattingEnabled = true;
            this.aPriceRateType.Location = new System.Drawing.Point(106, 9);
            this.aPriceRateType.Name = "aPriceRateType";
            this.aPriceRateType.Size = new System.Drawing.Size(147, 32);
            this.aPriceRateType.TabIndex = 0;
            this.aPriceRateType.SelectedIndexChanged += new System.EventHandler(this.aPriceRateType_SelectedIndexChanged);
            // 
            // aCanvas
            // 
            this.aCanvas.CaptionDisplayType = rental.FloorPlan.FlatCanvas.CaptionType.Inline;
            this.aCanvas.ControlMovingMode = false;
            this.aCanvas.Cursor = System.Windows.Forms.Cursors.Default;
            this.aCanvas.DefaultCursor = System.Windows.Forms.Cursors.Default;
            this.aCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aCanvas.DrawVisibleOnly = false;
            this.aCanvas.Font = new System.Drawing.Font("Verdana", 10F);
            this.aCanvas.InSelection = false;
            this.aCanvas.Location = new System.Drawing.Point(20, 48);
            this.aCanvas.MainHeaderBackColor = System.Drawing.Color.LightGray;
            this.aCanvas.MainHeaderForeColor = System.Drawing.Color.White;
            this.aCanvas.Margin = new System.Windows.Forms.Padding(4);
            this.aCanvas.Name = "aCanvas";
            this.aCanvas.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.aCanvas.SelectionCornerColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.aCanvas.ShowUnitStatus = true;
            this.aCanvas.Size = new System.Drawing.Size(849, 544);
            this.aCanvas.TabIndex = 3;
            this.aCanvas.UseGenderColor = true;
            this.aCanvas.UnitSelected += new System.EventHandler(this.aCanvas_UnitSelected);
            this.aCanvas.ItemClicked += new System.EventHandler<DraviNia.Canvas.ItemClickedArgs>(this.aCanvas_ItemClicked);
            this.aCanvas.MouseClick += new System.Windows.Forms.MouseEventHandler(this.aCanvas_MouseClick);
            this.aCanvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.aCanvas_MouseMove);
            // 
            // aStatusBar
            // 
            this.aStatusBar.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aStatusTooltips,
            this.aUpdateStatus});
            this.aStatusBar.Location = new System.Drawing.Point(0, 592);
            this.aStatusBar.Name = "aStatusBar";
            this.aStatusBar.Size = new System.Drawing.Size(1182, 29);
            this.aStatusBar.TabIndex = 5;
            this.aStatusBar.Text = "statusStrip1";
            // 
            // aStatusTooltips
            // 
            this.aStatusTooltips.Name = "aStatusTooltips";
            this.aStatusTooltips.Size = new System.Drawing.Size(18, 24);
            this.aStatusTooltips.Text = "-";
            // 
            // aUpdateStatus
            // 
            this.aUpdateStatus.Name = "aUpdateStatus";
            this.aUpdateStatus.Size = new System.Drawing.Size(1149, 24);
            this.aUpdateStatus.Spring = true;
            this.aUpdateStatus.Text = "-";
            this.aUpdateStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aTopPanel
            // 
            this.aTopPanel.Controls.Add(this.aInterval);
            this.aTopPanel.Controls.Add(this.aChangeDate);
            this.aTopPanel.Controls.Add(this.aFloorPlan);
            this.aTopPanel.Controls.Add(this.aSearch);
            this.aTopPanel.Controls.Add(this.aDate);
            this.aTopPanel.Controls.Add(this.aDateCaption);
            this.aTopPanel.Controls.Add(this.aShowLog);
            this.aTopPanel.Controls.Add(this.aPrintTableLog);
            this.aTopPanel.Controls.Add(this.aPrintCustomerLog);
            this.aTopPanel.Controls.Add(this.aCaption);
            this.aTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.aTopPanel.Location = new System.Drawing.Point(20, 0);
            this.aTopPanel.Name = "aTopPanel";
            this.aTopPanel.Size = new System.Drawing.Size(849, 48);
            this.aTopPanel.TabIndex = 0;
            // 
            // aInterval
            // 
            this.aInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aInterval.FormattingEnabled = true;
            this.aInterval.Location = new System.Drawing.Point(502, 8);
            this.aInterval.Name = "aInterval";
            this.aInterval.Size = new System.Drawing.Size(140, 32);
            this.aInterval.TabIndex = 49;
            this.aInterval.SelectedIndexChanged += new System.EventHandler(this.aInterval_SelectedIndexChanged);
            // 
            // aChangeDate
            // 
            this.aChangeDate.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aChangeDate.Location = new System.Drawing.Point(239, 9);
            this.aChangeDate.Name = "aChangeDate";
            this.aChangeDate.Size = new System.Drawing.Size(107, 33);
            this.aChangeDate.TabIndex = 48;
            this.aChangeDate.Text = "更改日期";
            this.aChangeDate.UseVisualStyleBackColor = true;
            this.aChangeDate.Click += new System.EventHandler(this.aChangeDate_Click);
            // 
            // aFloorPlan
            // 
            this.aFloorPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aFloorPlan.FormattingEnabled = true;
            this.aFloorPlan.Location = new System.Drawing.Point(352, 9);
            this.aFloorPlan.Name = "aFloorPlan";
            this.aFloorPlan.Size = new System.Drawing.Size(144, 32);
            this.aFloorPlan.TabIndex = 1;
            this.aFloorPlan.Visible = false;
            this.aFloorPlan.SelectedIndexChanged += new System.EventHandler(this.aFloorPlan_SelectedIndexChanged);
            // 
            // aSearch
            // 
            this.aSearch.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aSearch.Location = new System.Drawing.Point(429, 8);
            this.aSearch.Name = "aSearch";
            this.aSearch.Size = new System.Drawing.Size(88, 33);
            this.aSearch.TabIndex = 2;
            this.aSearch.Text = "重整";
            this.aSearch.UseVisualStyleBackColor = true;
            this.aSearch.Click += new System.EventHandler(this.aSearch_Click);
            // 
            // aDate
            // 
            this.aDate.CustomFormat = "yyyy/MM/dd";
            this.aDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aDate.Location = new System.Drawing.Point(68, 9);
            this.aDate.Name = "aDate";
            this.aDate.Size = new System.Drawing.Size(165, 32);
            this.aDate.TabIndex = 0;
            this.aDate.ValueChanged += new System.EventHandler(this.aDate_ValueChanged);
            // 
            // aDateCaption
            // 
            this.aDateCaption.AutoSize = true;
            this.aDateCaption.Location = new System.Drawing.Point(10, 13);
            this.aDateCaption.Name = "aDateCaption";
            this.aDateCaption.Size = new System.Drawing.Size(52, 24);
            this.aDateCaption.TabIndex = 45;
            this.aDateCaption.Text = "日期:";
            // 
            // aShowLog
            // 
            this.aShowLog.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aShowLog.Location = new System.Drawing.Point(648, 7);
            this.aShowLog.Name = "aShowLog";
            this.aShowLog.Size = new System.Drawing.Size(75, 33);
            this.aShowLog.TabIndex = 50;
            this.aShowLog.Text = "Log";
            this.aShowLog.UseVisualStyleBackColor = true;
            this.aShowLog.Click += new System.EventHandler(this.aShowLog_Click);
            // 
            // aPrintTableLog
            // 
            this.aPrintTableLog.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aPrintTableLog.Location = new System.Drawing.Point(747, 8);
            this.aPrintTableLog.Name = "aPrintTableLog";
            this.aPrintTableLog.Size = new System.Drawing.Size(100, 33);
            this.aPrintTableLog.TabIndex = 51;
            this.aPrintTableLog.Text = "列印枱號紙";
            this.aPrintTableLog.UseVisualStyleBackColor = true;
            this.aPrintTableLog.Click += new System.EventHandler(this.aPrintTableLog_Click);
            // 
            // aPrintCustomerLog
            // 
            this.aPrintCustomerLog.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F);
            this.aPrintCustomerLog.Location = new System.Drawing.Point(718, 8);
            this.aPrintCustomerLog.Name = "aPrintCustomerLog";
            this.aPrintCustomerLog.Size = new System.Drawing.Size(100, 33);
            this.aPrintCustomerLog.TabIndex = 51;
            this.aPrintCustomerLog.Text = "列印入場紙";
            this.aPrintCustomerLog.UseVisualStyleBackColor = true;
            this.aPrintCustomerLog.Click += new System.EventHandler(this.aPrintCustomerLog_Click);
            // 
            // aCaption
            // 
            this.aCaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.aCaption.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCaption.Location = new System.Drawing.Point(668, 0);
            this.aCaption.Name = "aCaption";
            this.aCaption.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.aCaption.Size = new System.Drawing.Size(181, 48);
            this.aCaption.TabIndex = 47;
            this.aCaption.Text = "-";
            this.aCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FloorPlanForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1182, 621);
            this.Controls.Add(this.aCanvas);
            this.Controls.Add(this.aTopPanel);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.hideContainerLeft);
            this.Controls.Add(this.hideContainerRight);
            this.Controls.Add(this.aStatusBar);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "FloorPlanForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "平面圖設計";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FloorPlanForm_FormClosing);
            this.Shown += new System.EventHandler(this.FloorPlanForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FloorPlanForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.aDockManager)).EndInit();
            this.hideContainerLeft.ResumeLayout(false);
            this.aLegendDockPanel.ResumeLayout(false);
            this.controlContainer3.ResumeLayout(false);
            this.aCommandTypeGroup.ResumeLayout(false);
            this.aRentStatusGroup.ResumeLayout(false);
            this.aRentStatusGroup.PerformLayout();
            this.hideContainerRight.ResumeLayout(false);
            this.aMonthDockPanel.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            this.aMonthPanel.ResumeLayout(false);
            this.panelContainer1.ResumeLayout(false);
            this.aToolDockPanel.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            this.panelContainer2.ResumeLayout(false);
            this.aPropertyDockPanel.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aProperty)).EndInit();
            this.aRentDockPanel.ResumeLayout(false);
            this.controlContainer4.ResumeLayout(false);
            this.aPriceDockPanel.ResumeLayout(false);
            this.controlContainer5.ResumeLayout(false);
            this.controlContainer5.PerformLayout();
            this.aStatusBar.ResumeLayout(false);
            this.aStatusBar.PerformLayout();
            this.aTopPanel.ResumeLayout(false);
            this.aTopPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button aAddBox;
        private DevExpress.XtraBars.Docking.DockManager aDockManager;
        private DevExpress.XtraBars.Docking.DockPanel aToolDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private FlatCanvas aCanvas;
        private System.Windows.Forms.Button aDeleteBox;
        private DevExpress.XtraBars.Docking.DockPanel aPropertyDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraVerticalGrid.PropertyGridControl aProperty;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl aPropertyDescription;
        private System.Windows.Forms.Button aSave;
        private System.Windows.Forms.StatusStrip aStatusBar;
        private System.Windows.Forms.ToolStripStatusLabel aStatusTooltips;
        private System.Windows.Forms.Panel aTopPanel;
        private System.Windows.Forms.DateTimePicker aDate;
        private System.Windows.Forms.Label aDateCaption;
        private System.Windows.Forms.Button aSearch;
        private System.Windows.Forms.Label aCaption;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.Docking.DockPanel aMonthDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
        private rental.General.EventCalendar aCalendar;
        private System.Windows.Forms.Panel aMonthPanel;
        private System.Windows.Forms.Label aMonthCaption;
        private System.Windows.Forms.Button aNextMonth;
        private System.Windows.Forms.Button aPreviewMonth;
        private System.Windows.Forms.Label aSelectedCaption;
        private System.Windows.Forms.Button aSizeDelete;
        private System.Windows.Forms.Button aSizeAdd;
        private System.Windows.Forms.ComboBox aFloorPlan;
        private System.Windows.Forms.Label aRentPaidStatus;
        private System.Windows.Forms.Label aRentStatus;
        private DevExpress.XtraBars.Docking.DockPanel aLegendDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
        private System.Windows.Forms.GroupBox aFloorPlanStatusGroup;
        private System.Windows.Forms.GroupBox aRentStatusGroup;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerLeft;
        private DevExpress.XtraBars.Docking.DockPanel aRentDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer4;
        private System.Windows.Forms.Panel aRentPanel;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button aCopy;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
        private System.Windows.Forms.Button aExport;
        private System.Windows.Forms.Button aImport;
        private System.Windows.Forms.Button aClose;
        private DevExpress.XtraBars.Docking.DockPanel aPriceDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer5;
        private System.Windows.Forms.Label label3;
        private memdb.controls.numberinput aPriceRateAmount;
        private System.Windows.Forms.ComboBox aPriceRateType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox aCommandTypeGroup;
        private System.Windows.Forms.Label aCommandTypeLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox aPriceGridSelect;
        private System.Windows.Forms.ToolStripStatusLabel aUpdateStatus;
        private System.Windows.Forms.Button aChangeDate;
        private System.Windows.Forms.Label label6;
        private memdb.controls.numberinput aPriceRateAmount2;
        private System.Windows.Forms.ComboBox aInterval;
        private System.Windows.Forms.Button aShowLog;
        private System.Windows.Forms.Button aPrintCustomerLog;
        private System.Windows.Forms.Button aPrintTableLog;
        private System.Windows.Forms.ComboBox aGroupList;
        private System.Windows.Forms.Button aGroupListRefresh;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button aAlignDown;
        private System.Windows.Forms.Button aAlignTop;
        private System.Windows.Forms.Button aMoveDown;
        private System.Windows.Forms.Button aAlignRight;
        private System.Windows.Forms.Button aMoveUp;
        private System.Windows.Forms.Button aAlignLeft;
        private System.Windows.Forms.Button aMoveRight;
        private System.Windows.Forms.Button aMoveLeft;
    }
}
