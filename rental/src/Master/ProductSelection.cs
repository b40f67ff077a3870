using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using memdb.controls;

namespace rental.Master
{
    /// <summary>
    /// Picks one item for a customer's play log: an enabled Product or an item the caller adds with
    /// AddCustomItem, the price actually charged (keypad), the quantity and a remark. Not the
    /// same as ProductSelectionEdit, which works out a contract's charge from the rent.
    /// </summary>
    public partial class ProductSelection : UserControl
    {
        #region Private attributes
        private List<ProductItem> _ItemList = new List<ProductItem>();
        private ProductItem _SelectedItem = null;
        private decimal _PriceActual = 0;
        private int _Qty = 1;
        private string _Remark = "";
        private bool _Loading = false;
        #endregion

        public ProductSelection()
        {
            InitializeComponent();
        }

        #region Public attributes
        /// <summary>
        /// -1 when nothing is selected.
        /// </summary>
        public long ProductAutoID
        {
            get { return _SelectedItem == null ? -1 : _SelectedItem.AutoID; }
        }

        public string ProductCaption
        {
            get { return _SelectedItem == null ? "" : _SelectedItem.Caption; }
        }

        /// <summary>
        /// The list price of the selected item.
        /// </summary>
        public decimal ProductPriceOri
        {
            get { return _SelectedItem == null ? 0 : _SelectedItem.Price; }
        }

        /// <summary>
        /// The price charged, as typed on the keypad.
        /// </summary>
        public decimal ProductPriceActual
        {
            get { return _PriceActual; }
        }

        public int ProductQty
        {
            get { return _Qty; }
            set
            {
                _Qty = value;
                this.aQty.SetValue(value.ToString(), "f0");
            }
        }

        public string ProductRemark
        {
            get { return _Remark; }
            set
            {
                _Remark = value;
                this.aRemark.Text = value;
            }
        }
        #endregion

        /// <summary>
        /// Adds an item that is not in the Product table, e.g. an adjustment. pStroke, pIsTop and
        /// pGroup are kept as for a ChineseCharSelection cell.
        /// </summary>
        public void AddCustomItem(int pAutoID, string pCaption, int pStroke, int pIsTop, string pGroup, decimal pPrice, int pQty)
        {
            ProductItem _Item = new ProductItem();
            _Item.AutoID = pAutoID;
            _Item.Caption = pCaption;
            _Item.Stroke = pStroke;
            _Item.IsTop = pIsTop;
            _Item.Group = pGroup;
            _Item.Price = pPrice;
            _Item.Qty = pQty;
            AddItem(_Item);
        }

        public void LoadProduct()
        {
            DataTable _Rows = Common.DBController.Fill("select * from Product where pro_enabled = 1 order by pro_code, pro_name");
            foreach (DataRow _Row in _Rows.Rows)
            {
                ProductItem _Item = new ProductItem();
                _Item.AutoID = Convert.ToInt64(_Row["_auto_id"]);
                _Item.Caption = _Row["pro_name"].ToString();
                _Item.Price = Convert.ToDecimal(memdb.main.GetValue(_Row, "pro_price", 0));
                _Item.Qty = 1;
                AddItem(_Item);
            }
        }

        /// <summary>
        /// Fills the control from a PlayLogTran row being edited. A product no longer listed is
        /// added from the row, with its original price.
        /// </summary>
        public void LoadData(DataRow pRow)
        {
            long _ProductAutoID = Convert.ToInt64(pRow["ptran_prod_auto_id"]);
            int _Index = _ItemList.FindIndex(_Item => _Item.AutoID == _ProductAutoID);
            if (_Index < 0)
            {
                ProductItem _Item = new ProductItem();
                _Item.AutoID = _ProductAutoID;
                _Item.Caption = pRow["prod_name"].ToString();
                _Item.Price = Convert.ToDecimal(memdb.main.GetValue(pRow, "ptran_price_ori", memdb.main.GetValue(pRow, "ptran_price", 0)));
                _Item.Qty = 1;
                AddItem(_Item);
                _Index = _ItemList.Count - 1;
            }
            this.aProductList.SelectedIndex = _Index;
            this.aPrice.Number = Convert.ToDecimal(memdb.main.GetValue(pRow, "ptran_price", 0));
            ProductQty = Convert.ToInt32(memdb.main.GetValue(pRow, "ptran_qty", 1));
            ProductRemark = pRow["ptran_remark"].ToString();
        }

        public void SelectFirstItem()
        {
            if (_ItemList.Count > 0) this.aProductList.SelectedIndex = 0;
        }

        /// <summary>
        /// Puts the selected item's price and quantity into the inputs.
        /// </summary>
        public void RefreshProductInfo()
        {
            _SelectedItem = this.aProductList.SelectedItem as ProductItem;
            if (_SelectedItem == null) return;
            this.aPrice.Number = _SelectedItem.Price;
            ProductQty = _SelectedItem.Qty;
        }

        public void InvalidateProduct()
        {
            this.aProductList.Invalidate();
        }

        public void SetInfo(string pInfo)
        {
            this.aInfo.Text = pInfo;
        }

        private void AddItem(ProductItem pItem)
        {
            _ItemList.Add(pItem);
            this.aProductList.Items.Add(pItem);
        }

        /// <summary>
        /// Takes the inputs; false, with a message, when no item is chosen or the quantity is not
        /// above 0.
        /// </summary>
        public bool Confirm()
        {
            if (_SelectedItem == null)
            {
                Common.ShowMessage("請選擇項目！", IxraFen.General.Message.MessageType.Error);
                return false;
            }
            int _NewQty = Convert.ToInt32(Math.Round(this.aQty.GetValue(), 0));
            if (_NewQty <= 0)
            {
                Common.ShowMessage("數量必須大於 0！", IxraFen.General.Message.MessageType.Error);
                return false;
            }
            _PriceActual = this.aPrice.Number;
            _Qty = _NewQty;
            _Remark = this.aRemark.Text;
            return true;
        }

        private void aProductList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
            RefreshProductInfo();
        }

        private void aPrice_EnterPress(object sender, EventArgs e)
        {
            if (Confirm() && this.FindForm() != null) this.FindForm().DialogResult = DialogResult.OK;
        }

        private void aQtyAdd_Click(object sender, EventArgs e)
        {
            ProductQty = Convert.ToInt32(Math.Round(this.aQty.GetValue(), 0)) + 1;
        }

        private void aQtyMinus_Click(object sender, EventArgs e)
        {
            ProductQty = Math.Max(1, Convert.ToInt32(Math.Round(this.aQty.GetValue(), 0)) - 1);
        }

        /// <summary>
        /// pRow, a PlayLogTran row, edits that item. pInit runs before the dialog shows. With
        /// pCustomOnly the Product table is not listed, only the items pInit adds. Null when
        /// cancelled.
        /// </summary>
        public static ProductSelection ShowEditForm(string pCaption, DataRow pRow, DateTime pDate, long pFloorAutoID, long pCustomerAutoID, Action<ProductSelection> pInit, bool pCustomOnly)
        {
            ProductSelection _Edit = new ProductSelection();
            _Edit._Loading = true;
            if (!pCustomOnly) _Edit.LoadProduct();
            _Edit._Loading = false;
            if (pRow != null) _Edit.LoadData(pRow);
            _Edit.SetInfo(string.Format("{0}  {1}", rental.FloorPlan.FlatCanvas.GetCustomerName(pCustomerAutoID), pDate.ToString("yyyy/MM/dd")));
            if (pInit != null) pInit(_Edit);

            using (var _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Bottom;
                _ListForm.Text = pCaption;
                _ListForm.AddButton("確定", "save", Keys.F4, false, (sender2, e2) =>
                {
                    if (_Edit.Confirm()) _ListForm.DialogResult = DialogResult.OK;
                });
                _ListForm.AddButton("關閉", "cancel", Keys.F12, false, (sender2, e2) =>
                {
                    _ListForm.Close();
                });
                _ListForm.RefreshButton();

                _ListForm.AddContent(_Edit, true);

                if (_ListForm.ShowDialog() == DialogResult.OK)
                {
                    return _Edit;
                }
            }

            return null;
        }

        private class ProductItem
        {
            public long AutoID = -1;
            public string Caption = "";
            public int Stroke = 0;
            public int IsTop = 0;
            public string Group = "";
            public decimal Price = 0;
            public int Qty = 1;

            public override string ToString()
            {
                return string.Format("{0}  ({1:n0})", Caption, Price);
            }
        }
    }
}
