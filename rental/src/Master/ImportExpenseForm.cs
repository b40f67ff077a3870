/*
 * Loads expense entries from a CSV file or the first worksheet of an Excel file into a preview
 * grid, then posts each previewed row as an expense through InvoiceEdit.AddExpense. InitGrid
 * defines the columns. A loader fills the shared _ImportDataTable by fixed field position and
 * binds it to the grid. ImportRow converts one previewed row into an expense record. GroupAutoID
 * is shared state: callers set it before importing, and it both narrows the expense-item lookup
 * and is stored on every created expense.
 */
using DevExpress.XtraGrid.Views.Grid;
using GemBox.Spreadsheet;
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using rental.Master.DB;
using IxraFen.Database;

namespace rental.Master {
  public class ImportExpenseForm : ImportForm {
    #region Public Properties 

    /// <summary>
    /// Stays -1 unless a caller sets it. The value is passed unchanged to the item lookup and
    /// written to exp_grp_auto_id.
    /// </summary>
    public long GroupAutoID { get; set; }
    #endregion Public Properties 

    #region Private Member Variables 
    private System.ComponentModel.IContainer components = null;

    #endregion Private Member Variables 

    #region Public Methods 
    public ImportExpenseForm() {
      InitializeComponent();

      this.Text = "匯入費用";
      this.GroupAutoID = -1;
    }

    /// <summary>
    /// Field names here must match the columns the loaders add. Date uses Common.DateFormat, and
    /// amount and cost use Common.PriceFormat.
    /// </summary>
    public override void InitGrid() {
      this.aMainGrid.StartAddColumn();
      this.aMainGrid.AddColumn("", "fld_index", 50, typeof(string), DataGridViewContentAlignment.MiddleCenter, "");
      this.aMainGrid.AddColumn("物業號", "code", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
      this.aMainGrid.AddColumn("日期", "date", 120, typeof(DateTime), DataGridViewContentAlignment.MiddleLeft, Common.DateFormat);
      this.aMainGrid.AddColumn("支出項目", "item", 80, null, DataGridViewContentAlignment.MiddleLeft, "");
      this.aMainGrid.AddColumn("名稱", "name", 150, null, DataGridViewContentAlignment.MiddleLeft, "");
      this.aMainGrid.AddColumn("金額", "amount", 80, typeof(decimal), DataGridViewContentAlignment.MiddleRight, Common.PriceFormat);
      this.aMainGrid.AddColumn("成本", "cost", 80, typeof(decimal), DataGridViewContentAlignment.MiddleRight, Common.PriceFormat);
      this.aMainGrid.AddColumn("備註", "remark", 150, null, DataGridViewContentAlignment.MiddleLeft, "");
      this.aMainGrid.AddColumn("匯入狀態", "status", 180, null, DataGridViewContentAlignment.MiddleLeft, "");
      this.aMainGrid.EndAddColumn();
    }

    /// <summary>
    /// Field positions 0 to 6 map to code, date, item, name, amount, cost and remark. Header
    /// skipping and the 1-based fld_index work as in the other import forms.
    /// </summary>
    public override void LoadDataByCSV(string pFile) {
      this.aMessage.Text = "";
      DateTime aServerDate = Common.DBController.GetSystemDateTime().Date;
      string[] aFile = File.ReadAllLines(pFile, Encoding.UTF8);
      if (aFile.Length > 0) {
        _ImportDataTable = new DataTable();
        _ImportDataTable.Columns.Add("fld_index", typeof(int));
        _ImportDataTable.Columns.Add("code", typeof(string));
        _ImportDataTable.Columns.Add("date", typeof(string));
        _ImportDataTable.Columns.Add("item", typeof(string));
        _ImportDataTable.Columns.Add("name", typeof(string));
        _ImportDataTable.Columns.Add("amount", typeof(string));
        _ImportDataTable.Columns.Add("cost", typeof(string));
        _ImportDataTable.Columns.Add("remark", typeof(string));
        _ImportDataTable.Columns.Add("status", typeof(string));
        _ImportDataTable.Columns.Add("error", typeof(bool));
        _ImportDataTable.Columns.Add("row", typeof(string));

        int aCount = 1;
        foreach (string aLine in aFile) {
          if (aIncludeHeader.Checked && aCount == 1) {
            aCount += 1;
            continue;
          }
          DataRow aRow = _ImportDataTable.NewRow();
          aRow["fld_index"] = aCount.ToString();
          aRow["code"] = GetValue(aLine, 0);
          DateTime aDate = aServerDate;
          // TryParse uses the current culture. On success the date is rewritten as "yyyy/MM/dd".
          // On failure aDate is reset by TryParse, so the server date is not used and the cell
          // stays empty.
          if (DateTime.TryParse(GetValue(aLine, 1), out aDate)) {
            aRow["date"] = aDate.ToString("yyyy/MM/dd");
          } else {
            aRow["date"] = "";
          }
          aRow["item"] = GetValue(aLine, 2);
          aRow["name"] = GetValue(aLine, 3);
          decimal aAmount;
          // Amount and cost are parsed with NumberStyles.Any and rounded by "f0", so "12.7"
          // becomes "13". Unparsable text becomes "0".
          if (decimal.TryParse(GetValue(aLine, 4, "0"), NumberStyles.Any, null, out aAmount)) {
            aRow["amount"] = aAmount.ToString("f0");
          } else {
            aRow["amount"] = "0";
          }
          decimal aCost;
          if (decimal.TryParse(GetValue(aLine, 5, "0"), NumberStyles.Any, null, out aCost)) {
            aRow["cost"] = aCost.ToString("f0");
          } else {
            aRow["cost"] = "0";
          }
          aRow["remark"] = GetValue(aLine, 6);
          aRow["status"] = "";
          // The raw line is kept for reference next to the parsed fields.
          aRow["row"] = aLine;
          _ImportDataTable.Rows.Add(aRow);
          aRow["fld_index"] = _ImportDataTable.Rows.Count.ToString();
          aCount += 1;
        }
        aMainGrid.SetDataTable(new DataView(_ImportDataTable));
        aMainGrid.AutoResizeColumn("status");
      }

      RefreshImportButton();
    }

    /// <summary>
    /// Only worksheet 0 is read. An empty sheet leaves a fresh, column-less table that is not
    /// bound.
    /// </summary>
    public override void LoadDataByExcel(string pFile) {
      this.aMessage.Text = "";
      DateTime aServerDate = Common.DBController.GetSystemDateTime().Date;
      _ExcelFile = ExcelFile.Load(pFile);
      if (_ExcelFile.Worksheets.Count > 0) {
        _ImportDataTable = new DataTable();
        if (_ExcelFile.Worksheets[0].Rows.Count > 0) {
          _ImportDataTable.Columns.Add("fld_index", typeof(int));
          _ImportDataTable.Columns.Add("code", typeof(string));
          _ImportDataTable.Columns.Add("date", typeof(string));
          _ImportDataTable.Columns.Add("item", typeof(string));
          _ImportDataTable.Columns.Add("name", typeof(string));
          _ImportDataTable.Columns.Add("amount", typeof(string));
          _ImportDataTable.Columns.Add("cost", typeof(string));
          _ImportDataTable.Columns.Add("remark", typeof(string));
          _ImportDataTable.Columns.Add("status", typeof(string));
          _ImportDataTable.Columns.Add("error", typeof(bool));
          _ImportDataTable.Columns.Add("row", typeof(ExcelRow));

          int aCount = 1;
          foreach (ExcelRow row in _ExcelFile.Worksheets[0].Rows) {
            if (aIncludeHeader.Checked && aCount == 1) {
              aCount += 1;
              continue;
            }
            DataRow aRow = _ImportDataTable.NewRow();
            aRow["fld_index"] = aCount.ToString();
            aRow["code"] = GetValue(row.Cells[0].Value);
            DateTime aDate = aServerDate;
            // Cell values go through GetValue as text before parsing, so a date cell follows the
            // same string parsing as the CSV path.
            if (DateTime.TryParse(GetValue(row.Cells[1].Value), out aDate)) {
              aRow["date"] = aDate.ToString("yyyy/MM/dd");
            } else {
              aRow["date"] = "";
            }
            aRow["item"] = GetValue(row.Cells[2].Value);
            aRow["name"] = GetValue(row.Cells[3].Value);
            decimal aAmount;
            if (decimal.TryParse(GetValue(row.Cells[4].Value, "0"), NumberStyles.Any, null, out aAmount)) {
              aRow["amount"] = aAmount.ToString("f0");
            } else {
              aRow["amount"] = "0";
            }
            decimal aCost;
            if (decimal.TryParse(GetValue(row.Cells[5].Value, "0"), NumberStyles.Any, null, out aCost)) {
              aRow["cost"] = aCost.ToString("f0");
            } else {
              aRow["cost"] = "0";
            }
            // Remark is the only text field here given an explicit empty fallback.
            aRow["remark"] = GetValue(row.Cells[6].Value, "");
            aRow["status"] = "";
            // Stores the ExcelRow object in the row column rather than a string.
            aRow["row"] = row;
            _ImportDataTable.Rows.Add(aRow);
            aRow["fld_index"] = _ImportDataTable.Rows.Count.ToString();
            aCount += 1;
          }
          aMainGrid.SetDataTable(new DataView(_ImportDataTable));
          aMainGrid.AutoResizeColumn("status");
        }
      }

      RefreshImportButton();
    }
    #endregion Public Methods 

    #region Protected Methods 
    /// <summary>
    /// Builds a one-row table whose typed columns convert the preview strings into the long,
    /// DateTime and decimal values AddExpense receives. If AddExpense returns -1, result stays
    /// false and pMessage is left as passed in.
    /// </summary>
    protected override bool ImportRow(object pRow, DataRow pDataRow, ref string pMessage) {
      bool result = false;
      DataTable aExpenseTable = new DataTable();
      aExpenseTable.Columns.Add("exp_flat_auto_id", typeof(long));
      aExpenseTable.Columns.Add("exp_acc_auto_id", typeof(long));
      aExpenseTable.Columns.Add("exp_grp_auto_id", typeof(long));
      aExpenseTable.Columns.Add("exp_date", typeof(DateTime));
      aExpenseTable.Columns.Add("exp_remark", typeof(string));
      aExpenseTable.Columns.Add("exp_amount", typeof(decimal));
      aExpenseTable.Columns.Add("exp_deduct", typeof(decimal));
      aExpenseTable.Columns.Add("exp_cost", typeof(decimal));
      aExpenseTable.Columns.Add("exp_description", typeof(string));

        long aFlatAutoID = Helper.GetFlatAutoIDByCode(pDataRow["code"].ToString());
        // The item name is resolved within GroupAutoID, so the same name can map to different
        // items in different groups.
        long aAccAutoID = Helper.GetExpenseAutoIDByName(pDataRow["item"].ToString(), this.GroupAutoID);
        if (aFlatAutoID != -1) {
          if (aAccAutoID != -1) {
            try {
              DataRow aRow = aExpenseTable.NewRow();
              aRow["exp_flat_auto_id"] = aFlatAutoID;
              aRow["exp_acc_auto_id"] = aAccAutoID;
              aRow["exp_grp_auto_id"] = this.GroupAutoID;
              // Assigning to the DateTime column converts the "yyyy/MM/dd" text. An empty date
              // string cannot be converted, so that row fails in the catch with the conversion
              // message.
              aRow["exp_date"] = pDataRow["date"];
              aRow["exp_remark"] = pDataRow["name"];
              aRow["exp_amount"] = pDataRow["amount"];
              // Imported expenses never carry a deduction.
              aRow["exp_deduct"] = 0;
              aRow["exp_cost"] = pDataRow["cost"];
              aRow["exp_description"] = pDataRow["remark"];
              // AddExpense is given -1 and ExpenseType.Normal. Its return value is reused in
              // aFlatAutoID only to test for a non-negative result.
              aFlatAutoID = InvoiceEdit.AddExpense(aRow, -1, ExpenseType.Normal);
              if (aFlatAutoID > -1) {
                pMessage = "成功匯入。";
                result = true;
              }
            } catch (Exception e) {
              // Catches both conversion errors from filling aRow and failures inside AddExpense.
              pMessage = "未能匯入，" + e.Message;
            }
          } else {
            pMessage = "找不到相關支出項目，未能匯入。";
          }
        } else {
          pMessage = "找不到物業號，未能匯入。";
        }
 
      return result;
    }

    /// <summary>
    /// Disposes the designer container, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Text = "ImportExpenseForm";
    }

    #endregion Protected Methods 
  }
}
