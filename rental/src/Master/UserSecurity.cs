/*
 * Builds a tree of permission keys, marks a user's stored keys as checked and returns the checked
 * keys. InitSecurity clears and rebuilds both the tree and the key-to-node dictionary through
 * AddNode, adding per-group branches from AccountGroup. LoadList only checks nodes already in that
 * dictionary and never unchecks, so InitSecurity or CheckAll(false) must run first. A user check
 * or a label click cascades the new state to every descendant, while _Loading and programmatic
 * changes suppress that cascade. AfterCheck keeps each node's image in step with its state.
 */
using IxraFen.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace rental.Master
{
    /// <summary>
    /// 用戶權限管理
    /// </summary>
    public partial class UserSecurity : UserControl
    {
        public UserSecurity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds one branch per AccountGroup row, ordered by _auto_id, querying the table on every
        /// call. Example: EventType.Flat and group 5 give the key flat-group-5 and children such as
        /// flat-group-5-pay-add and flat-group-5-exp-import.
        /// </summary>
        private void GenerateGroupKey(EventType pEventType, TreeNode pParent)
        {
            string _EventType = pEventType.ToString().ToLower();

            DataTable _GroupList = Common.DBController.Fill("select * from [AccountGroup] order by _auto_id");
            foreach (DataRow _Row in _GroupList.Rows)
            {
                long _GroupAutoID = Convert.ToInt64(_Row["_auto_id"]);
                string _GroupKey = _EventType + "-group-" + _GroupAutoID;
                TreeNode _GroupNode = AddNode(_Row["grp_name"].ToString(), _GroupKey, pParent);

                AddNode("繳款", _GroupKey + "-pay-add-only", _GroupNode);
                TreeNode _PayNode = AddNode("繳款記錄", _GroupKey + "-pay", _GroupNode);
                AddNode("新增", _GroupKey + "-pay-add", _PayNode);
                AddNode("修改", _GroupKey + "-pay-edit", _PayNode);
                AddNode("刪除", _GroupKey + "-pay-delete", _PayNode);
                AddNode("列印", _GroupKey + "-pay-print", _PayNode);

                AddNode("加入應收費用", _GroupKey + "-exp-add-only", _GroupNode);
                TreeNode _ExpNode = AddNode("應收", _GroupKey + "-exp", _GroupNode);
                AddNode("新增", _GroupKey + "-exp-add", _ExpNode);
                AddNode("修改", _GroupKey + "-exp-edit", _ExpNode);
                AddNode("刪除", _GroupKey + "-exp-delete", _ExpNode);
                AddNode("列印", _GroupKey + "-exp-print", _ExpNode);
                AddNode("匯入", _GroupKey + "-exp-import", _ExpNode);

                AddNode("會計報表", _GroupKey + "-report", _GroupNode);
            }
        }

        /// <summary>
        /// Keys take the lower-cased enum name as prefix; for example, EventType.Car gives
        /// car-event-done.
        /// </summary>
        private void GenerateEventKey(EventType pEventType, TreeNode pParent)
        {
            string _EventType = pEventType.ToString().ToLower();

            AddNode("加入", _EventType + "-event-add", pParent);
            AddNode("更改", _EventType + "-event-edit", pParent);
            AddNode("刪除", _EventType + "-event-delete", pParent);
            AddNode("完成/未完成", _EventType + "-event-done", pParent);
        }

        /// <summary>
        /// Appends suffixes to pOwnerKey, so "acc-gl" yields acc-gl-add, acc-gl-edit and
        /// acc-gl-delete.
        /// </summary>
        private void GenerateAccountKey(string pOwnerKey, TreeNode pParent)
        {
            AddNode("新增", pOwnerKey + "-add", pParent);
            AddNode("修改", pOwnerKey + "-edit", pParent);
            AddNode("刪除", pOwnerKey + "-delete", pParent);
        }

        /// <summary>
        /// 初始化設定
        /// </summary>
        public void InitSecurity()
        {
            // Clearing both means a rebuild starts with every node unchecked and no key left over
            // from the previous build.
            aMainTreeView.Nodes.Clear();
            _NodeList.Clear();

            TreeNode _FloorPlanMenuNode = AddNode("麻雀館平面圖", "showfloorplan-menu");

            TreeNode _FloorplanNode = AddNode("麻雀館管理", "floorplan");
            AddNode("新增", "floorplan-add", _FloorplanNode);
            AddNode("更改", "floorplan-edit", _FloorplanNode);
            AddNode("設計", "floorplan-design", _FloorplanNode);

            TreeNode _CustomerNode = AddNode("客戶資料", "setup-customer");

            TreeNode _ProductNode = AddNode("項目資料", "setup-product");
            AddNode("新增", "product-add", _ProductNode);
            AddNode("更改", "product-edit", _ProductNode);
            AddNode("刪除", "product-delete", _ProductNode);
            AddNode("停用/可用", "product-enabled", _ProductNode);

            TreeNode _CustomerFeatureNode = AddNode("特徵資料", "setup-feature");
            AddNode("新增", "cust-feature-add", _CustomerFeatureNode);
            AddNode("更改", "cust-feature-edit", _CustomerFeatureNode);
            AddNode("刪除", "cust-feature-delete", _CustomerFeatureNode);

            AddNode("每日報表", "setup-dailyreport");

            TreeNode _FlatMenuNode = AddNode("物業管理", "flat-menu");
            // Group keys reflect the AccountGroup rows present at build time, so groups added
            // later appear only after InitSecurity runs again.
            GenerateGroupKey(EventType.Flat, _FlatMenuNode);
            TreeNode _FlatNode = AddNode("物業資料", "flat", _FlatMenuNode);
            GenerateAccountKey("flat", _FlatNode);
            AddNode("列印收據", "flat-print-re", _FlatNode);
            AddNode("列印 Debit Note", "flat-print-dn", _FlatNode);
            AddNode("按揭資料", "flat-mortgage", _FlatNode);
            AddNode("停租", "flat-stop", _FlatNode);
            TreeNode _ContractNode = AddNode("合約管理", "contract", _FlatMenuNode);
            AddNode("更改", "contract-edit", _ContractNode);
            AddNode("列印", "contract-print", _ContractNode);
            GenerateEventKey(EventType.Flat, AddNode("事件管理", "flat-event", _FlatMenuNode));
            TreeNode _ContractTypeNode = AddNode("合約類型", "contracttype", _FlatMenuNode);
            GenerateAccountKey("contracttype", _ContractTypeNode);
            AddNode("停用/可用", "contracttype-enabled", _ContractTypeNode);
            GenerateAccountKey("expiry", AddNode("到期設定", "expiry", _FlatMenuNode));
            GenerateAccountKey("flat-rules", AddNode("收費規則", "flat-rules", _FlatMenuNode));
            AddNode("匯入物業資料", "flat-import", _FlatMenuNode);
            AddNode("匯入收費規則", "flat-import-rules", _FlatMenuNode);
            AddNode("發送短訊", "flat-sms", _FlatMenuNode);

            TreeNode _CarMenuNode = AddNode("車輛管理", "car-menu");
            GenerateGroupKey(EventType.Car, _CarMenuNode);
            TreeNode _CarNode = AddNode("車輛資料", "car", _CarMenuNode);
            GenerateAccountKey("car", _CarNode);
            AddNode("停租", "car-stop", _CarNode);
            AddNode("收支報表", "report-inout-pivot", _CarMenuNode);
            AddNode("全年收入報表", "report-year-pivot", _CarMenuNode);
            AddNode("生成費用", "car-autogen", _CarMenuNode);
            GenerateEventKey(EventType.Car, AddNode("事件管理", "car-event", _CarMenuNode));

            TreeNode _AccountMenuNode = AddNode("會計管理", "acc-menu");
            GenerateAccountKey("acc-coa", AddNode("會計科目", "acc", _AccountMenuNode));
            GenerateAccountKey("acc-payment", AddNode("付款資料", "acc-payment", _AccountMenuNode));
            GenerateAccountKey("acc-gl", AddNode("總賬日記賬", "acc-gl", _AccountMenuNode));
            GenerateAccountKey("acc-bank", AddNode("銀行/現金資料", "acc-bank", _AccountMenuNode));
            AddNode("試算表", "report-trialbalance", _AccountMenuNode);
            AddNode("資產負債表", "report-balancesheet", _AccountMenuNode);
            AddNode("損益表", "report-profitloss", _AccountMenuNode);
            AddNode("銀行結餘報表", "report-balance-pivot", _AccountMenuNode);

            TreeNode _FlatReportMenuNode = AddNode("物業報表", "report-flat-menu");
            AddNode("物業按揭報表", "report-flat-mortgage", _FlatReportMenuNode);
            AddNode("租約到期報表", "report-flat-expiry", _FlatReportMenuNode);
            AddNode("物業收支總表", "report-summary-pivot", _FlatReportMenuNode);

            AddNode("麻雀館合約報表", "report-flatsum", AddNode("合約報表", "report-menu"));

            TreeNode _SetupNode = AddNode("系統設定", "setup");
            AddNode("大廈資料", "setup-building", _SetupNode);
            AddNode("業主資料", "setup-owner", _SetupNode);
            AddNode("牌種設定", "setup-pricegrid", _SetupNode);
            AddNode("其他設定", "setup-other", _SetupNode);
            AddNode("選擇設定", "setup-choose", _SetupNode);
            AddNode("員工管理", "setup-user", _SetupNode);
        }

        /// <summary>
        /// Keys not in the current tree are ignored, and nodes already checked stay checked.
        /// </summary>
        public void LoadList(long pUserAutoID)
        {
            // This local hides the field, which is why the dictionary is reached through this.
            DataTable _NodeList = Common.DBController.Fill($@"select * from UserSecurity 
                                                                                where uss_usr_auto_id = {pUserAutoID}");
            foreach (DataRow _Row in _NodeList.Rows)
            {
                string _Key = _Row["uss_key"].ToString();
                // Setting Checked from code raises BeforeCheck with TreeViewAction.Unknown, so
                // only this node changes; AfterCheck still updates its image.
                if (this._NodeList.ContainsKey(_Key)) this._NodeList[_Key].Checked = true;
            }
        }

        /// <summary>
        /// Returns the keys of all checked nodes, parents included, sorted with the default string
        /// comparison. The list is empty when nothing is checked.
        /// </summary>
        public List<string> GetCheckedList()
        {
            List<string> _Result = new List<string>();

            var _Query = from _Node in _NodeList
                         where _Node.Value.Checked == true
                         orderby _Node.Key
                         select _Node.Key;
            _Result = _Query.ToList();

            return _Result;
        }

        /// <summary>
        /// Uses the key as both the node name and the Tag, and starts the node with the unchecked
        /// image.
        /// </summary>
        private TreeNode AddNode(string pCaption, string pKey, TreeNode pParent = null)
        {
            TreeNode _Node = pParent == null ? aMainTreeView.Nodes.Add(pKey, pCaption) : pParent.Nodes.Add(pKey, pCaption);
            _Node.ImageIndex = aCheckState.Images.IndexOfKey("unchecked");
            _Node.SelectedImageIndex = aCheckState.Images.IndexOfKey("unchecked");
            _Node.Tag = pKey;

            // The indexer means a repeated key replaces the earlier entry while both nodes stay in
            // the tree. Only the later node is then seen by LoadList and GetCheckedList.
            _NodeList[pKey] = _Node;

            return _Node;
        }

        /// <summary>
        /// _Loading makes BeforeCheck return at once while the recursion sets every node to
        /// pChecked.
        /// </summary>
        public void CheckAll(bool pChecked)
        {
            _Loading = true;
            CheckAllNode(pChecked, null);
            _Loading = false;
        }

        /// <summary>
        /// With no parent it walks the root nodes; otherwise it walks pParent's children, recursing
        /// depth-first. pParent itself is not changed.
        /// </summary>
        private void CheckAllNode(bool pChecked, TreeNode pParent = null)
        {
            if (pParent == null)
            {
                foreach (TreeNode _Node in aMainTreeView.Nodes)
                {
                    _Node.Checked = pChecked;
                    CheckAllNode(pChecked, _Node);
                }
            }
            else
            {
                foreach(TreeNode _Node in pParent.Nodes)
                {
                    _Node.Checked = pChecked;
                    CheckAllNode(pChecked, _Node);
                }
            }
        }

        /// <summary>
        /// True while code sets check states in bulk, telling BeforeCheck to skip its cascade.
        /// </summary>
        bool _Loading = false;
        /// <summary>
        /// Maps each permission key to its node; it is filled by AddNode and cleared only by
        /// InitSecurity.
        /// </summary>
        Dictionary<string, TreeNode> _NodeList = new Dictionary<string, TreeNode>();

        private void aMainTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            
        }

        private void aMainTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                e.Node.ImageIndex = aCheckState.Images.IndexOfKey("checked");
                e.Node.SelectedImageIndex = aCheckState.Images.IndexOfKey("checked");
            }
            else
            {
                e.Node.ImageIndex = aCheckState.Images.IndexOfKey("unchecked");
                e.Node.SelectedImageIndex = aCheckState.Images.IndexOfKey("unchecked");
            }
        }

        private void aMainTreeView_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (_Loading) return;

            // Only user-driven changes cascade. The new state is the opposite of e.Node.Checked
            // because this runs before the node flips. The descendant changes arrive as Unknown,
            // so they do not recurse through here.
            if (e.Action != TreeViewAction.Unknown)
            {
                CheckAllNode(!e.Node.Checked, e.Node);
            }
        }

        private void aMainTreeView_Click(object sender, EventArgs e)
        {
            // Hit-tests at the cursor, so only a click landing on a node's label toggles it here.
            TreeViewHitTestInfo _HitTest = aMainTreeView.HitTest(aMainTreeView.PointToClient(Cursor.Position));
            if (_HitTest.Location == TreeViewHitTestLocations.Label)
            {
                if (_HitTest.Node != null)
                {
                    // _Loading stops BeforeCheck from cascading, and the descendants are set
                    // explicitly to the node's new state right after the toggle.
                    _Loading = true;
                    TreeNode _CurrentNode = _HitTest.Node;
                    if (_CurrentNode != null)
                    {
                        _CurrentNode.Checked = !_CurrentNode.Checked;
                        CheckAllNode(_CurrentNode.Checked, _CurrentNode);
                    }
                    _Loading = false;
                    // The clicked node is selected afterwards so the highlight follows the toggled
                    // node.
                    aMainTreeView.SelectedNode = _HitTest.Node;
                }
            }
        }
    }
}
