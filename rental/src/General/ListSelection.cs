/*
 * Lets a user build a list of feature tags with two ChineseCharSelection grids inside a DevExpress
 * splitter. The left grid holds the chosen tags, and the right grid lists enabled rows read from
 * the CustomerFeature table. A caller fills the right grid with LoadAvailableFeatures, seeds the
 * left with LoadSelectedFeatures, and reads the selection back as one string with
 * GetSelectedString. Clicking a right-hand item copies it to the left unless its caption is
 * already there, and clicking a left-hand item removes it; both clicks raise SelectedChanged. The
 * arrow button and the right pane's VisibleChanged handler toggle the pane and keep the arrow text
 * in step, and _Enabled gates both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;

namespace rental.General
{
    /// <summary>
    /// Two-pane feature picker. The left pane holds the chosen tags. The right pane lists enabled
    /// CustomerFeature rows, and clicking one adds it to the left.
    /// </summary>
    public class ListSelection : UserControl
    {
        #region Private attributes
        private DevExpress.XtraEditors.SplitContainerControl aMainPanel;
        /// <summary>
        /// Left grid of chosen tags; each item is removed when it is clicked.
        /// </summary>
        private ChineseCharSelection aSelectedItem;
        /// <summary>
        /// Right grid, refilled from the database by LoadAvailableFeatures.
        /// </summary>
        private ChineseCharSelection aAvailableItem;
        private Button aShowAvailable;
        private Panel aSplitPanel;
        #endregion

        #region Public attributes
        /// <summary>
        /// Raised when the selected items change
        /// </summary>
        public event EventHandler SelectedChanged = delegate { };

        /// <summary>
        /// Read by the toggle and visibility handlers. Assigning it directly changes no controls,
        /// so set it through SetEnabled, which also updates the strip and the pane.
        /// </summary>
        public bool _Enabled = true;
        /// <summary>
        /// Caption of the last item clicked in the available grid; stays empty until the first
        /// click.
        /// </summary>
        public string LastAvailableCaption = "";
        #endregion

        #region Override methods
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化元件
        /// </summary>
        private void InitializeComponent()
        {
            this.aMainPanel = new DevExpress.XtraEditors.SplitContainerControl();
            this.aSelectedItem = new rental.General.ChineseCharSelection();
            this.aSplitPanel = new System.Windows.Forms.Panel();
            this.aShowAvailable = new System.Windows.Forms.Button();
            this.aAvailableItem = new rental.General.ChineseCharSelection();
            ((System.ComponentModel.ISupportInitialize)(this.aMainPanel)).BeginInit();
            this.aMainPanel.SuspendLayout();
            this.aSplitPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aMainPanel
            // 
            this.aMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMainPanel.Location = new System.Drawing.Point(0, 0);
            this.aMainPanel.Name = "aMainPanel";
            // 
            // aMainPanel.Panel1
            // 
            this.aMainPanel.Panel1.AppearanceCaption.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.aMainPanel.Panel1.AppearanceCaption.Options.UseFont = true;
            this.aMainPanel.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.aMainPanel.Panel1.Controls.Add(this.aSelectedItem);
            this.aMainPanel.Panel1.Controls.Add(this.aSplitPanel);
            this.aMainPanel.Panel1.MinSize = 400;
            this.aMainPanel.Panel1.Padding = new System.Windows.Forms.Padding(5);
            this.aMainPanel.Panel1.ShowCaption = true;
            this.aMainPanel.Panel1.Text = "已選";
            // 
            // aMainPanel.Panel2
            // 
            this.aMainPanel.Panel2.AppearanceCaption.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.aMainPanel.Panel2.AppearanceCaption.Options.UseFont = true;
            this.aMainPanel.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.aMainPanel.Panel2.Controls.Add(this.aAvailableItem);
            this.aMainPanel.Panel2.MinSize = 200;
            this.aMainPanel.Panel2.Padding = new System.Windows.Forms.Padding(5);
            this.aMainPanel.Panel2.ShowCaption = true;
            this.aMainPanel.Panel2.Text = "可選";
            this.aMainPanel.Panel2.VisibleChanged += new System.EventHandler(this.aMainPanel_Panel2_VisibleChanged);
            this.aMainPanel.ShowCaption = true;
            this.aMainPanel.Size = new System.Drawing.Size(628, 371);
            this.aMainPanel.SplitterPosition = 300;
            this.aMainPanel.TabIndex = 0;
            this.aMainPanel.Text = "splitContainerControl1";
            // 
            // aSelectedItem
            // 
            this.aSelectedItem.ButtonBackColor = System.Drawing.Color.White;
            this.aSelectedItem.ButtonBorderColor = System.Drawing.Color.Black;
            this.aSelectedItem.ButtonForeColor = System.Drawing.Color.Black;
            this.aSelectedItem.ColumnCount = 3;
            this.aSelectedItem.CurrentPageIndex = 0;
            this.aSelectedItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aSelectedItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aSelectedItem.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.aSelectedItem.GroupFilter = "";
            this.aSelectedItem.HighLightSelectedItem = false;
            this.aSelectedItem.Location = new System.Drawing.Point(5, 5);
            this.aSelectedItem.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.aSelectedItem.MaxStroke = -1;
            this.aSelectedItem.MinStroke = -1;
            this.aSelectedItem.Name = "aSelectedItem";
            this.aSelectedItem.NoSorting = false;
            this.aSelectedItem.PageItemCount = 11;
            this.aSelectedItem.Size = new System.Drawing.Size(334, 325);
            this.aSelectedItem.TabIndex = 0;
            this.aSelectedItem.TextBackColor = System.Drawing.Color.White;
            this.aSelectedItem.TextBorderColor = System.Drawing.Color.Black;
            this.aSelectedItem.TextForeColor = System.Drawing.Color.Black;
            this.aSelectedItem.ItemClicked += new System.EventHandler<rental.General.ChineseCharSelection.ItemClickedArgs>(this.aSelectedItem_ItemClicked);
            // 
            // aSplitPanel
            // 
            this.aSplitPanel.Controls.Add(this.aShowAvailable);
            this.aSplitPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.aSplitPanel.Location = new System.Drawing.Point(339, 5);
            this.aSplitPanel.Name = "aSplitPanel";
            this.aSplitPanel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.aSplitPanel.Size = new System.Drawing.Size(52, 325);
            this.aSplitPanel.TabIndex = 2;
            // 
            // aShowAvailable
            // 
            this.aShowAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aShowAvailable.Location = new System.Drawing.Point(5, 0);
            this.aShowAvailable.Name = "aShowAvailable";
            this.aShowAvailable.Size = new System.Drawing.Size(47, 325);
            this.aShowAvailable.TabIndex = 1;
            this.aShowAvailable.TabStop = false;
            this.aShowAvailable.Text = ">>";
            this.aShowAvailable.UseVisualStyleBackColor = true;
            this.aShowAvailable.Click += new System.EventHandler(this.aShowAvailable_Click);
            // 
            // aAvailableItem
            // 
            this.aAvailableItem.ButtonBackColor = System.Drawing.Color.White;
            this.aAvailableItem.ButtonBorderColor = System.Drawing.Color.Black;
            this.aAvailableItem.ButtonForeColor = System.Drawing.Color.Black;
            this.aAvailableItem.ColumnCount = 6;
            this.aAvailableItem.CurrentPageIndex = 0;
            this.aAvailableItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aAvailableItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aAvailableItem.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.aAvailableItem.GroupFilter = "";
            this.aAvailableItem.HighLightSelectedItem = false;
            this.aAvailableItem.Location = new System.Drawing.Point(5, 5);
            this.aAvailableItem.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.aAvailableItem.MaxStroke = -1;
            this.aAvailableItem.MinStroke = -1;
            this.aAvailableItem.Name = "aAvailableItem";
            this.aAvailableItem.NoSorting = false;
            this.aAvailableItem.PageItemCount = 25;
            this.aAvailableItem.Size = new System.Drawing.Size(209, 325);
            this.aAvailableItem.TabIndex = 0;
            this.aAvailableItem.TextBackColor = System.Drawing.Color.White;
            this.aAvailableItem.TextBorderColor = System.Drawing.Color.Black;
            this.aAvailableItem.TextForeColor = System.Drawing.Color.Black;
            this.aAvailableItem.ItemClicked += new System.EventHandler<rental.General.ChineseCharSelection.ItemClickedArgs>(this.aAvailableItem_ItemClicked);
            // 
            // ListSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12, 26);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aMainPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "ListSelection";
            this.Size = new System.Drawing.Size(628, 371);
            ((System.ComponentModel.ISupportInitialize)(this.aMainPanel)).EndInit();
            this.aMainPanel.ResumeLayout(false);
            this.aSplitPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public ListSelection()
        {
            InitializeComponent();
        }
          
        /// <summary>
        /// Disabling hides the toggle strip, and the toggle click and visibility handlers then
        /// ignore input, so the button text is not updated.
        /// </summary>
        public void SetEnabled(bool pEnabled)
        {
            _Enabled = pEnabled;
            RefreshEnabled();
        }

        public void HideAvailable()
        {
            // Collapses the right pane without checking _Enabled or setting the arrow text. When
            // the control is enabled, the VisibleChanged handler then updates the arrow.
            aMainPanel.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
        }
                
        public void RefreshEnabled()
        {
            // Re-enabling always collapses the available pane.
            if (_Enabled)
            {
                aSplitPanel.Visible = true;
                ShowAvailable(false);
                // Set directly because no VisibleChanged occurs, and so nothing updates the arrow,
                // if the pane was already hidden.
                aShowAvailable.Text = "<<";
            }
            else
            {
                aSplitPanel.Visible = false;
            }
        }

        public void ClearSelected()
        {
            // Empties the left grid without raising SelectedChanged.
            aSelectedItem.ClearCellList();
            aSelectedItem.Invalidate();
        }

        public void ShowAvailable(bool pVisible)
        {
            if (pVisible) aMainPanel.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
            else aMainPanel.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
        }

        public void SetAvailableColumnCount(int pColumnCount)
        {
            aAvailableItem.ColumnCount = pColumnCount;
        }

        public void SetSelectedColumnCount(int pColumnCount)
        {
            aSelectedItem.ColumnCount = pColumnCount;
        }

        public void LoadSelectedFeatures(string pFeatures)
        {
            // pFeatures must not be null. Items are appended to the current selection, not
            // replacing it.
            if (!string.IsNullOrEmpty(pFeatures.Trim()))
            {
                // Splits on spaces as well as commas, so "a , b" gives "a" and "b", and a tag
                // containing a space becomes two tags.
                string[] _Features = pFeatures.Split(" ,".ToArray(), StringSplitOptions.RemoveEmptyEntries);
                // No SelectedChanged is raised for this load.
                aSelectedItem.AddCellCaption(_Features);
            }
        }
        
        public void LoadAvailableFeatures(long pGroupAutoID = -1)
        {            
            string _SQL = "select * from CustomerFeature where fea_enabled=1";
            // A zero or negative group id loads enabled features from every group.
            if (pGroupAutoID > 0) 
            {
                _SQL += " and fea_group_auto_id = " + pGroupAutoID;
            } 
            // The query runs before the grid is cleared, so a query that throws leaves the
            // previous items shown.
            DataTable _Table = Common.DBController.Fill(_SQL);

            aAvailableItem.ClearCellList();
            foreach (DataRow _Row in _Table.Rows) 
            {
                long _FeatureAutoID = Convert.ToInt64(_Row["_auto_id"]);
                // A DBNull in fea_stroke or fea_index makes Convert throw.
                int _stroke = Convert.ToInt32(_Row["fea_stroke"]);
                int _index = Convert.ToInt32(_Row["fea_index"]);
                // fea_index goes in the slot that aAvailableItem_ItemClicked reads back as IsTop.
                // The group is passed as an empty string, so items copied to the left grid carry
                // an empty Group.
                aAvailableItem.AddCellItem(_FeatureAutoID, _Row["fea_name"].ToString(), _stroke, _index, "");
            }
            aAvailableItem.Invalidate();
        }

        public string GetSelectedString()
        {
            // Captions are trimmed, so tags "A" and " B" give "A , B".
            IEnumerable<string> _List = from _Item in aSelectedItem.CellList
                                        select _Item.Caption.Trim();

            if (_List.Count() > 0)
            {
                // Uses the " , " separator that LoadSelectedFeatures splits back into the same
                // captions.
                return string.Join(" , ", _List.ToList());
            }
            else
            {
                // An empty selection yields an empty string, which LoadSelectedFeatures ignores
                // when it is read back in.
                return "";
            }
        }

        private void aSelectedItem_ItemClicked(object sender, ChineseCharSelection.ItemClickedArgs e)
        {
            if (e.Item != null)
            {
                // Clicking a chosen tag drops it from the selection. The available grid is
                // repainted as well.
                aSelectedItem.RemoveItem(e.Item);
                aAvailableItem.Invalidate();
                aSelectedItem.Invalidate();
                SelectedChanged(this, new EventArgs());
            }
        }

        private void aAvailableItem_ItemClicked(object sender, ChineseCharSelection.ItemClickedArgs e)
        {
            if (e.Item != null)
            {
                // Recorded even when the caption is already selected.
                LastAvailableCaption = e.Item.Caption;
                // Duplicates are detected by caption, not by AutoID.
                if (aSelectedItem.FindItem(e.Item.Caption)==null) aSelectedItem.AddCellItem(e.Item.AutoID, e.Item.Caption, e.Item.Stroke, e.Item.IsTop, e.Item.Group);
                aAvailableItem.Invalidate();
                aSelectedItem.Invalidate();
                // Raised even when nothing was added.
                SelectedChanged(this, new EventArgs());
            }
        }

        private void aShowAvailable_Click(object sender, EventArgs e)
        {
            if (!_Enabled) return;
            
            // ">>" means the available pane is open, so this click closes it. "<<" reopens it.
            if (aShowAvailable.Text == ">>") ShowAvailable(false);
            else if (aShowAvailable.Text == "<<") ShowAvailable(true);

            // Focus moves to the splitter after every enabled click, even when the text matches
            // neither arrow.
            aMainPanel.Focus();
        }

        private void aMainPanel_Panel2_VisibleChanged(object sender, EventArgs e)
        {
            // While the control is disabled the arrow text is left unchanged, and RefreshEnabled
            // resets it when the control is enabled again.
            if (!_Enabled) return;

            // Keeps the arrow pointing the way the next click will move the pane.
            if (aMainPanel.Panel2.Visible) aShowAvailable.Text = ">>";
            else aShowAvailable.Text = "<<";
        }

    }
}
