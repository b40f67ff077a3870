/*
 * Builds the dialogs for viewing and changing one customer's play-log transactions (purchases,
 * adjustments and car fees) and for listing closed sessions, and holds the canvas's shared
 * customer-display types and static settings. ShowCustomerPlayLogTran builds a grid whose buttons
 * call ProductAdd, ProductEdit, ProductDelete and ProductPayAll. Each of these writes to the
 * PlayLogTran table and then runs a callback that reloads the table, recomputes the paid and
 * unpaid totals and refreshes the pay-all button. Add, edit and delete resolve the session log id
 * through GetLogAutoID unless a positive log id is passed in. They refuse to act when no log is
 * found, when the row's ptran_inv_auto_id is 1, or when the row is one of the table-fee kinds. New
 * rows are stamped with GetCurrentTimeStamp, which drops seconds so stored times are whole
 * minutes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.ComponentModel;

using DraviNia;
using DraviNia.Unit;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

using rental;
using System.Drawing.Drawing2D;
using DevExpress.XtraGrid.Views.Grid;
using rental.General;
using rental.Log;
using rental.Master;
using Microsoft.VisualBasic;
namespace rental.FloorPlan
{
    public partial class FlatCanvas : Canvas
    {
        /// <summary>
        /// Shows a modal grid of one customer's transactions for a date and floor, with buttons to
        /// add, edit, delete, toggle paid and pay everything. The local lambdas share the captured
        /// _DataTable, _UnpaidAmount and _PaidAmount. _ReloadData must run before _RefreshAmount,
        /// because the totals are summed from whatever table _ReloadData last loaded. After any
        /// change, the shared sequence is reload (when rows were added or removed), recompute
        /// totals, then refresh the pay-all button and footer.
        /// </summary>
        public static void ShowCustomerPlayLogTran(DateTime pDate, long pFloorAutoID, long pCustomerAutoID)
        {
            // When the lookup returns an empty name, the window title and the caption passed to
            // the product dialogs leave the name out.
            string _CustomerName = GetCustomerName(pCustomerAutoID, false);

            GridListForm _GridForm = null;
            DataView _DataView = null;
            DataTable _DataTable = null;

            // Rebuilds _DataTable from the database and binds it to the grid. It dereferences
            // _GridForm, so it can only run after the using statement below has assigned the form.
            Action _ReloadData = () =>
            {
                _DataTable = GetCustomerPlayLogTranData(pDate, pFloorAutoID, pCustomerAutoID);
                _DataView = new DataView(_DataTable);
                _DataView.Sort = "plog_date, plog_number, isproduct, prod_name, ptran_index";

                _GridForm.GetGridControl().DataSource = _DataTable;
            };


            decimal _UnpaidAmount = 0;
            decimal _PaidAmount = 0;
            // Recomputes both totals from scratch and clears each row's "checked" cell. A row
            // counts as paid when ptran_inv_auto_id is present and greater than zero. A null or
            // non-positive value counts as unpaid. For example, rows with totals 100 (id 1) and 50
            // (id -1) give paid 100 and unpaid 50.
            Action _RefreshAmount = () =>
            {
                _UnpaidAmount = 0;
                _PaidAmount = 0;
                foreach (DataRow _DataRow in _DataTable.Rows)
                {
                    _DataRow["checked"] = false;
                    bool _ProductPaid = false;
                    decimal _ProductTotal = 0;

                    if (!_DataRow.IsNull("ptran_inv_auto_id"))
                    {
                        _ProductPaid = Convert.ToInt64(_DataRow["ptran_inv_auto_id"]) > 0;
                    }

                    _ProductTotal = Convert.ToDecimal(_DataRow["total"]);
                    if (_ProductPaid) _PaidAmount += _ProductTotal;
                    else _UnpaidAmount += _ProductTotal;
                }
            };


            // Assigning _GridForm here, before _ReloadData runs, is what lets that lambda bind the
            // grid's DataSource.
            using (_GridForm = new GridListForm())
            {
                _ReloadData();
                _RefreshAmount();

                // Any default columns are cleared so that only the eight columns added below are
                // shown.
                _GridForm.GetGridView().Columns.Clear();

                string _GeneralCaption = "";
                if (string.IsNullOrEmpty(_CustomerName))
                {
                    _GridForm.Text = string.Format("離場資料 - {0}", pDate.ToString("yyyy/MM/dd"));
                    _GeneralCaption = string.Format("{0}", pDate.ToString("yyyy/MM/dd"));
                }
                else
                {
                    _GridForm.Text = string.Format("{1} - 離場資料 - {0}", pDate.ToString("yyyy/MM/dd"), _CustomerName);
                    _GeneralCaption = string.Format("{1} - {0}", pDate.ToString("yyyy/MM/dd"), _CustomerName);
                }

                // The footer is set once here from the initial totals and rewritten by
                // _RefreshFullPaidButtion after each change.
                _GridForm.Footer = string.Format("已付金額: {0:n0} , 未付金額: {1:n0}", _PaidAmount, _UnpaidAmount);

                Common.AddNewColumn(_GridForm.GetGridView(), "編號", "plog_number", 60, DevExpress.Utils.FormatType.Numeric, "f0", DevExpress.Utils.HorzAlignment.Center, true);
                Common.AddNewColumn(_GridForm.GetGridView(), "日期", "plog_date", 140, DevExpress.Utils.FormatType.DateTime, "yyyy/MM/dd", DevExpress.Utils.HorzAlignment.Center, false);
                Common.AddNewColumn(_GridForm.GetGridView(), "時間", "ptran_datetime", 200, DevExpress.Utils.FormatType.DateTime, "yyyy/MM/dd HH:mm", DevExpress.Utils.HorzAlignment.Center, false);
                Common.AddNewColumn(_GridForm.GetGridView(), "項目", "prod_name", 180, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near, false);
                Common.AddNewColumn(_GridForm.GetGridView(), "金額", "ptran_price", 80, DevExpress.Utils.FormatType.Numeric, "n0", DevExpress.Utils.HorzAlignment.Far, true);
                Common.AddNewColumn(_GridForm.GetGridView(), "數量", "ptran_qty", 120, DevExpress.Utils.FormatType.Numeric, "n0", DevExpress.Utils.HorzAlignment.Far, false);
                Common.AddNewColumn(_GridForm.GetGridView(), "總金額", "total", 100, DevExpress.Utils.FormatType.Numeric, "n0", DevExpress.Utils.HorzAlignment.Far, false);
                Common.AddNewColumn(_GridForm.GetGridView(), "已付款", "paid", 80, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Center, false);

                _GridForm.GetGridView().OptionsView.ShowFooter = true;
                _GridForm.GetGridView().OptionsCustomization.AllowSort = true;
                _GridForm.EnableSelection(false);

                // This caption reflects only the unpaid total at load time. Later changes update
                // it through _RefreshFullPaidButtion.
                string _FullPaidButtonCapiton = string.Format("全付 {0:n0}", _UnpaidAmount);

                memdb.controls.button _FullPaidButton = null;
                memdb.controls.button _PaidButton = null;
                memdb.controls.button _AddProductButton = null;
                memdb.controls.button _EditProductButton = null;
                memdb.controls.button _DeleteButton = null;

                // Selecting a row behaves like pressing the edit button. The null check covers the
                // window before _EditProductButton is assigned, since the lambda reads the
                // variable when the event fires.
                _GridForm.RowSelected += (object sender, EventArgs e) =>
                {
                    if (_EditProductButton != null)
                    {
                        _EditProductButton.PerformClick();
                    }
                };

                // Keeps the pay-all button in step with _UnpaidAmount. It hides the button when
                // nothing is unpaid, rewrites its caption with the amount, re-lays out the buttons
                // and rewrites the footer. It reads _FullPaidButton, so it is only safe to call
                // once that button has been created, which happens before the dialog is shown.
                Action _RefreshFullPaidButtion = () =>
                {
                    _FullPaidButton.Visible = (_UnpaidAmount != 0);
                    _FullPaidButton.Caption = string.Format("全付 {0:n0}", _UnpaidAmount);
                    _FullPaidButton.Refresh();
                    _GridForm.RefreshButtonLocation();
                    _GridForm.Footer = string.Format("已付金額: {0:n0} , 未付金額: {1:n0}", _PaidAmount, _UnpaidAmount);
                };

                // Passes -1 as the log id, so ProductAdd resolves the session through
                // GetLogAutoID. The callback reloads, recomputes and refreshes only after a
                // successful save.
                _AddProductButton = _GridForm.AddButton("新加買野", (memdb.controls.button _Button, DataRow _DataRow) =>
                {

                    bool _Ok = ProductAdd(pDate, pFloorAutoID, pCustomerAutoID, _GeneralCaption, () =>
                        {
                            _ReloadData();
                            _RefreshAmount();
                            _RefreshFullPaidButtion();
                        }, -1);

                });

                // Receives the grid's selected row and passes it on, so ProductEdit can pre-fill
                // the product form or route car-fee rows to the car-fee dialog.
                _EditProductButton = _GridForm.AddButton("修改買野", (memdb.controls.button _Button, DataRow _DataRow) =>
                {

                    bool _Ok = ProductEdit(pDate, pFloorAutoID, pCustomerAutoID, _CustomerName, _GeneralCaption, _DataRow, () =>
                        {
                            _ReloadData();
                            _RefreshAmount();
                            _RefreshFullPaidButtion();
                        }, -1);


                });

                // ProductDelete does its own checks and confirmation. The reload callback runs
                // only if the delete statement succeeds.
                _DeleteButton = _GridForm.AddButton("刪除買野", (memdb.controls.button _Button, DataRow _DataRow) =>
                {

                    bool _Ok = ProductDelete(pDate, pFloorAutoID, pCustomerAutoID, _DataRow, () =>
                        {
                            _ReloadData();
                            _RefreshAmount();
                            _RefreshFullPaidButtion();
                        }, -1);
                });

                _GridForm.AddSpaceButton(20);

                // Toggles one row between paid and unpaid, writing the database first and updating
                // the in-memory row only if that write succeeds. Because the row is changed in
                // place rather than reloaded, only _RefreshAmount and the button refresh are
                // needed.
                _PaidButton = _GridForm.AddButton("付款/取消", (memdb.controls.button _Button, DataRow _DataRow) =>
                {
                    if (_DataRow != null)
                    {

                        long _AutoID = Convert.ToInt64(_DataRow["playlogtran_auto_id"]);
                        long _InvAutoID = Convert.ToInt64(_DataRow["ptran_inv_auto_id"]);
                        // A value of exactly 1 becomes -1; any other value, including -1 or 0,
                        // becomes 1. For example, an unpaid row at -1 flips to 1, and pressing the
                        // button again flips it back to -1.
                        if (_InvAutoID == 1) _InvAutoID = -1;
                        else _InvAutoID = 1;
                        bool _Ok = Common.DBController.ExecuteQuery(string.Format("update PlayLogTran set ptran_inv_auto_id = {1} where _auto_id = {0}", _AutoID, _InvAutoID));
                        if (_Ok)
                        {
                            _DataRow["ptran_inv_auto_id"] = _InvAutoID;
                            _RefreshAmount();
                            _RefreshFullPaidButtion();
                        }
                    }
                });


                // Pays every row of the bound table, not just the selection. A view over
                // _DataRow.Table is handed to ProductPayAll, and the current button caption, which
                // includes the unpaid amount, becomes the confirmation question.
                _FullPaidButton = _GridForm.AddButton(_FullPaidButtonCapiton, (memdb.controls.button _Button, DataRow _DataRow) =>
                {

                    DataView _TableView = new DataView(_DataRow.Table);

                    ProductPayAll("是否 " + _Button.Caption + " ?", _TableView, () =>
                    {
                        _RefreshAmount();
                        _RefreshFullPaidButtion();
                    });

                });

                // Hidden at start when the initial unpaid total is zero, matching the rule used in
                // _RefreshFullPaidButtion.
                _FullPaidButton.Visible = (_UnpaidAmount != 0);


                if (_GridForm.ShowDialog() == DialogResult.OK)
                {
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then marks each row in the view as paid by setting
        /// ptran_inv_auto_id to 1, both in PlayLogTran and in the row itself. The in-memory row is
        /// changed only when its own update succeeds. The refresh callback runs after the loop
        /// whenever the user confirmed, whatever the individual results. The returned flag holds
        /// only the last row's update result. It is false on cancel or for an empty view.
        /// </summary>
        private static bool ProductPayAll(string pCaption, DataView _DataView, Action _RefreshData)
        {
            bool _Ok = false;
            if (Common.ShowMessage(pCaption, IxraFen.General.Message.MessageType.OKCancel) == DialogResult.OK)
            {
                foreach (DataRowView _DataRowView in _DataView)
                {
                    DataRow _DataRow = _DataRowView.Row;
                    long _AutoID = Convert.ToInt64(_DataRow["playlogtran_auto_id"]);
                    _Ok = Common.DBController.ExecuteQuery(string.Format("update PlayLogTran set ptran_inv_auto_id=1 where _auto_id = {0}", _AutoID));
                    if (_Ok) _DataRow["ptran_inv_auto_id"] = 1;
                }


                if (_RefreshData != null)
                {
                    _RefreshData();
                }
            }

            return _Ok;
        }

        /// <summary>
        /// Records an amount adjustment after an admin password check; without the password it
        /// returns false at once. The edit form is customized through the callback to offer a
        /// single adjustment item. It is pre-filled with the remark of the first existing
        /// adjustment transaction for the log. The result is stored with SaveAdjustment and then
        /// written to the user log.
        /// </summary>
        private static bool ShowAddAdjustment(DateTime pDate, long pFloorAutoID, long pCustomerAutoID, string _GeneralCaption, decimal pOldOriginal, decimal pOldPrice, long pLogAutoID, Action _RefreshData)
        {
            bool _Ok = false;
            long _LogAutoID = GetLogAutoID(pDate, pFloorAutoID, pCustomerAutoID);
            // A positive pLogAutoID overrides the looked-up log id. Zero or negative values keep
            // the GetLogAutoID result.
            if (pLogAutoID > 0) _LogAutoID = pLogAutoID;

            bool _HasInput = false;

            bool _HasPassword = General.PasswordInputForm.CheckAdminPassword();
            if (!_HasPassword) return _Ok;


            ProductSelection _PlayTran = ProductSelection.ShowEditForm(_GeneralCaption, null, pDate, pFloorAutoID, pCustomerAutoID, (_Edit) =>
            {
                _Edit.AddCustomItem(1, Common.GetTableFeeCaption(PlayTranType.Adjustment), 0, 0, "", 0.0M, 1);
                _Edit.SelectFirstItem();
                _Edit.RefreshProductInfo();
                _Edit.InvalidateProduct();
                // Only the first matching adjustment row's remark is used to pre-fill the form.
                // With no rows, the remark stays as the form set it.
                DataTable _DataTablePlayLogTran = GetPlayTranByType(_LogAutoID, PlayTranType.Adjustment);

                if (_DataTablePlayLogTran.Rows.Count > 0)
                {
                    _Edit.ProductRemark = _DataTablePlayLogTran.Rows[0]["ptran_remark"].ToString();
                }


            }, true);

            if (_PlayTran != null)
            {
                DateTime pCurrentDateTime = GetCurrentTimeStamp();
                long _NewAutoID = -1;
                // The quantity, actual price and original price all come from the dialog.
                // _NewAutoID receives the id of the stored row, which the user-log entry below
                // refers to.
                _Ok = SaveAdjustment(ref _NewAutoID, pDate, pFloorAutoID, pCustomerAutoID, _LogAutoID, _PlayTran.ProductPriceActual, _PlayTran.ProductQty, pCurrentDateTime, _PlayTran.ProductPriceOri, -1, _PlayTran.ProductRemark);
                if (_Ok)
                {
                    UserLog.KeepLog("adjustment", UserLog.UserLogType.System, string.Format("金額調整: {0}", _PlayTran.ProductPriceActual), _NewAutoID);
                    if (_RefreshData != null)
                    {
                        _RefreshData();
                    }
                }
                else
                {
                    Common.ShowMessage("沒法儲存！請確定客戶沒有離場。", IxraFen.General.Message.MessageType.Information);
                }
            }

            return _Ok;
        }

        /// <summary>
        /// Shows the same single-item adjustment form but saves nothing. On confirm it returns true
        /// and sets pAmount to actual price times quantity, so price 200 and quantity 3 give 600.
        /// On cancel it returns false and leaves pAmount unchanged.
        /// </summary>
        public static bool ShowAdjustmentSelection(string pCaption, DateTime pDate, long pFloorAutoID, long pCustomerAutoID, ref decimal pAmount)
        {
            ProductSelection _PlayTran = ProductSelection.ShowEditForm(pCaption, null, pDate, pFloorAutoID, pCustomerAutoID, (_Edit) =>
            {
                _Edit.AddCustomItem(1, Common.GetTableFeeCaption(PlayTranType.Adjustment) + " - 自訂金額", 0, 0, "", 0.0M, 1);
                _Edit.SelectFirstItem();
                _Edit.RefreshProductInfo();
                _Edit.InvalidateProduct();
                _Edit.ProductRemark = "";
                // The quantity is forced to 1 and the remark cleared, so each use starts from a
                // blank custom amount.
                _Edit.ProductQty = 1;
            }, true);

            if (_PlayTran != null)
            {
                pAmount = _PlayTran.ProductPriceActual * _PlayTran.ProductQty;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Deletes one transaction row after a chain of checks, in this order. A missing log (-1)
        /// shows a message. A null row does nothing. A paid row, where ptran_inv_auto_id is exactly
        /// 1, is refused. Table-fee, other-company and free or discounted table-fee rows are
        /// refused. Otherwise the user confirms and the row is deleted by playlogtran_auto_id. The
        /// refresh callback runs only after a successful delete.
        /// </summary>
        private static bool ProductDelete(DateTime pDate, long pFloorAutoID, long pCustomerAutoID, DataRow _DataRow, Action _RefreshData, long pLogAutoID)
        {
            bool _Ok = false;

            long _LogAutoID = GetLogAutoID(pDate, pFloorAutoID, pCustomerAutoID);
            if (pLogAutoID > 0) _LogAutoID = pLogAutoID;
            if (_LogAutoID == -1)
            {
                Common.ShowMessage("沒法刪除項目！客戶必須要埋枱。", IxraFen.General.Message.MessageType.Information);
            }
            else if (_DataRow != null)
            {
                long _PlayLogTranAutoID = Convert.ToInt64(_DataRow["playlogtran_auto_id"]);
                // The product id column doubles as the transaction kind. It is compared against
                // PlayTranType values to spot rows that cannot be removed here.
                long _TransType = Convert.ToInt64(_DataRow["ptran_prod_auto_id"]);
                long _InvAutoID = Convert.ToInt64(_DataRow["ptran_inv_auto_id"]);
                if (_InvAutoID == 1)
                {
                    Common.ShowMessage("已付款的項目沒法刪除！", IxraFen.General.Message.MessageType.Information);
                }
                else if (_TransType == (long)PlayTranType.TableFee ||
                        _TransType == (long)PlayTranType.OtherCompanyHand ||
                        _TransType == (long)PlayTranType.OtherCompanyRent ||
                        _TransType == (long)PlayTranType.TableFeeFree ||
                        _TransType == (long)PlayTranType.TableFeeDiscount)
                {
                    Common.ShowMessage("沒法刪除" + Common.GetTableFeeCaption(_TransType) + "！", IxraFen.General.Message.MessageType.Information);
                }
                else
                {
                    // The confirmation shows name, unit price, quantity and total. For example,
                    // price 50 with quantity 2 and total 100 reads as "(name) ( $50 * 2 ) : $100".
                    string _Caption = string.Format("是否確定刪除？\r\n{0} ( {1} * {2:n0} )︰{3}", _DataRow["prod_name"], Common.FormatDollar(Convert.ToDecimal(_DataRow["ptran_price"]), "n0", "$"), _DataRow["ptran_qty"], Common.FormatDollar(Convert.ToDecimal(_DataRow["total"]), "n0", "$"));
                    if (Common.ShowMessage(_Caption, IxraFen.General.Message.MessageType.OKCancel) == DialogResult.OK)
                    {
                        _Ok = Common.DBController.ExecuteQuery(string.Format("delete from PlayLogTran where _auto_id = {0}", _PlayLogTranAutoID));
                        if (_Ok)
                        {
                            if (_RefreshData != null)
                            {
                                _RefreshData();
                            }
                        }
                    }
                }
            }

            return _Ok;
        }

        /// <summary>
        /// Adds a new transaction through the product selection form. It needs a resolved log id; a
        /// result of -1 shows a message and adds nothing. It saves with -1 as the transaction id so
        /// SaveProduct stores a new row. On failure it shows the save-failed message, which asks
        /// the user to check that the customer has not left.
        /// </summary>
        private static bool ProductAdd(DateTime pDate, long pFloorAutoID, long pCustomerAutoID, string _GeneralCaption, Action _RefreshData, long pLogAutoID)
        {
            bool _Ok = false;

            long _LogAutoID = GetLogAutoID(pDate, pFloorAutoID, pCustomerAutoID);
            if (pLogAutoID > 0) _LogAutoID = pLogAutoID;

            if (_LogAutoID == -1)
            {
                Common.ShowMessage("沒法新加項目！客戶必須要埋枱。", IxraFen.General.Message.MessageType.Information);
            }
            else
            {
                ProductSelection _PlayTran = ProductSelection.ShowEditForm(_GeneralCaption, null, pDate, pFloorAutoID, pCustomerAutoID, null, false);
                if (_PlayTran != null)
                {
                    DateTime pCurrentDateTime = GetCurrentTimeStamp();
                    _Ok = SaveProduct(pDate, pFloorAutoID, pCustomerAutoID, -1, _PlayTran.ProductAutoID, _PlayTran.ProductCaption, _PlayTran.ProductPriceActual, _PlayTran.ProductQty, pCurrentDateTime, _PlayTran.ProductPriceOri, -1, -1, _LogAutoID, _PlayTran.ProductRemark);
                    if (_Ok)
                    {
                        if (_RefreshData != null)
                        {
                            _RefreshData();
                        }
                    }
                    else
                    {
                        Common.ShowMessage("沒法儲存！請確定客戶沒有離場。", IxraFen.General.Message.MessageType.Information);
                    }
                }
            }

            return _Ok;
        }

        /// <summary>
        /// Edits one transaction using the same log and paid and table-fee checks as ProductDelete.
        /// Car-fee rows go to ShowAddCarFee instead of the product form. All other rows reopen the
        /// product form pre-filled from the row and are saved under the existing
        /// playlogtran_auto_id. Each successful product save is written to the user log.
        /// </summary>
        private static bool ProductEdit(DateTime pDate, long pFloorAutoID, long pCustomerAutoID, string _CustomerName, string _GeneralCaption, DataRow _DataRow, Action _RefreshData, long pLogAutoID)
        {
            bool _Ok = false;

            long _LogAutoID = GetLogAutoID(pDate, pFloorAutoID, pCustomerAutoID);
            if (pLogAutoID > 0) _LogAutoID = pLogAutoID;
            if (_LogAutoID == -1)
            {
                Common.ShowMessage("沒法修改項目！客戶必須要埋枱。", IxraFen.General.Message.MessageType.Information);
            }
            else if (_DataRow != null)
            {
                // The row's _auto_id is read here only for the car-fee branch, where it is passed
                // to ShowAddCarFee as the log id.
                long _AutoID = Convert.ToInt64(_DataRow["_auto_id"]);
                long _PlayLogTranAutoID = Convert.ToInt64(_DataRow["playlogtran_auto_id"]);
                long _TransType = Convert.ToInt64(_DataRow["ptran_prod_auto_id"]);
                long _InvAutoID = Convert.ToInt64(_DataRow["ptran_inv_auto_id"]);

                if (_InvAutoID == 1)
                {
                    Common.ShowMessage("已付款的項目沒法修改！", IxraFen.General.Message.MessageType.Information);
                }
                else if (_TransType == (long)PlayTranType.TableFee ||
                        _TransType == (long)PlayTranType.OtherCompanyHand ||
                        _TransType == (long)PlayTranType.OtherCompanyRent ||
                        _TransType == (long)PlayTranType.TableFeeFree ||
                        _TransType == (long)PlayTranType.TableFeeDiscount)
                {
                    Common.ShowMessage("沒法修改" + Common.GetTableFeeCaption(_TransType) + "！", IxraFen.General.Message.MessageType.Information);
                }
                else if (_TransType == (long)PlayTranType.CarFee)
                {
                    string _SessionCaption = "";
                    if (_DataRow != null)
                    {
                        _SessionCaption = string.Format("{2} - {0}.{1}", Convert.ToInt32(_DataRow["plog_number"]).ToString("f0"), _CustomerName, Common.GetTableFeeCaption(PlayTranType.CarFee));
                        // The car-fee branch uses the database's current system time instead of
                        // pDate. Because _AutoID is never -1 here, ShowAddCarFee skips its no-log
                        // refusal and uses this id.
                        _Ok = ShowAddCarFee(Common.DBController.GetSystemDateTime(), pFloorAutoID, pCustomerAutoID, _SessionCaption, _AutoID);
                        if (_Ok)
                        {
                            if (_RefreshData != null)
                            {
                                _RefreshData();
                            }
                        }
                    }
                }
                else
                {
                    ProductSelection _PlayTran = ProductSelection.ShowEditForm(_GeneralCaption, _DataRow, pDate, pFloorAutoID, pCustomerAutoID, null, false);
                    if (_PlayTran != null)
                    {
                        DateTime pCurrentDateTime = GetCurrentTimeStamp();
                        // Passing the row's playlogtran_auto_id as the transaction id makes this
                        // save update the existing row rather than insert a new one.
                        _Ok = SaveProduct(pDate, pFloorAutoID, pCustomerAutoID, _PlayLogTranAutoID, _PlayTran.ProductAutoID, _PlayTran.ProductCaption, _PlayTran.ProductPriceActual, _PlayTran.ProductQty, pCurrentDateTime, _PlayTran.ProductPriceOri, -1, -1, _LogAutoID, _PlayTran.ProductRemark);
                        if (_Ok)
                        {
                            UserLog.KeepLog("product", UserLog.UserLogType.System, string.Format("修改 {0}: {1} ({2})", _GeneralCaption, _PlayTran.ProductPriceActual, _PlayTran.ProductPriceOri), _PlayLogTranAutoID);
                            if (_RefreshData != null)
                            {
                                _RefreshData();
                            }
                        }
                        else
                        {
                            Common.ShowMessage("沒法儲存！", IxraFen.General.Message.MessageType.Information);
                        }
                    }
                }
            }

            return _Ok;
        }

        /// <summary>
        /// Lists the closed sessions of a date and floor, one line per session, customer and
        /// payment state. A customer with both paid and unpaid items therefore appears twice unless
        /// pUnpaidOnly limits the list to rows whose ptran_inv_auto_id is -1. Selecting a row opens
        /// the customer detail form. When pReplayAction is given, an extra button hands the
        /// customer id and this form to it.
        /// </summary>
        public static void ShowCustomerPlayLogTranUnpaid(DateTime pDate, long pFloorAutoID, bool pUnpaidOnly = true, Action<long, GridListForm> pReplayAction = null)
        {
            DataTable _DataTable = null;

            string _UnpaidWhere = "";
            if (pUnpaidOnly)
            {
                _UnpaidWhere = " and ptran_inv_auto_id = -1 ";
            }

            Action _ReloadData = () =>
            {
                // Sums price times quantity per group, so total_amount is the amount for that
                // payment state only. Sessions are limited to the given date and floor and to
                // plog_closed = 1.
                string _Sql = string.Format(@"select PlayLog.plog_date, PlayLog.plog_number, plog_closed
                                        ,ptran_inv_auto_id
                                        ,Customer._auto_id as cus_auto_id, Customer.cus_name, Customer.cus_code, Customer.cus_gender, Customer.cus_othername
                                        ,sum(ptran_price * ptran_qty) as total_amount
                                        from PlayLog 

                                        inner join PlayLogTran on PlayLogTran.ptran_plog_auto_id = PlayLog._auto_id
                                        left join Customer on Customer._auto_id = PlayLog.plog_cus_auto_id

                                        where PlayLog.plog_date = '{0}' and plog_flr_auto_id = {1}
                                        and PlayLog.plog_closed=1 {2}

                                        group by PlayLog.plog_date, PlayLog.plog_number, plog_closed
                                        ,ptran_inv_auto_id
                                        ,Customer._auto_id, Customer.cus_name, Customer.cus_code, Customer.cus_gender, Customer.cus_othername

                                        order by PlayLog.plog_date, PlayLog.plog_number, plog_closed
                                        ,ptran_inv_auto_id
                                        ,Customer._auto_id, Customer.cus_name, Customer.cus_code, Customer.cus_gender, Customer.cus_othername
                                        ", pDate.ToString("yyyy/MM/dd"), pFloorAutoID, _UnpaidWhere);

                _DataTable = Common.DBController.Fill(_Sql);
                // These computed columns are DataColumn expressions, so their text is derived from
                // plog_closed, ptran_inv_auto_id and cus_gender whenever those values are read. A
                // cus_gender of 0 gives the male label and any other value the female label.
                _DataTable.Columns.Add("closed", typeof(string));
                _DataTable.Columns["closed"].Expression = "iif(plog_closed>0,'已結算','')";
                _DataTable.Columns.Add("paid", typeof(string));
                _DataTable.Columns["paid"].Expression = "iif(ptran_inv_auto_id>0,'已付款','')";
                _DataTable.Columns.Add("gender", typeof(string));
                _DataTable.Columns["gender"].Expression = "iif(cus_gender=0,'男','女')";

                DataView _DataView = new DataView(_DataTable);
                _DataView.Sort = "plog_date, cus_name, cus_code";
            };

            _ReloadData();

            using (GridListForm _GridForm = new GridListForm())
            {
                _GridForm.Text = string.Format("已結算客戶資料 - {0}", pDate.ToString("yyyy/MM/dd"));

                Common.AddNewColumn(_GridForm.GetGridView(), "編號", "plog_number", 80, DevExpress.Utils.FormatType.Numeric, "f0", DevExpress.Utils.HorzAlignment.Center, true).MaxWidth = 80;
                Common.AddNewColumn(_GridForm.GetGridView(), "客戶", "cus_name", 150, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near, false).MaxWidth = 150;
                Common.AddNewColumn(_GridForm.GetGridView(), "別名", "cus_code", 150, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near, false).MaxWidth = 150;
                Common.AddNewColumn(_GridForm.GetGridView(), "性別", "gender", -1, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Near, false);
                Common.AddNewColumn(_GridForm.GetGridView(), "總應付金額", "total_amount", 150, DevExpress.Utils.FormatType.Numeric, "n0", DevExpress.Utils.HorzAlignment.Far, false).MaxWidth = 150;
                Common.AddNewColumn(_GridForm.GetGridView(), "日期", "plog_date", 140, DevExpress.Utils.FormatType.DateTime, "yyyy/MM/dd", DevExpress.Utils.HorzAlignment.Center, false).MaxWidth = 160;
                Common.AddNewColumn(_GridForm.GetGridView(), "已結算", "closed", 100, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Center, true).MaxWidth = 100;
                Common.AddNewColumn(_GridForm.GetGridView(), "已付款", "paid", 100, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Center, false).MaxWidth = 100;

                _GridForm.GetGridView().OptionsView.ShowFooter = true;
                _GridForm.GetGridView().OptionsCustomization.AllowSort = true;
                _GridForm.GetGridControl().DataSource = _DataTable;
                _GridForm.EnableSelection(false);

                memdb.controls.button _DetailButton = _GridForm.AddButton("客戶明細", (memdb.controls.button _Button, DataRow _DataRow) =>
                {
                    if (_DataRow != null)
                    {
                        long _CustomerAutoID = Convert.ToInt64(_DataRow["cus_auto_id"]);
                        // The focused row handle is saved before the detail form opens and
                        // restored after reloading. Because the handle is a position, the focus
                        // can land on a different row if the reload changes the row order or
                        // count.
                        int _FocusedRowHandle = _GridForm.GetGridView().FocusedRowHandle;
                        string _Caption = string.Format("{0} ({1})", _DataRow["cus_code"], _DataRow["cus_name"]);
                        ShowCustomerDetailsForm(_Caption, pDate, pFloorAutoID, _CustomerAutoID);
                        _ReloadData();
                        _GridForm.GetGridControl().DataSource = _DataTable;
                        _GridForm.GetGridView().FocusedRowHandle = _FocusedRowHandle;
                    }
                });

                if (pReplayAction != null)
                {
                    memdb.controls.button _ReplayButton = _GridForm.AddButton("返打", (memdb.controls.button _Button, DataRow _DataRow) =>
                    {
                        if (_DataRow != null)
                        {
                            long _CustomerAutoID = Convert.ToInt64(_DataRow["cus_auto_id"]);
                            // The replay action runs only when the availability check passes.
                            // Otherwise the user is told the customer has already closed a table.
                            if (!CheckCustomerAvailableByDatabase(pDate, _CustomerAutoID))
                            {
                                Common.ShowMessage("客戶已埋枱！", IxraFen.General.Message.MessageType.Information);
                            }
                            else
                            {
                                pReplayAction(_CustomerAutoID, _GridForm);
                            }
                        }
                    });
                }

                // Selecting a row acts as pressing the detail button.
                _GridForm.RowSelected += (object sender, EventArgs e) =>
                {
                    _DetailButton.PerformClick();
                };

                if (_GridForm.ShowDialog() == DialogResult.OK)
                {
                }
            }
        }

        /// <summary>
        /// Adds one product outside any grid. It saves with -1 for both transaction and log ids and
        /// does no refresh, returning only whether the save succeeded; it is false on cancel.
        /// </summary>
        public static bool ShowAddProduct(DateTime pDate, long pFloorAutoID, long pCustomerAutoID, string pCaption)
        {
            bool _Ok = false;

            ProductSelection _PlayTran = ProductSelection.ShowEditForm(pCaption, null, pDate, pFloorAutoID, pCustomerAutoID, null, false);
            if (_PlayTran != null)
            {
                DateTime pCurrentDateTime = GetCurrentTimeStamp();
                _Ok = SaveProduct(pDate, pFloorAutoID, pCustomerAutoID, -1, _PlayTran.ProductAutoID, _PlayTran.ProductCaption, _PlayTran.ProductPriceActual, _PlayTran.ProductQty, pCurrentDateTime, _PlayTran.ProductPriceOri, -1, -1, -1, _PlayTran.ProductRemark);
            }

            return _Ok;
        }

        /// <summary>
        /// Adds a car fee with quantity 1 and the chosen price as both actual and original price.
        /// It refuses only when the lookup finds no log and the caller also gave no log id, both
        /// being -1. Any caller id of 0 or more overrides the lookup.
        /// </summary>
        public static bool ShowAddCarFee(DateTime pDate, long pFloorAutoID, long pCustomerAutoID, string pCaption, long pLogAutoID = -1)
        {
            bool _Ok = false;
            long _LogAutoID = GetLogAutoID(pDate, pFloorAutoID, pCustomerAutoID);
            if (_LogAutoID == -1 && pLogAutoID == -1)
            {
                Common.ShowMessage("沒法加車資！客戶已經離場。", IxraFen.General.Message.MessageType.Information);
            }
            else
            {
                if (pLogAutoID > -1) _LogAutoID = pLogAutoID;

                // A result of -1 from the price table is treated as a cancel, and nothing is
                // saved.
                decimal _CarFee = PriceTableSelection.ShowPriceTable(pCaption, "price_car", "", false, 0.0M, null, -1, false, true);

                if (_CarFee != -1)
                {
                    DateTime pCurrentDateTime = GetCurrentTimeStamp();
                    long _NewAutoID = -1;
                    _Ok = SaveCarFee(ref _NewAutoID, pDate, pFloorAutoID, pCustomerAutoID, _LogAutoID, _CarFee, 1.0M, pCurrentDateTime, _CarFee, -1);
                }
            }

            return _Ok;
        }

        /// <summary>
        /// Returns the database system time with seconds and fractions dropped. For example,
        /// 14:37:52.123 becomes 14:37:00, so every save within one minute gets the same stamp.
        /// </summary>
        private static DateTime GetCurrentTimeStamp()
        {
            DateTime _Current = Common.DBController.GetSystemDateTime();
            _Current = new DateTime(_Current.Year, _Current.Month, _Current.Day, _Current.Hour, _Current.Minute, 0);

            return _Current;
        }

        public static FlatCanvas Instance = null;
        public static Bitmap CustomerInfoBitmap = null;

        /// <summary>
        /// Describes one expiry category: its colours, type, name and the number of days it lasts.
        /// </summary>
        public class ExpiryInfo
        {
            /// <summary>
            /// Adds Days to the given date, so 2 days from the 10th gives the 12th. A negative Days
            /// moves the date earlier.
            /// </summary>
            public DateTime GetExpiryDate(DateTime pDate)
            {
                return pDate.AddDays(Days);
            }

            public Color ForeColor = Color.Transparent;
            public Color BackColor = Color.Transparent;
            public ExpiryType Type = ExpiryType.Unrent;
            public int Days = 0;
            public string Name = "";
        }



        /// <summary>
        /// Holds one customer's display data on the canvas, including their sessions in
        /// LogInfoList. Numeric ids default to -1 and strings to empty.
        /// </summary>
        public class CustomerInfo
        {
            /// <summary>
            /// Appends the trimmed alias in parentheses only when the static CustomerNameShowAlias
            /// flag is on and the alias is not blank. Name "Ann" with alias " A1 " gives "Ann
            /// (A1)", and with the flag off gives "Ann".
            /// </summary>
            public string GetFullName()
            {
                string _FullName = "";
                if (FlatCanvas.CustomerNameShowAlias && !string.IsNullOrEmpty(Alias.Trim()))
                    _FullName = string.Format("{0} ({1})", Name, Alias.Trim());
                else
                    _FullName = string.Format("{0}", Name);
                return _FullName;
            }
            /// <summary>
            /// Same alias rule as GetFullName, prefixed with the number and a dot. Number 3, name
            /// "Ann" and alias "A1" give "3.Ann (A1)". The default Number of -1 shows as "-1.".
            /// </summary>
            public string GetFullNameWithNumber()
            {
                string _FullName = "";
                if (FlatCanvas.CustomerNameShowAlias && !string.IsNullOrEmpty(Alias.Trim()))
                    _FullName = string.Format("{0}.{1} ({2})", Number.ToString("f0"), Name, Alias.Trim());
                else
                    _FullName = string.Format("{0}.{1}", Number.ToString("f0"), Name);
                return _FullName;
            }

            public int Number = -1;
            public long AutoID = -1;
            public string Name = "";
            public string Alias = "";
            public DateTime? InTime = null;
            public DateTime? OutTime = null;
            public bool IsFavourite = false;
            public bool GenderMale = true;
            public string LastKey = "";
            public string LastCellKey = "";
            public DateTime? LastDateTime = null;
            public long LastLogAutoID = -1;
            public string Remark = "";
            public string DailyRemark = "";
            public string TypeName = "";
            public long TypeAutoID = -1;
            public List<LogInfo> LogInfoList = new List<LogInfo>();
        }

        /// <summary>
        /// Records one section occupancy within a log, with its key, cell key and optional start
        /// and end times.
        /// </summary>
        public class LogInfo
        {
            /// <summary>
            /// Joins the two keys with a dot, so Key "A" and CellKey "5" give "A.5".
            /// </summary>
            public string GetFullKey()
            {
                return string.Format("{0}.{1}", Key, CellKey);
            }

            public long LogAutoID = -1;
            public long LogTimeAutoID = -1;
            public string Key = "";
            public string CellKey = "";
            public DateTime? StartTime = null;
            public DateTime? EndTime = null;
            public FloorPlanSectionType Type = FloorPlanSectionType.None;
        }

        /// <summary>
        /// Captured once, when the type is first initialised, so it does not advance past midnight
        /// by itself.
        /// </summary>
        public static DateTime Today = DateTime.Today;
        public static DataTable CustomerInfoDataTable = null;
        public static long CustomerInfoDataTableAutoID = -1;
        public static object LockObject = new object();
        public static Color CustomerPayColor = Color.Red;
        public static Color CompanyPayColor = Color.Green;
        public static string CustomerPayText = "";
        public static string CompanyPayText = "";
        public static string TimeCountUnit = "分鐘";
        /// <summary>
        /// Read by CustomerInfo's name methods; turning it off hides aliases everywhere those
        /// methods are used.
        /// </summary>
        public static bool CustomerNameShowAlias = true;
        public static string CurrentGroupKey = "";

        /// <summary>
        /// Hit-testing passes only items that IsGroupKey accepts. Items that are not DrawItemBox
        /// reach it as null through the "as" cast.
        /// </summary>
        public override bool FilterHitTest(DraviNia.Unit.Drawing pItem)
        {
            return IsGroupKey(pItem as DrawItemBox);
        }


        /// <summary>
        /// Disposes the designer container only on an explicit dispose, before letting the base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }


    }
}
