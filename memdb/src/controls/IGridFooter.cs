using System;
using System.Windows.Forms;
using System.Data;

namespace memdb.controls
{
    /// <summary>
    /// 輸入底層加總欄位
    /// </summary>
    public interface IGridFooter
    {
        /// <summary>
        /// 設定資料來源
        /// </summary>
        void SetDataTable(DataView pDataView);
        /// <summary>
        /// 增加一欄位
        /// </summary>
        /// <param name="pField">欄位名稱</param>
        /// <param name="pCaption">表頭名稱</param>
        /// <param name="pWidth">寬度</param>
        /// <param name="pFormat">數字類型的顯示格式</param>
        void AddColumn(String pField, String pCaption, int pWidth = -1, String pFormat = "", Type pType = null);
        /// <summary>
        /// 增加一列
        /// </summary>
        /// <param name="pField">欄位名稱</param>
        /// <param name="pCaption">說明</param>
        /// <param name="pWidth">寬度</param>
        /// <param name="pFormat">數字類型的顯示格式</param>
        void AddRow(String pField, String pCaption, int pWidth = -1, String pFormat = "", Type pType = null);
        /// <summary>
        /// 增加一個計算欄位
        /// </summary>
        void AddCalculate(String pField, String pCaption, int pWidth = -1);

        /// <summary>
        /// What counts as a row is left to the implementation. AddRow is the only member here that
        /// adds one.
        /// </summary>
        void ClearRow();

        /// <summary>
        /// AddCalculate is the only member here that adds calculated fields. Clearing them is left
        /// to the implementation.
        /// </summary>
        void ClearCalculate();

    }
}
