/*
 * Loads recurring-charge rules from a CSV file or the first worksheet of an Excel file into a
 * preview grid, then inserts each previewed row into the FlatRules table. InitGrid defines the
 * grid columns. One of the two loaders replaces the shared _ImportDataTable with one DataRow per
 * source line, taking fields by fixed position, binds it to the grid and refreshes the import
 * button. ImportRow is the per-row hook: it resolves the property code and expense item to IDs,
 * inserts the rule, and reports the outcome through pMessage. Column names must match across
 * InitGrid, both loaders and ImportRow.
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
  public class ImportAutoGenForm : ImportForm {
    #region Private Member Variables 
    private System.ComponentModel.IContainer components = null;

    #endregion Private Member Variables 

    #region Public Methods 
    public ImportAutoGenForm() {
      InitializeComponent();

      // Set after InitializeComponent, which assigns its own placeholder title, so this is the
      // title the user sees.
      this.Text = "匯入自動生成";
    }

    /// <summary>
    /// Each column is keyed by a field name the loaders create in _ImportDataTable. Amount uses
    /// Common.PriceFormat, and day, interval and repeat show as whole numbers ("f0").
    /// </summary>
    public override void InitGrid() {
      aMainGrid.StartAddColumn();
      aMainGrid.AddColumn("", "fld_index", 50, typeof(string), DataGridViewContentAlignment.MiddleCenter, "");
      aMainGrid.AddColumn("物業號", "code", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
      aMainGrid.AddColumn("支出項目", "item", 80, null, DataGridViewContentAlignment.MiddleLeft, "");
      aMainGrid.AddColumn("名稱", "name", 150, null, DataGridViewContentAlignment.MiddleLeft, "");
      aMainGrid.AddColumn("金額", "amount", 80, typeof(decimal), DataGridViewContentAlignment.MiddleRight, Common.PriceFormat);
      aMainGrid.AddColumn("自動生成日", "day", 100, typeof(int), DataGridViewContentAlignment.MiddleCenter, "f0");
      aMainGrid.AddColumn("每隔月生成", "interval", 100, typeof(int), DataGridViewContentAlignment.MiddleCenter, "f0");
      aMainGrid.AddColumn("重複次數", "repeat", 100, typeof(int), DataGridViewContentAlignment.MiddleCenter, "f0");
      aMainGrid.AddColumn("匯入狀態", "status", 180, null, DataGridViewContentAlignment.MiddleLeft, "");
      aMainGrid.EndAddColumn();
    }

    /// <summary>
    /// Reads the whole file as UTF-8, one entry per line, and maps field positions 0 to 6 to code,
    /// item, name, amount, day, interval and repeat. An empty file builds nothing and leaves the
    /// previous grid contents in place.
    /// </summary>
    public override void LoadDataByCSV(string pFile) {
      aMessage.Text = "";
      DateTime aServerDate = Common.DBController.GetSystemDateTime().Date;
      string[] aFile = File.ReadAllLines(pFile, Encoding.UTF8);
      if (aFile.Length > 0) {
        // Every data column is a string so the raw text can be shown as-is. "error" is a per-row
        // flag, and "row" keeps the untouched source line beside the parsed fields.
        _ImportDataTable = new DataTable();
        _ImportDataTable.Columns.Add("fld_index", typeof(int));
        _ImportDataTable.Columns.Add("code", typeof(string));
        _ImportDataTable.Columns.Add("item", typeof(string));
        _ImportDataTable.Columns.Add("name", typeof(string));
        _ImportDataTable.Columns.Add("amount", typeof(string));
        _ImportDataTable.Columns.Add("day", typeof(string));
        _ImportDataTable.Columns.Add("interval", typeof(string));
        _ImportDataTable.Columns.Add("repeat", typeof(string));
        _ImportDataTable.Columns.Add("status", typeof(string));
        _ImportDataTable.Columns.Add("error", typeof(bool));
        _ImportDataTable.Columns.Add("row", typeof(string));

        int aCount = 1;
        foreach (string aLine in aFile) {
          // Only the very first line is skipped, and only when the header box is ticked. aCount
          // still advances so the test stays false for every later line.
          if (aIncludeHeader.Checked && aCount == 1) {
            aCount += 1;
            continue;
          }
          DataRow aRow = _ImportDataTable.NewRow();
          aRow["fld_index"] = aCount.ToString();
          aRow["code"] = GetValue(aLine, 0);
          aRow["item"] = GetValue(aLine, 1);
          aRow["name"] = GetValue(aLine, 2);
          decimal aAmount;
          // NumberStyles.Any with a null provider parses using the current culture and allows
          // thousands separators and currency symbols. For example, "1,234.6" becomes "1235" after
          // rounding by "f0", and "abc" falls back to "0".
          if (decimal.TryParse(GetValue(aLine, 3, "0"), NumberStyles.Any, null, out aAmount)) {
            aRow["amount"] = aAmount.ToString("f0");
          } else {
            aRow["amount"] = "0";
          }
          // Day, interval and repeat stay unvalidated text, with "0" passed as the fallback. Bad
          // values only surface when ImportRow binds them as Int32 parameters.
          aRow["day"] = GetValue(aLine, 4, "0");
          aRow["interval"] = GetValue(aLine, 5, "0");
          aRow["repeat"] = GetValue(aLine, 6, "0");
          aRow["status"] = "";
          aRow["row"] = aLine;
          _ImportDataTable.Rows.Add(aRow);
          // Overwrites the provisional aCount value with the row's 1-based position among the
          // imported rows. With a header, the first data line has aCount 2 but is shown as 1.
          aRow["fld_index"] = _ImportDataTable.Rows.Count.ToString();
          aCount += 1;
        }
        aMainGrid.SetDataTable(new DataView(_ImportDataTable));
        aMainGrid.AutoResizeColumn("status");
      }

      // Runs even when nothing was loaded, so the button state always reflects the current table.
      RefreshImportButton();
    }

    /// <summary>
    /// Only worksheet 0 is read. If that sheet has no rows, _ImportDataTable is left as a new table
    /// with no columns and is not bound to the grid.
    /// </summary>
    public override void LoadDataByExcel(string pFile) {
      aMessage.Text = "";
      DateTime aServerDate = Common.DBController.GetSystemDateTime().Date;
      _ExcelFile = ExcelFile.Load(pFile);
      if (_ExcelFile.Worksheets.Count > 0) {
        _ImportDataTable = new DataTable();
        if (_ExcelFile.Worksheets[0].Rows.Count > 0) {
          _ImportDataTable.Columns.Add("fld_index", typeof(int));
          _ImportDataTable.Columns.Add("code", typeof(string));
          _ImportDataTable.Columns.Add("item", typeof(string));
          _ImportDataTable.Columns.Add("name", typeof(string));
          _ImportDataTable.Columns.Add("amount", typeof(string));
          _ImportDataTable.Columns.Add("day", typeof(string));
          _ImportDataTable.Columns.Add("interval", typeof(string));
          _ImportDataTable.Columns.Add("repeat", typeof(string));
          _ImportDataTable.Columns.Add("status", typeof(string));
          _ImportDataTable.Columns.Add("error", typeof(bool));
          // Holds the GemBox ExcelRow object itself rather than text, unlike the CSV loader.
          _ImportDataTable.Columns.Add("row", typeof(ExcelRow));

          int aCount = 1;
          foreach (ExcelRow row in _ExcelFile.Worksheets[0].Rows) {
            if (aIncludeHeader.Checked && aCount == 1) {
              aCount += 1;
              continue;
            }
            DataRow aRow = _ImportDataTable.NewRow();
            aRow["fld_index"] = aCount.ToString();
            // Cells are read by fixed index 0 to 6. Cell values pass through the object overload
            // of GetValue, and the same defaults and amount rounding apply as in the CSV path.
            aRow["code"] = GetValue(row.Cells[0].Value);
            aRow["item"] = GetValue(row.Cells[1].Value);
            aRow["name"] = GetValue(row.Cells[2].Value);
            decimal aAmount;
            if (decimal.TryParse(GetValue(row.Cells[3].Value, "0"), NumberStyles.Any, null, out aAmount)) {
              aRow["amount"] = aAmount.ToString("f0");
            } else {
              aRow["amount"] = "0";
            }
            aRow["day"] = GetValue(row.Cells[4].Value, "0");
            aRow["interval"] = GetValue(row.Cells[5].Value, "0");
            aRow["repeat"] = GetValue(row.Cells[6].Value, "0");
            aRow["status"] = "";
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
    /// The flat code is checked before the expense item, so a row missing both reports the missing
    /// property code. Both lookups run outside the try, so an exception they throw is not turned
    /// into a status message here. result starts false and becomes true only on a successful
    /// Execute.
    /// </summary>
    protected override bool ImportRow(object pRow, DataRow pDataRow, ref string pMessage) {
      bool result = false;


        long aFlatAutoID = Helper.GetFlatAutoIDByCode(pDataRow["code"].ToString());
        long aAccAutoID = Helper.GetExpenseAutoIDByName(pDataRow["item"].ToString());
        if (aFlatAutoID != -1) {
          if (aAccAutoID != -1) {
            try {
              // The values are sent as numbered parameters (@1 to @10), not spliced into the SQL
              // text.
              string aSQL = @"INSERT INTO [FlatRules]
                                       ([flr_flat_auto_id]
                                       ,[flr_acc_auto_id]
                                       ,[flr_index]
                                       ,[flr_name]
                                       ,[flr_displayname]
                                       ,[flr_amount]
                                       ,[flr_day]
                                       ,[flr_interval]
                                       ,[flr_repeat]
                                       ,[flr_enabled])
                                 VALUES
                                       (@1
                                       ,@2
                                       ,@3
                                       ,@4
                                       ,@5
                                       ,@6
                                       ,@7
                                       ,@8
                                       ,@9
                                       ,@10)";
              CommandInfo aCommandInfo = new CommandInfo(aSQL, IxraFen.Database.CommandType.Text, true);
              aCommandInfo.AddParameter("@1", DbType.Int64, aFlatAutoID);
              aCommandInfo.AddParameter("@2", DbType.Int64, aAccAutoID);
              // flr_index is the row's zero-based position in the import table, for example 0 for
              // the first data row. This differs from the 1-based fld_index shown in the grid.
              aCommandInfo.AddParameter("@3", DbType.Int32, pDataRow.Table.Rows.IndexOf(pDataRow));
              // The name column fills both flr_name and flr_displayname.
              aCommandInfo.AddParameter("@4", DbType.String, pDataRow["name"]);
              aCommandInfo.AddParameter("@5", DbType.String, pDataRow["name"]);
              // Amount, day, interval and repeat are passed as their stored strings with numeric
              // DbTypes. A conversion failure lands in the catch below.
              aCommandInfo.AddParameter("@6", DbType.Decimal, pDataRow["amount"]);
              aCommandInfo.AddParameter("@7", DbType.Int32, pDataRow["day"]);
              aCommandInfo.AddParameter("@8", DbType.Int32, pDataRow["interval"]);
              aCommandInfo.AddParameter("@9", DbType.Int32, pDataRow["repeat"]);
              // Every imported rule is created enabled.
              aCommandInfo.AddParameter("@10", DbType.Int32, 1);

              result = Common.DBController.Execute(aCommandInfo);
              // ResultAutoID is read only after a successful Execute. The success message also
              // needs that ID to be non-negative.
              if (result) aFlatAutoID = aCommandInfo.ResultAutoID;
              if (result && aFlatAutoID > -1) {
                pMessage = "成功匯入。";
                result = true;
              } else if (!result) {
                pMessage = "未能匯入。";
              }
            } catch (Exception e) {
              // Any exception while building or executing the insert is reported by appending its
              // message to the failure text.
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
    /// Releases the designer component container before the base form's disposal.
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
      this.Text = "ImportAutoGenForm";
    }

    #endregion Protected Methods 
  }
}
