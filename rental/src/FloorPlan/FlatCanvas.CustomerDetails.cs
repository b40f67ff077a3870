#if !SILVERLIGHT
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace rental.FloorPlan {
    public partial class FlatCanvas : DraviNia.Canvas {
        #region Caption Types

        /// <summary>
        /// 顯示名稱取得方式
        /// </summary>
        public enum CaptionType {
            /// <summary>
            /// 直接開起編輯框
            /// </summary>
            Inline = 1,

            Floating
        }

        #endregion

        #region Customer Info Class

        #region RateCalculate
        public class RateCalculate {
            /// <summary>
            /// 包含所有時間加總
            /// </summary>
            public PriceRate Rate = PriceRate.None;

            /// <summary>
            /// 該價格產生的總金額
            /// </summary>
            public decimal Amount = 0;

            /// <summary>
            /// 該價格(副本)產生的總金額
            /// </summary>
            public decimal Amount2 = 0;

            /// <summary>
            /// 開始時間
            /// </summary>
            public DateTime StartTime = DateTime.Today;

            /// <summary>
            /// 結束時間
            /// </summary>
            public DateTime EndTime = DateTime.Today;

            /// <summary>
            /// 顯示結束時間
            /// </summary>
            public DateTime DisplayEndTime = DateTime.Today;

            public Int64 PriceGridAutoID = -1;

            /// <summary>
            /// 座位比率
            /// </summary>
            public String TimeLogCustPercent = "";

            public Boolean CountTime = true;

            /// <summary>
            /// 計算時間差
            /// </summary>
            /// <returns></returns>
            public TimeSpan GetDiff() {
                return EndTime - StartTime;
            }

            /// <summary>
            /// 計算時間差
            /// </summary>
            /// <returns></returns>
            public TimeSpan GetDisplayDiff() {
                return DisplayEndTime - StartTime;
            }
        }
        #endregion

        #region RateHourAmount
        public class RateHourAmount {
            /// <summary>
            /// 對應到 log time table (玩這個項目開始的時間)
            /// </summary>
            public Int64 LogTimeAutoID = -1;

            public Decimal Amount = 0;

            public Decimal Hour = 0;

            /// <summary>
            /// 總價格
            /// </summary>
            public Decimal TotalAmount = 0;

            /// <summary>
            /// 備註
            /// </summary>
            public String Remark = "";

            /// <summary>
            /// 對應的項目 AUTO ID (包括桌子費，罰金)
            /// </summary>
            public Int64 PriceGridAutoID = -1;

            public PlayTranType Type = PlayTranType.Item;
        }
        #endregion

        #region PagingInfo
        public class PagingInfo {
            private Dictionary<CustomerInfo, String> List = null;

            public Int32 ListTopIndex = 0;

            public Int32 ListPageCount = 20;

            public Int32 ListTotalRecords = 0;

            public Int32 GetPageIndex() {
                if (ListPageCount > 0) return (ListTopIndex / ListPageCount) + 1;
                else return 0;
            }

            public void NextPage() {
                ListTopIndex += ListPageCount;
                if (!(ListTopIndex < ListTotalRecords)) ListTopIndex -= ListPageCount;
            }

            public void PreviousPage() {
                ListTopIndex -= ListPageCount;
                if (!(ListTopIndex > 0)) ListTopIndex = 0;
            }
        }
        #endregion

        #endregion

        #region Visual Controls Implementation

        #region Customer Info Control

        #region ShowDetailInfo
        private DateTime pDate;
        private Int64 pFloorAutoID;
        private Int64 pCustomerAutoID;

        private GridControl _PlayLogControl = null;

        private DataView _PlayLogDataView = null;

        private GridControl _PlayTranControl = null;

        private DataView _PlayLogTranDataView = null;

        GridView _PlayLogView = null;

        private Decimal _Total = 0;

        private GridColumn _AmountCaptionColumn = null;
        private rental.General.CustomerSummaryTotalBar _TotalBar = null;

        private Action _RefreshPlayLogTranDataView = null;
        private GridColumn _AmountColumn = null;
        GridView _PlayTranView = null;
        private GridColumn _PaidColumn = null;
        private GridColumn _PriceColumn = null;
        private Action _PlayLogTranRefreshData = null;
        
        private Action _PlayLogRefreshData = null;

        // Field for button action
        private String _CustomerRemark;
        private DataRow _CustomerDataRow;
        private String _GeneralCaption;
        private String _CustomerName;

        private Form _Form = null;
        private rental.General.CustomerSummaryEdit _SummeryEdit = null;
        private Action<Button, DataRow, DataRow, Boolean, Boolean, PlayLogCloseType> _CloseAction = null;

        private Decimal _FinalTotalAmount = 0;

        private void LoadPlayLogData() {
            DataTable _CustomerLog = FlatCanvas.GetCustomerLogData(pDate, pFloorAutoID, pCustomerAutoID, false);
            _CustomerLog.Columns.Add("closed", typeof(String));
            _CustomerLog.Columns["closed"].Expression = "iif(plog_closed=1,'已結算','-')";
            _CustomerLog.Columns.Add("cust_percent", typeof(String), "iif(ISNULL(ptime_cust_percent,'')='','-',ptime_cust_percent)");
            _PlayLogDataView = new DataView(_CustomerLog);
            _PlayLogDataView.Sort = "plog_number desc, ptime_starttime, ptime_auto_id";

            _PlayLogControl.DataSource = _PlayLogDataView;
        }

        private void LoadPlayLogTranData() {
            DataTable _GridPlayLogTran = FlatCanvas.GetCustomerPlayLogTranData(pDate, pFloorAutoID, pCustomerAutoID);
            _PlayLogTranDataView = new DataView(_GridPlayLogTran);
            _PlayLogTranDataView.Sort = "item_order, ptran_index";
            _PlayTranControl.DataSource = _PlayLogTranDataView;
        }

        // 重新整理總數
        private void RefreshPlayLogTranDataView(object sener, FocusedRowChangedEventArgs e) {
            _RefreshPlayLogTranDataView.Invoke();
        }

        // 結算 [[總數]]
        private void RefreshPlayLogData() {
            DataRow _PlayLogRow = _PlayLogView.GetDataRow(_PlayLogView.FocusedRowHandle);
            DataView _PlayLogTransView = _PlayTranControl.DataSource as DataView;
            // 當沒有記錄可用的時候
            if (_PlayLogRow != null) {
                Int64 _PlayLogAutoID = Convert.ToInt64(_PlayLogRow["_auto_id"]);

                // 利用 _Auto ID 來決定是哪一個
                if (_PlayLogTransView != null) {
                    _PlayLogTransView.RowFilter = String.Format("ptran_plog_auto_id = {0}", _PlayLogAutoID);
                }
            } else {
                if (_PlayLogTransView != null) {
                    _PlayLogTransView.RowFilter = "1=0";
                }
            }

            _Total = 0;
            foreach (DataRowView _RowView in _PlayLogTransView) {
                _Total += Convert.ToDecimal(_RowView["total"]);
            }

            // 更新資訊
            _AmountCaptionColumn.SummaryItem.DisplayFormat = Common.GetAmountCaption(_Total);

            // 簡單顯示資訊
            Decimal _TotalTimes = 0;
            Decimal _TotalAmount = 0;
            Decimal _TotalPaid = 0;
            Decimal _TotalReturnPaid = 0;

            if (_PlayLogView.GridControl.DataSource != null) {
                DateTime _SysDateTime = Common.DBController.GetSystemDateTime();
                _SysDateTime = new DateTime(_SysDateTime.Year, _SysDateTime.Month, _SysDateTime.Day, _SysDateTime.Hour, _SysDateTime.Minute, 0);
                DataTable _PlayLogTable = (_PlayLogView.GridControl.DataSource as DataView).Table;
                foreach (DataRow _Row in _PlayLogTable.Rows) {
                    if (_Row.IsNull("ptime_endtime")) {
                        TimeSpan _Diff = _SysDateTime - Convert.ToDateTime(_Row["ptime_starttime"]);
                        _TotalTimes += Convert.ToDecimal(_Diff.TotalMinutes);
                    } else {
                        _TotalTimes += Convert.ToDecimal(memdb.main.GetValue(_Row, "time_diff", 0));
                    }
                }
            }

            if (_PlayLogTransView != null) {
                DataTable _PlayLogTran = _PlayLogTransView.Table;
                _TotalPaid = Common.Compute(_PlayLogTran, "sum(total_grand)", "isitem=1 or isreturn=1", (Decimal)0);
                _TotalAmount = Common.Compute(_PlayLogTran, "sum(total_grand)", "isitem=1", (Decimal)0);
                _TotalReturnPaid = Common.Compute(_PlayLogTran, "sum(total_grand)", "isreturn=1", (Decimal)0);
            }

            int _Hours = Convert.ToInt32(Math.Floor(_TotalTimes / 60));
            int _Minutes = Convert.ToInt32(_TotalTimes % 60);
            _TotalBar.TotalTime = String.Format("{0:00}:{1:00}", _Hours, _Minutes);
            _TotalBar.TotalPaidAmount = _TotalPaid.ToString("n0");
            _TotalBar.TotalAmount = _TotalAmount.ToString("n0");
            _TotalBar.TotalReturnAmount = _TotalReturnPaid.ToString("n0");
        }

        #endregion

        #endregion

        #region Edit Item Action

        #region ProductPaidAmount
        private void ProductPaidAmount(object sender, RowCellClickEventArgs e) {
            DataRow _TopViewFocusedRow = ((ColumnView)_PlayLogView).GetFocusedDataRow();
            DataRow _BottonViewFocusedRow = ((ColumnView)_PlayTranView).GetFocusedDataRow();
            if (_BottonViewFocusedRow != null) {
                if (!Equals(e.Column, _PaidColumn) && !Equals(e.Column, _PriceColumn)) {
                    return;
                }
                Int64 _ID = Convert.ToInt64(_BottonViewFocusedRow["playlogtran_auto_id"]);
                Int64 _InvoiceAutoID = Convert.ToInt64(_BottonViewFocusedRow["ptran_inv_auto_id"]);
                Int64 _ProdAutoID = Convert.ToInt64(_BottonViewFocusedRow["ptran_prod_auto_id"]);
                Boolean _IsClosed = true;
                if (_TopViewFocusedRow != null) _IsClosed = Convert.ToBoolean(_TopViewFocusedRow["plog_closed"]);
                // 已付款的項目不修改
                if (_InvoiceAutoID == (long)1) {
                    Common.ShowMessage("已付款的項目沒法修改！", IxraFen.General.Message.MessageType.Error);
                    return;
                }
                if (_ProdAutoID == -1 || _ProdAutoID == -199 || _ProdAutoID == -99 || _ProdAutoID == -3) {
                    Common.ShowMessage("沒法修改" + Common.GetTableFeeCaption(_ProdAutoID) + "！", IxraFen.General.Message.MessageType.Error);
                    return;
                }

                if (!rental.General.PasswordInputForm.CheckAdminPassword()) return;

                String _FeeCaption = String.Format("{0}", _BottonViewFocusedRow["prod_name"]);
                if (Equals(e.Column, _PaidColumn)) {
                    Decimal _FormerPaid = System.Convert.ToDecimal(memdb.main.GetValue(_BottonViewFocusedRow, "ptran_paid", 0));
                    Decimal _FormerPrice = Convert.ToDecimal(_BottonViewFocusedRow["ptran_price"]);
                    Decimal _FormerQTY = Convert.ToDecimal(_BottonViewFocusedRow["ptran_qty"]);
                    if (_FormerPaid == 0) _FormerPaid = _FormerPrice * _FormerQTY;

                    String _Result = rental.General.PasswordInputForm.ShowPasswordForm("客補金額", delegate(String pValue) { return true; }, true, _FormerPaid);
                    if (!String.IsNullOrEmpty(_Result)) {
                        Decimal _Paid;
                        if (Decimal.TryParse(_Result, out _Paid)) {
                            if (SaveProductPaidAmount(_ID, _Paid, "")) {
                                String _LogMessage = String.Format("更改客補: {0} - {1} > {2}", _FeeCaption, _FormerPaid, _Paid);
                                rental.Log.UserLog.KeepLog("paid", rental.Log.UserLog.UserLogType.System, _LogMessage, _ID);

                                _PlayLogTranRefreshData();
                                _RefreshPlayLogTranDataView();
                            }
                        }
                    }
                } else if (Equals(e.Column, _PriceColumn)) {
                    Decimal _FormerPrice = Convert.ToDecimal(_BottonViewFocusedRow["ptran_price"]);
                    String _Result = rental.General.PasswordInputForm.ShowPasswordForm("金額 - " + _FeeCaption, delegate(String pValue) { return true; }, true, _FormerPrice);
                    if (!String.IsNullOrEmpty(_Result)) {
                        Decimal _Price;
                        if (Decimal.TryParse(_Result, out _Price)) {
                            if (SaveProductPriceAmount(_ID, _Price, "")) {
                                String _LogMessage = String.Format("更改金額: {0} - {1} > {2}", _FeeCaption, _FormerPrice, _Price);
                                rental.Log.UserLog.KeepLog("product", rental.Log.UserLog.UserLogType.System, _LogMessage, _ID);

                                _PlayLogTranRefreshData();
                                _RefreshPlayLogTranDataView();
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region ChangeProduct
        private void ChangeProduct(object sender, RowCellClickEventArgs e) {
            DataRow _TopViewFocusedRow = ((ColumnView)_PlayLogView).GetFocusedDataRow();
            if (_TopViewFocusedRow != null) {
                if (String.Compare(e.Column.FieldName, "cust_percent", true) == 0) {
                    bool _IsClosed = true;
                    if (_TopViewFocusedRow != null) _IsClosed = Convert.ToBoolean(_TopViewFocusedRow["plog_closed"]);

                    String _CustomerPercent = (memdb.main.GetValue(_TopViewFocusedRow, "cust_percent", "") + "");
                    Int64 _CustomerAutoID = Convert.ToInt64(_TopViewFocusedRow["_auto_id"] + "");
                    Int64 _PlayTimeAutoID = Convert.ToInt64(_TopViewFocusedRow["logtime_auto_id"] + "");
                    if (rental.General.CommissionInput.ShowForm(_CustomerPercent, _CustomerAutoID, _PlayTimeAutoID)) {
                        _PlayLogRefreshData();
                    }
                }
            }
        }
        #endregion

        #region DrawProductTotal
        /// <summary>
        /// 輸出總金額
        /// </summary>
        /// <param name="sener"></param>
        /// <param name="e"></param>
        private void DrawProductTotal(object sener, FooterCellCustomDrawEventArgs e) {
            if (Equals(e.Column, _AmountColumn) || Equals(e.Column, _AmountCaptionColumn)) {
                StringFormat s = new StringFormat();
                s.Alignment = StringAlignment.Far;
                s.LineAlignment = StringAlignment.Center;

                String _Caption = e.Info.DisplayText;

                // 取 GridControl 上的值來加總
                Decimal _Amount = 0;
                DataView _DataView = (_PlayTranView.GridControl.DataSource as DataView);
                Object _Value = _DataView.Table.Compute("sum(total_grand)", _DataView.RowFilter);
                if (_Value != null && !_Value.Equals(DBNull.Value)) {
                    _Amount = Convert.ToDecimal(_Value);
                }

                if (Equals(e.Column, _AmountCaptionColumn)) {
                    _Caption = Common.GetAmountCaption(_Amount);
                }

                e.Painter.DrawCaption(e.Info, _Caption, Common.GetFont(17, FontStyle.Regular), new SolidBrush(Common.GetAmountColor(_Amount, System.Drawing.Color.Black)), e.Bounds, s);
                e.Handled = true;
            }
        }
        #endregion

        #endregion

        #endregion

        #region CustomerControl

        #region ProductAdd
        private void ProductAdd(Button _Button, DataRow _TopDataRow, DataRow _BottonDataRow) {
            Boolean _IsClosed = false;
            if (_TopDataRow != null) _IsClosed = Convert.ToBoolean(_TopDataRow["plog_closed"]);

            if (_TopDataRow == null) return;
            Int64 _PlayLogAutoID = Convert.ToInt64(_TopDataRow["_auto_id"]);
            ProductAdd(pDate, pFloorAutoID, pCustomerAutoID, _GeneralCaption, delegate {
                _PlayLogTranRefreshData();
                _RefreshPlayLogTranDataView();
            }, _PlayLogAutoID);
        }
        #endregion

        #region ProductEdit
        private void ProductEdit(Button _Button, DataRow _TopDataRow, DataRow _BottonDataRow) {
            if (_BottonDataRow != null) {
                Boolean _IsClosed = false;
                if (_TopDataRow != null) _IsClosed = Convert.ToBoolean(_TopDataRow["plog_closed"]);

                Int64 _PlayLogAutoID = Convert.ToInt64(_TopDataRow["_auto_id"]);
                ProductEdit(pDate, pFloorAutoID, pCustomerAutoID, _CustomerName, _GeneralCaption, _BottonDataRow, delegate {
                    _PlayLogTranRefreshData();
                    _RefreshPlayLogTranDataView();
                }, _PlayLogAutoID);
            }
        }
        #endregion

        #region ProductDelete
        private void ProductDelete(Button _Button, DataRow _TopDataRow, DataRow _BottonDataRow) {
            if (_BottonDataRow != null) {
                Boolean _IsClosed = false;
                if (_TopDataRow != null) _IsClosed = Convert.ToBoolean(_TopDataRow["plog_closed"]);

                Int64 _PlayLogAutoID = Convert.ToInt64(_TopDataRow["_auto_id"]);
                ProductDelete(pDate, pFloorAutoID, pCustomerAutoID, _BottonDataRow, delegate {
                    _PlayLogTranRefreshData();
                    _RefreshPlayLogTranDataView();
                }, _PlayLogAutoID);
            }
        }
        #endregion

        #region ShowAddCarFee
        private void ShowAddCarFee(Button _Button, DataRow _TopDataRow, DataRow _BottonDataRow) {
            Boolean _IsClosed = false;
            if (_TopDataRow != null) _IsClosed = Convert.ToBoolean(_TopDataRow["plog_closed"]);

            if (_TopDataRow == null) return;
            Int64 _PlayLogAutoID = Convert.ToInt64(_TopDataRow["_auto_id"]);
            String _SubTitle = String.Format("{1} - {0}", _CustomerName, Common.GetTableFeeCaption(PlayTranType.CarFee));

            Boolean _Result = ShowAddCarFee(pDate, pFloorAutoID, pCustomerAutoID, _SubTitle, _PlayLogAutoID);
            if (_Result) {
                _PlayLogTranRefreshData();
                _RefreshPlayLogTranDataView();
            }
        }
        #endregion

        #region ReprintInvoice
        private void ReprintInvoice(Button _Button, DataRow _TopDataRow, DataRow _BottonDataRow) {
            int _Number = -1;
            if (_TopDataRow != null) {
                _Number = Convert.ToInt32(_TopDataRow["plog_number"]);
            }

            rental.Report.PlayReceipt.ShowReceipt("發票 (重印)", pDate, pFloorAutoID, pCustomerAutoID, new List<String> { "2" }, _Number, -1, true, false);
        }
        #endregion

        #region PrintExistCustomeLuckyWording

        private void PrintExistCustomeLuckyWording(Button _Button, DataRow _TopDataRow, DataRow _BottonDataRow) {
            int _Number = -1;
            Int64 _TimeAutoID = -1;
            if (_TopDataRow != null) {
                _Number = Convert.ToInt32(_TopDataRow["plog_number"]);
                _TimeAutoID = Convert.ToInt32(_TopDataRow["ptime_auto_id"]);
            }

            rental.Report.PlayReceipt.ShowReceipt("利是收據", pDate, pFloorAutoID, pCustomerAutoID, new List<String> { "1" }, _Number, _TimeAutoID, true, true);
        }

        #endregion

        #region ClosePlayLogData
        private void ClosePlayLogData(Button _Button, DataRow _TopDataRow, DataRow _BottonDataRow, Boolean _ByPassReturnAmount, Boolean _ShowAdjustment, PlayLogCloseType _CloseType) {
            Int32 _Number = -1;
            Int64 _PlayLogAutoID = -1;
            Int64 _TimeAutoID = -1;
            String _CustName = "";
            String _CustCode = "";
            DateTime? _KeyInTime = null;
            Boolean _IsClosed = true;
            if (_TopDataRow != null) {
                _Number = Convert.ToInt32(_TopDataRow["plog_number"]);
                _PlayLogAutoID = Convert.ToInt32(_TopDataRow["_auto_id"]);
                _TimeAutoID = Convert.ToInt32(_TopDataRow["ptime_auto_id"]);
                _CustName = _TopDataRow["cus_name"].ToString();
                _CustCode = _TopDataRow["cus_code"].ToString();
                _KeyInTime = Convert.ToDateTime(_TopDataRow["ptime_starttime"]);
                _IsClosed = Convert.ToBoolean(_TopDataRow["plog_closed"]);
            }
            if (!_IsClosed) {
                if (FlatCanvas.Instance != null) {
                    DateTime _EndTimeStamp = FlatCanvas.GetCurrentTimeStamp();
                    DateTime _Result = DateTime.MinValue;
                    DateTime? _SpecifiedEndTimeStamp = null;
                    if (!FlatCanvas.Instance.IsToday()) {
                        // 非今日的場次 , 出場時間為進場日期的隔日
                        if (_KeyInTime != null) {
                            DateTime _KeyIn = _KeyInTime.Value;
                            DateTime date = new DateTime(_KeyIn.Year, _KeyIn.Month, _KeyIn.Day);
                            _EndTimeStamp = date.AddDays(1);
                            _SpecifiedEndTimeStamp = _EndTimeStamp;
                        }
                    }
                    if (FloorPlanForm.GetCloseDateTime(ref _Result, _EndTimeStamp, _CustName, _CustCode, _KeyInTime, _SpecifiedEndTimeStamp)) {
                        if (_ShowAdjustment || ShowAddCarFee(pDate, pFloorAutoID, pCustomerAutoID, "請選擇車資", -1)) {
                            DateTime _EndAmount = _Result;
                            Boolean _ShowResult = true;
                            Decimal _CustomAmount = 0;
                            if (_ShowAdjustment) {
                                _ShowResult = ShowAdjustmentSelection("自訂金額", _EndAmount, pFloorAutoID, pCustomerAutoID, ref _CustomAmount);
                            }
                            if (_ShowResult) {
                                if (FlatCanvas.Instance.CloseKeyByAutoID(_EndAmount, _PlayLogAutoID, pCustomerAutoID, _ByPassReturnAmount)) {
                                    if (_ShowAdjustment) {
                                        AdjustPlayLogTranAmount(_PlayLogAutoID, _CustomAmount, Common.GetTableFeeCaption(PlayTranType.Adjustment) + " - 自訂金額");
                                    }

                                    // 關單後需更新狀態
                                    FlatCanvas.Instance.UpdatePlayLogCloseStatus(_PlayLogAutoID, _CloseType);

                                    int _PlayLogNumber = -1;
                                    DataRow _SelectedRow = _TopDataRow;
                                    if (_SelectedRow != null) {
                                        _PlayLogNumber = Convert.ToInt32(_SelectedRow["plog_number"]);
                                    }

                                    // 關單後轉跳列印 Action
                                    rental.Report.PlayReceipt.ShowReceipt("發票", pDate, pFloorAutoID, pCustomerAutoID,
                                    new List<String> { "2" }, _PlayLogNumber, -1, true, false);

                                    _PlayLogRefreshData();
                                    _PlayLogTranRefreshData();
                                    _RefreshPlayLogTranDataView();

                                    FloorPlanForm.RequestUpdateAllData();
                                }
                            }
                        }
                    }
                }
            } else {
                Common.ShowMessage("此記錄已經結算！", IxraFen.General.Message.MessageType.Error);
            }
        }

        private void ShowAdjustment(Button _Button, DataRow _TopDataRow, DataRow _BottonDataRow) {
            Boolean _IsClosed = false;
            if (_TopDataRow != null) _IsClosed = Convert.ToBoolean(_TopDataRow["plog_closed"]);

            Boolean _Result = true;
            String _SubTitle = String.Format("{1} - {0}", _CustomerName, Common.GetTableFeeCaption(PlayTranType.Adjustment));

            if (_TopDataRow == null) return;
            Int64 _PlayLogAutoID = Convert.ToInt64(_TopDataRow["_auto_id"]);

            _Result = ShowAddAdjustment(pDate, pFloorAutoID, pCustomerAutoID, _SubTitle, (decimal)0, (decimal)0, _PlayLogAutoID, delegate() {
                _PlayLogTranRefreshData();
                _RefreshPlayLogTranDataView();
            });
        }

        private void CloseNormal(Button _Button, DataRow _TopDataRow, DataRow _BottonDataRow) {
            _CloseAction(_Button, _TopDataRow, _BottonDataRow, false, false, PlayLogCloseType.Normal);
        }

        private void CloseNot120(Button _Button, DataRow _TopDataRow, DataRow _BottonDataRow) {
            if (!rental.General.PasswordInputForm.CheckAdminPassword()) return;
            _CloseAction(_Button, _TopDataRow, _BottonDataRow, true, false, PlayLogCloseType.Not120);
        }

        private void CloseWithAdjustment(Button _Button, DataRow _TopDataRow, DataRow _BottonDataRow) {
            if (!rental.General.PasswordInputForm.CheckAdminPassword()) return;
            _CloseAction(_Button, _TopDataRow, _BottonDataRow, true, true, PlayLogCloseType.Normal);
        }

        private void CancelForm(Button _Button, DataRow _TopDataRow, DataRow _BottonDataRow) {
            _Form.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region EditCustomerRemark
        private void EditCustomerRemark(object sender, EventArgs e) {
            using (rental.General.CustomerRemarkForm _RemarkForm = new rental.General.CustomerRemarkForm()) {
                _RemarkForm.CustomerRemark = _CustomerRemark;
                if (_RemarkForm.ShowDialog() == DialogResult.OK) {
                    try {
                        if (rental.Master.DB.Helper.SaveCustomerRemark(pCustomerAutoID, _RemarkForm.CustomerRemark)) {
                            _SummeryEdit.SetRemark(_RemarkForm.CustomerRemark);
                            _CustomerRemark = _RemarkForm.CustomerRemark;
                            _CustomerDataRow["cus_remark"] = _RemarkForm.CustomerRemark;
                            FloorPlanForm.RequestUpdateAllData();
                        }
                    } catch (Exception) {
                    }
                }
            }
        }
        #endregion

        #region ShowTableBriefInfo
        private void ShowTableBriefInfo(Button _Button, DataRow _TopDataRow, DataRow _BottonDataRow) {
            Boolean _IsClosed = false;

            if (_TopDataRow != null) {
                _IsClosed = GetIsCustomerClosed(pDate, pFloorAutoID, pCustomerAutoID);

                String _CustomerCaption = _TopDataRow["cus_name"].ToString();
                Bitmap _Image = GetCustomerInfoBitmap(pDate, pFloorAutoID, pCustomerAutoID, new Font("Verdana", 10F), Color.Black, Color.White, new Size(400, 800), true, !_IsClosed);

                rental.Master.CustomerInfoForm.ShowForm(String.Format("{0} - {1}", _CustomerCaption, pDate.ToString("yyyy/MM/dd")), _Image);
            }
        }
        #endregion

        #region Rate Total
        private void AddRateHourAmounts(KeyValuePair<Int64, List<RateHourAmount>> _Item) {
            _Item.Value.ForEach(AddRateHourAmount);
        }

        private void AddRateHourAmount(RateHourAmount _Rate) {
            _FinalTotalAmount += _Rate.Amount;
        }
        #endregion

        #endregion
    }
}
#endif
