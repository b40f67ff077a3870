/*
 * Lets the user pick an enabled product and works out the charge it produces from a rent amount
 * and the checked rows of an expense table. ShowEditForm sets DetailsDataTable and RentAmount,
 * binds the product list, hosts the control in a modal editform and hands the control back only
 * when the user confirms. RefreshInfo does the calculation when the dialog is first shown and
 * again on each later selection change. It fills the caption/value breakdown and the read-only
 * amount box, and resets the remark to the product name.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using memdb.controls;

namespace rental.Master {
	public partial class ProductSelectionEdit : UserControl {	
		/// <summary>
		/// Set while the combo box is being bound, so the selection events that binding raises do
		/// not run RefreshInfo; the dialog's Shown handler does the first calculation instead.
		/// </summary>
		private Boolean _Loading = false;

		/// <summary>
		/// Must have exp_amount, is_checked and expense_type columns; while it is null, RefreshInfo
		/// leaves the amount at zero.
		/// </summary>
		public DataTable DetailsDataTable = null;
		public decimal RentAmount = 0;

		public ProductSelectionEdit() {
			InitializeComponent();
		}

		public void LoadProduct() {
			_Loading = true;

			System.Data.DataTable _Rows = Common.DBController.Fill("select * from Product where pro_enabled = 1 order by pro_code, pro_name");

			aProduct.ValueMember = "_auto_id";
			aProduct.DisplayMember = "pro_name";
			aProduct.DataSource = _Rows;

			_Loading = false;
		}

		public DataRow GetSelectedRow() {
			if ( aProduct.SelectedItem is DataRowView ) return ( aProduct.SelectedItem as DataRowView ).Row;
			else return null;
		}

		public string Remark {
			get {
				return aRemark.Text;
			}
			set {
				aRemark.Text = value;
			}
		}

		public decimal Amount {
			get {
				return aAmount.GetValue();
			}
		}

		/// <summary>
		/// Gives -1 when no product is selected; the setter selects by the combo box's value
		/// member, _auto_id.
		/// </summary>
		public long ProductAutoID {
			get {
				DataRow _Row = GetSelectedRow();
				if ( _Row != null ) {
					return Convert.ToInt64(_Row["_auto_id"]);
				}
				else {
					return -1;
				}
			}

			set {
				aProduct.SelectedValue = value;
			}
		}

		/// <summary>
		/// Returns null when the dialog ends with any result other than OK.
		/// </summary>
		public static ProductSelectionEdit ShowEditForm(decimal pRentAmount, System.Data.DataTable pDetailsDataTable) {
			ProductSelectionEdit _Edit = new ProductSelectionEdit();

			_Edit.DetailsDataTable = pDetailsDataTable;
			_Edit.RentAmount = pRentAmount;

			_Edit.LoadProduct();

			using ( var _ListForm = new editform() ) {
				_ListForm.Shown += ( sender2, e2 ) => {
					_Edit.RefreshInfo();
				};

				_ListForm.ButtonPanelDockStyle = DockStyle.Bottom;
				_ListForm.Text = "優惠及收費";
				// Setting DialogResult ends the modal ShowDialog with OK, which is the only path
				// that returns the control.
				_ListForm.AddButton("選擇", "save", Keys.F4, false, ( sender2, e2 ) => {
					_ListForm.DialogResult = DialogResult.OK;
				});
				_ListForm.AddButton("關閉", "cancel", Keys.F12, false, ( sender2, e2 ) => {
					_ListForm.Close();
				});
				_ListForm.RefreshButton();

				_ListForm.AddContent(_Edit, true);

				if ( _ListForm.ShowDialog() == DialogResult.OK ) {
					return _Edit;
				}
			}

			return null;
		}

		public void ClearRemark() {
			// Clears the breakdown before each recalculation so rows from the previously selected
			// product do not remain.
			aCaptionValueList.CaptionWidth = 130;
			aCaptionValueList.DrawList.Clear();
			aCaptionValueList.Invalidate();
		}

		public void AddRemark( string pCaption, string pContent ) {

		}

		public void RefreshInfo() {
			ClearRemark();

			decimal aMonthRentAmount = 0;
			decimal aResultAmount = 0;

			if ( DetailsDataTable != null ) {
				DataRow _Row = GetSelectedRow();
				if ( _Row != null ) {
					decimal aSingleMonthAmount = RentAmount;
					decimal aMonthAmount = 0;
					decimal aTotalAmount = 0;

					// Compute returns DBNull when no checked row matches, so both results are
					// tested before conversion and otherwise stay 0.
					object aMonthAmountResult = DetailsDataTable.Compute("sum(exp_amount)", "is_checked=true and expense_type=2");
					object aTotalAmountResult = DetailsDataTable.Compute("sum(exp_amount)", "is_checked=true");

					if ( aTotalAmountResult != DBNull.Value ) {
						aTotalAmount = Convert.ToDecimal(aTotalAmountResult);
					}

					if ( aMonthAmountResult != DBNull.Value ) {
						aMonthAmount = Convert.ToDecimal(aMonthAmountResult);
					}

					aCaptionValueList.DrawList["總金額:"] = aTotalAmount.ToString("n2");
					aCaptionValueList.DrawList["單一租金金額:"] = aSingleMonthAmount.ToString("n2");
					aCaptionValueList.DrawList["總租金金額:"] = aMonthAmount.ToString("n2");
					// DrawList is keyed by caption, so each separator row needs its own key ("sp1"
					// to "sp3").
					aCaptionValueList.DrawList["sp1"] = "-";

					ProductPercentType aPercentType = (ProductPercentType)_Row["pro_percent_type"];
					decimal aFixAmount = Convert.ToDecimal(_Row["pro_price"]);
					decimal aPercent = Convert.ToDecimal(_Row["pro_percent"]);
					decimal aPercentTime = Convert.ToDecimal(_Row["pro_percent_times"]);
					decimal aPercentMin = Convert.ToDecimal(_Row["pro_percent_min"]);
					decimal aPercentMax = Convert.ToDecimal(_Row["pro_percent_max"]);

					decimal aPercentAmount = 0;

					aCaptionValueList.DrawList["指定金額:"] = aFixAmount.ToString("n2");
					aCaptionValueList.DrawList["sp2"] = "-";
					aCaptionValueList.DrawList["比例 %:"] = aPercent.ToString("n2") + "%";
					aCaptionValueList.DrawList["比例類別:"] = Common.GetProductPercentType(aPercentType);
					aCaptionValueList.DrawList["次數:"] = aPercentTime.ToString("f0");

					// Example: TotalAmount type, checked total 5000 and 10% gives 500; a minimum
					// of 600 raises it to 600; a maximum of 0 means no cap; 2 times plus a fixed
					// price of 100 gives 100 + 600 × 2 = 1300. A type matched by no case leaves 0,
					// which a positive minimum still raises.
					switch ( aPercentType ) {
						case ProductPercentType.TotalAmount:
							aPercentAmount = aTotalAmount * ( aPercent / 100 );
							break;
						case ProductPercentType.AllMonthAmount:
							aPercentAmount = aMonthAmount * ( aPercent / 100 );
							break;
						case ProductPercentType.OneMonthAmount:
							aPercentAmount = aSingleMonthAmount * ( aPercent / 100 );
							break;
					}

					if ( aPercentMin > 0 && aPercentAmount < aPercentMin ) aPercentAmount = aPercentMin;
					if ( aPercentMax > 0 && aPercentAmount > aPercentMax ) aPercentAmount = aPercentMax;

					aCaptionValueList.DrawList["sp3"] = "-";
					aCaptionValueList.DrawList["比例共金額:"] = aPercentAmount.ToString("n2") + " x " + aPercentTime.ToString("f0");

					aResultAmount += aFixAmount + ( aPercentAmount * aPercentTime );
				}
			}

			aAmount.SetValue(aResultAmount.ToString(), "n2");
			// Overwrites any remark the user typed each time the amount is recalculated.
			aRemark.Text = aProduct.Text;

			aCaptionValueList.Invalidate();
		}

		private void aProduct_SelectedIndexChanged(object sender, EventArgs e) {
			if ( _Loading )
				return;

			RefreshInfo();
		}

		private void aActualTotal_Click(object sender, EventArgs e) {

		}
	}

}
