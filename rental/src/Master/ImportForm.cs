/*
 * Loads property rows from the first sheet of an Excel workbook or from a UTF-8 delimited text
 * file into a preview grid, then inserts each row as a new Flat record linked to a customer,
 * building, sales listing and owner. A load fills _ImportDataTable with six visible fields plus
 * the source row, and StartImport walks that table, hands each source row to ImportRow and writes
 * the outcome into the status column. ImportRow rejects rows whose property code or contract
 * number already exists, and AddNewFlat resolves or creates the linked records before running the
 * INSERT. The GetValue overloads read cells, choosing Excel or delimited parsing by the row's
 * type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using GemBox.Spreadsheet;
using System.IO;
using memdb.controls;

namespace rental.Master
{
    public partial class ImportForm : Form
    {
        private button aBrowse;
        private Label aTitle;
        private button aClose;
        private button aImport;
        private GroupBox aContentPanel;
        private button aLoadFile;
        private Label label1;
        private Label label2;
        private Label aCaption;
        protected internal grid aMainGrid;

        protected internal Label aMessage;
        protected internal TextBox aFile;
        protected internal CheckBox aIncludeHeader;
        protected internal ComboBox aImportType;
        protected internal ComboBox aDelimiter;
        /// <summary>
        /// Workbook from the most recent Excel load; each Excel load replaces it.
        /// </summary>
        protected ExcelFile _ExcelFile = null;
        /// <summary>
        /// Preview table shared by the load methods, RefreshImportButton and StartImport. It is
        /// null until a file with content loads, and it keeps its old contents when a later load
        /// finds no worksheet or no lines.
        /// </summary>
        protected System.Data.DataTable _ImportDataTable = null;

        /// <summary>
        /// Name-to-ID caches for sales listings, buildings and owners. AddNewFlat fills them and
        /// StartImport clears them. Newly created IDs are cached too, so two rows naming the same
        /// new building in one run share one building record instead of each calling AddBuilding.
        /// </summary>
        protected Dictionary<string, long> _SalesBuffer = new Dictionary<string, long>();
        protected Dictionary<string, long> _BuildingBuffer = new Dictionary<string, long>();
        protected Dictionary<string, long> _OwnerBuffer = new Dictionary<string, long>();

        public ImportForm()
        {
            InitializeComponent();
            // Whenever Program raises FreeLimitReached, the message label shows the per-import row
            // limit notice.
            Program.FreeLimitReached += delegate (object sender, EventArgs e)
            {
                aMessage.Text = "每次最多只能匯入首 150 行。";
            };

            InitGrid();
            // Index 0 selects Excel and the comma. LoadData and the delimited GetValue read these
            // indices rather than the item text, so reordering the designer items changes which
            // parser and delimiter are used.
            aImportType.SelectedIndex = 0;
            aDelimiter.SelectedIndex = 0;
        }

        public virtual void InitGrid()
        {
            aMainGrid.StartAddColumn();

            // Field names must match the columns the load methods create. The table's error and
            // row columns get no grid column here.
            aMainGrid.AddColumn("", "fld_index", 50, typeof(string), DataGridViewContentAlignment.MiddleCenter, "");
            aMainGrid.AddColumn("大廈", "building", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
            aMainGrid.AddColumn("物業號", "code", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
            aMainGrid.AddColumn("租約號碼", "contract", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
            aMainGrid.AddColumn("幢", "number", 60, null, DataGridViewContentAlignment.MiddleLeft, "");
            aMainGrid.AddColumn("樓", "floor", 60, null, DataGridViewContentAlignment.MiddleLeft, "");
            aMainGrid.AddColumn("物業", "block", 60, null, DataGridViewContentAlignment.MiddleLeft, "");
            aMainGrid.AddColumn("匯入狀態", "status", 180, null, DataGridViewContentAlignment.MiddleLeft, "");

            aMainGrid.EndAddColumn();
        }
        
        public virtual void LoadData(string pFile)
        {
            // Only index 0 means Excel; any other selection is read as a delimited text file.
            if (aImportType.SelectedIndex == 0)
            {
                LoadDataByExcel(pFile);
            }
            else
            {
                LoadDataByCSV(pFile);
            }
        }

        public virtual void LoadDataByExcel(string pFile)
        {
            aMessage.Text = "";
            _ExcelFile = ExcelFile.Load(pFile);
            // Only the first worksheet is read. A workbook with no sheets leaves the table and
            // grid as they were.
            if (_ExcelFile.Worksheets.Count > 0)
            {
                _ImportDataTable = new System.Data.DataTable();

                if (_ExcelFile.Worksheets[0].Rows.Count > 0)
                {
                    _ImportDataTable.Columns.Add("fld_index", typeof(Int32));
                    _ImportDataTable.Columns.Add("building", typeof(string));
                    _ImportDataTable.Columns.Add("code", typeof(string));
                    _ImportDataTable.Columns.Add("contract", typeof(string));
                    _ImportDataTable.Columns.Add("number", typeof(string));
                    _ImportDataTable.Columns.Add("floor", typeof(string));
                    _ImportDataTable.Columns.Add("block", typeof(string));
                    _ImportDataTable.Columns.Add("status", typeof(string));
                    _ImportDataTable.Columns.Add("error", typeof(bool));
                    _ImportDataTable.Columns.Add("row", typeof(ExcelRow));

                    // i counts source rows including a skipped first row; it only drives the skip
                    // test, because the index stored below is overwritten.
                    int i = 1;
                    foreach (ExcelRow row in _ExcelFile.Worksheets[0].Rows)
                    {
                        // When the checkbox is checked, the first source row is skipped and never
                        // enters the table.
                        if (aIncludeHeader.Checked && i == 1)
                        {
                            i++;
                            continue;
                        }
                        DataRow dr = _ImportDataTable.NewRow();
                        dr["fld_index"] = i.ToString();
                        // Preview cells use the two-argument GetValue, which gives the raw text
                        // untrimmed and null as empty. ImportRow later re-reads the same cells
                        // through the trimming overload.
                        dr["building"] = GetValue(row.Cells[0].Value, "");
                        dr["code"] = GetValue(row.Cells[1].Value, "");
                        dr["contract"] = GetValue(row.Cells[2].Value, "");
                        dr["number"] = GetValue(row.Cells[3].Value, "");
                        dr["floor"] = GetValue(row.Cells[4].Value, "");
                        dr["block"] = GetValue(row.Cells[5].Value, "");
                        dr["status"] = "";
                        // The whole ExcelRow is stored so ImportRow can read columns 6 to 28,
                        // which the preview table does not keep.
                        dr["row"] = row;
                        _ImportDataTable.Rows.Add(dr);

                        // The index set above is replaced by the table's row count, so numbering
                        // starts at 1 even after a skipped header. With the first line skipped,
                        // the second source line gets index 1, not 2.
                        dr["fld_index"] = _ImportDataTable.Rows.Count.ToString();
                        i++;
                    }
                    aMainGrid.SetDataTable(new System.Data.DataView(_ImportDataTable));
                    aMainGrid.AutoResizeColumn("status");
                }
            }

            // Runs after every load attempt, so an empty result disables the import button.
            RefreshImportButton();
        }

        public virtual void LoadDataByCSV(string pFile)
        {
            aMessage.Text = "";
            // The whole file is read at once, and each line becomes one record.
            var lines = File.ReadAllLines(pFile, Encoding.UTF8);
            if (lines.Length > 0)
            {
                _ImportDataTable = new System.Data.DataTable();

                _ImportDataTable.Columns.Add("fld_index", typeof(Int32));
                _ImportDataTable.Columns.Add("building", typeof(string));
                _ImportDataTable.Columns.Add("code", typeof(string));
                _ImportDataTable.Columns.Add("contract", typeof(string));
                _ImportDataTable.Columns.Add("number", typeof(string));
                _ImportDataTable.Columns.Add("floor", typeof(string));
                _ImportDataTable.Columns.Add("block", typeof(string));
                _ImportDataTable.Columns.Add("status", typeof(string));
                _ImportDataTable.Columns.Add("error", typeof(bool));
                _ImportDataTable.Columns.Add("row", typeof(string));

                int i = 1;
                foreach (string strVal in lines)
                {
                    if (aIncludeHeader.Checked && i == 1)
                    {
                        i++;
                        continue;
                    }
                    DataRow dr = _ImportDataTable.NewRow();
                    dr["fld_index"] = i.ToString();
                    // Fields are split with the delimiter selected right now. ImportRow splits the
                    // same stored line again at import time, using whatever delimiter is selected
                    // then.
                    dr["building"] = GetValue(strVal, 0, "");
                    dr["code"] = GetValue(strVal, 1, "");
                    dr["contract"] = GetValue(strVal, 2, "");
                    dr["number"] = GetValue(strVal, 3, "");
                    dr["floor"] = GetValue(strVal, 4, "");
                    dr["block"] = GetValue(strVal, 5, "");
                    dr["status"] = "";
                    // The raw line is kept so ImportRow can parse all 29 fields later.
                    dr["row"] = strVal;
                    _ImportDataTable.Rows.Add(dr);

                    dr["fld_index"] = _ImportDataTable.Rows.Count.ToString();
                    i++;
                }
                aMainGrid.SetDataTable(new System.Data.DataView(_ImportDataTable));
                aMainGrid.AutoResizeColumn("status");
            }

            RefreshImportButton();
        }

        /// <summary>
        /// Returns true only when AddNewFlat yields an ID of 0 or more. pMessage receives the text
        /// shown in the status column. pDataRow is not read here.
        /// </summary>
        protected virtual bool ImportRow(object pRow, DataRow pDataRow, ref string pMessage)
        {
            bool result = false;
            Dictionary<string, string> row = new Dictionary<string, string>();

            row["building"] = GetValue(pRow, 0, "");
            row["code"] = GetValue(pRow, 1, "");
            row["contract"] = GetValue(pRow, 2, "");
            row["number"] = GetValue(pRow, 3, "");
            row["floor"] = GetValue(pRow, 4, "");
            row["block"] = GetValue(pRow, 5, "");
            row["salestype"] = GetValue(pRow, 6, "");
            // Numeric fields fall back to "0" and both dates to today as yyyy/MM/dd when the cell
            // is missing or blank.
            row["size1"] = GetValue(pRow, 7, "0");
            row["size2"] = GetValue(pRow, 8, "0");
            row["lenght"] = GetValue(pRow, 9, "0");
            row["width"] = GetValue(pRow, 10, "0");
            row["startdate"] = GetValue(pRow, 11, DateTime.Now.Date.ToString("yyyy/MM/dd"));
            row["enddate"] = GetValue(pRow, 12, DateTime.Now.Date.ToString("yyyy/MM/dd"));
            row["years"] = GetValue(pRow, 13, "0");
            row["increase"] = GetValue(pRow, 14, "0");
            row["company"] = GetValue(pRow, 15, "");
            row["tel"] = GetValue(pRow, 16, "");
            row["name"] = GetValue(pRow, 17, "");
            row["othername1"] = GetValue(pRow, 18, "");
            row["othername2"] = GetValue(pRow, 19, "");
            row["add1"] = GetValue(pRow, 20, "");
            row["add2"] = GetValue(pRow, 21, "");
            row["add3"] = GetValue(pRow, 22, "");
            row["rental_1"] = GetValue(pRow, 23, "0");
            row["rental_2"] = GetValue(pRow, 24, "0");
            row["manage_1"] = GetValue(pRow, 25, "0");
            row["manage_2"] = GetValue(pRow, 26, "0");
            row["remark"] = GetValue(pRow, 27, "");
            row["owner"] = GetValue(pRow, 28, "").Trim();

            // Both lookups return -1 when nothing matches. A row is added only if its code is new
            // and it either has no contract number or that contract number is not found.
            long newflat_id = DB.Helper.GetFlatAutoIDByCode(row["code"]);
            long oldflat_id = DB.Helper.GetFlatAutoIDByContract(row["contract"]);

            if (newflat_id == -1)
            {
                // Example: code "F9" not found and contract "C1" found gives the contract-exists
                // message. The same row with a blank contract would be added.
                if (string.IsNullOrEmpty(row["contract"].ToString()) || oldflat_id == -1)
                {
                    // Only the AddNewFlat call is inside the try. An exception from the two
                    // lookups above leaves ImportRow and StartImport.
                    try
                    {
                        newflat_id = AddNewFlat(row, ref pMessage);
                        // If AddNewFlat returns -1 without throwing, pMessage holds the error text
                        // it set, or stays as passed in when the database layer gave none.
                        if (newflat_id > -1)
                        {
                            pMessage = "成功匯入。";
                            result = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        pMessage = "未能匯入，" + ex.Message;
                    }
                }
                else
                {
                    pMessage = "租約號碼已存在，未能匯入。";
                }
            }
            else
            {
                pMessage = "物業號已存在，未能匯入。";
            }

            return result;
        }

        private void aBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog o = new OpenFileDialog();
            // The filter follows the import type at the moment of browsing.
            if (aImportType.SelectedIndex == 0)
                o.Filter = "Excel Files (*.xls)|*.xls|All Files (*.*)|*.*";
            else
                o.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
            o.ShowReadOnly = false;
            o.Multiselect = false;
            // Opens the dialog on the path already typed, if any.
            o.FileName = aFile.Text;
            if (o.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                aFile.Text = o.FileName;
                // Loaded as 載入 loads it, so a file that can't be read shows the same error.
                aLoadFile_Click(sender, e);
            }
        }

        private void aClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void aLoadFile_Click(object sender, EventArgs e)
        {
            // The existence check comes first so a missing path gets its own message. Any
            // exception from loading or parsing is caught and shown in an error box.
            if (File.Exists(aFile.Text))
            {
                try
                {
                    LoadData(aFile.Text);
                }
                catch (Exception ex)
                {
                    Common.ShowMessage("開啟檔案時發生錯誤！\r\n" + ex.Message, IxraFen.General.Message.MessageType.Error);
                }
            }
            else
            {
                Common.ShowMessage("檔案不存在！", IxraFen.General.Message.MessageType.Error);
            }
        }

        protected void RefreshImportButton()
        {
            // Import needs at least one loaded row. StartImport disables the button, and only the
            // next load enables it again.
            if (_ImportDataTable != null)
            {
                this.aImport.Enabled = (_ImportDataTable.Rows.Count > 0);
            }
            else
            {
                this.aImport.Enabled = false;
            }
        }

        private long AddNewFlat(Dictionary<string, string> pRow, ref string pMessage)
        {
            long result = -1;
            bool ok = false;
            string sql = "";
            sql = @"INSERT INTO [Flat]
                        ([flat_blg_auto_id]
                        ,[flat_code]
                        ,[flat_contract]
                        ,[flat_floor]
                        ,[flat_block]
                        ,[flat_number]
                        ,[flat_copy]
                        ,[flat_size1]
                        ,[flat_size2]
                        ,[flat_width]
                        ,[flat_lenght]
                        ,[flat_cus_auto_id]
                        ,[flat_company]
                        ,[flat_lst_auto_id]
                        ,[flat_startdate]
                        ,[flat_enddate]
                        ,[flat_balance]
                        ,[flat_autopay]
                        ,[flat_account]
                        ,[flat_maxlimit]
                        ,[flat_remark]
                        ,[flat_rental_size1]
                        ,[flat_manage_size1]
                        ,[flat_rental_size2]
                        ,[flat_manage_size2]
                        ,[flat_rental_price]
                        ,[flat_manage_price]
                        ,[flat_electric_price]
                        ,[flat_water_price]
                        ,[flat_lastupdate]
                        ,[flat_usr_auto_id]
                        ,[flat_timestamp]
                        ,[flat_years]
                        ,[flat_increase]
                        ,[flat_enabled]
                        ,[flat_own_auto_id])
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
                        ,@10
                        ,@11
                        ,@12
                        ,@13
                        ,@14
                        ,@15
                        ,@16
                        ,@17
                        ,@18
                        ,@19
                        ,@20
                        ,@21
                        ,@22
                        ,@23
                        ,@24
                        ,@25
                        ,@26
                        ,@27
                        ,@28
                        ,@29
                        ,@30
                        ,@31
                        ,@32
                        ,@33
                        ,@34
                        ,@35
                        ,@36)";

            // A customer is created for every row that reaches this method, using the name, the
            // two other names, the phone number, the remark and the three address lines joined by
            // Address.GetAddress. Its ID fills flat_cus_auto_id.
            long cus_auto_id = DB.Helper.AddCustomer(pRow["name"], pRow["othername1"], pRow["othername2"], pRow["tel"], "", Address.GetAddress(new string[] { pRow["add1"], pRow["add2"], pRow["add3"] }), pRow["remark"]);
            // The default area is used only when a building has to be created.
            long default_area = DB.Helper.GetDefaultAreaAutoID();
            long sales_id = -1;
            // Lookup order is cache, then database, then creation. The sales type text serves as
            // both arguments of AddListing.
            if (_SalesBuffer.ContainsKey(pRow["salestype"]))
                sales_id = _SalesBuffer[pRow["salestype"]];
            else
            {
                sales_id = DB.Helper.GetSalesAutoID(pRow["salestype"]);
                if (sales_id == -1)
                {
                    sales_id = DB.Helper.AddListing(pRow["salestype"], pRow["salestype"], 0, 2);
                }
            }
            // Written back on every path, so later rows in this run skip the database lookup.
            _SalesBuffer[pRow["salestype"]] = sales_id;

            long blg_auto_id = -1;
            if (_BuildingBuffer.ContainsKey(pRow["building"]))
                blg_auto_id = _BuildingBuffer[pRow["building"]];
            else
            {
                // Buildings are matched by name. A missing one is created in the default area and
                // cached like an existing one.
                blg_auto_id = DB.Helper.GetBuildingAutoID(pRow["building"]);
                if (blg_auto_id == -1)
                {
                    blg_auto_id = DB.Helper.AddBuilding(pRow["building"], pRow["building"], "", default_area, 0, "", 10000001);
                }
            }
            _BuildingBuffer[pRow["building"]] = blg_auto_id;

            long own_auto_id = -1;
            // A blank owner skips lookup and keeps -1. That -1 is cached under the empty key and
            // written to flat_own_auto_id.
            if (!string.IsNullOrEmpty(pRow["owner"]))
            {
                if (_OwnerBuffer.ContainsKey(pRow["owner"]))
                    own_auto_id = _OwnerBuffer[pRow["owner"]];
                else
                {
                    own_auto_id = DB.Helper.GetOwnerAutoIDByName(pRow["owner"]);
                    if (own_auto_id == -1)
                    {
                        own_auto_id = DB.Helper.AddOwner(pRow["owner"], "", "", "", "", "", "", "");
                    }
                }
            }
            _OwnerBuffer[pRow["owner"]] = own_auto_id;

            // The true argument and ResultAutoID below come from the database layer, which
            // supplies the inserted row's auto ID.
            IxraFen.Database.CommandInfo ci = new IxraFen.Database.CommandInfo(sql, IxraFen.Database.CommandType.NonQuery, true);
            ci.AddParameter("@0", System.Data.DbType.Int64, result);
            ci.AddParameter("@1", System.Data.DbType.Int64, blg_auto_id);
            ci.AddParameter("@2", System.Data.DbType.String, pRow["code"]);
            ci.AddParameter("@3", System.Data.DbType.String, pRow["contract"]);
            ci.AddParameter("@4", System.Data.DbType.String, pRow["floor"]);
            ci.AddParameter("@5", System.Data.DbType.String, pRow["block"]);
            ci.AddParameter("@6", System.Data.DbType.String, pRow["number"]);
            // Values the file does not supply are fixed. Copy, balance, max limit and the four
            // prices are zero, autopay is 0, account is empty, user is -1 and enabled is 1. Both
            // timestamps use Common.DBController.GetSystemDateTime.
            ci.AddParameter("@7", System.Data.DbType.Decimal, 0);
            ci.AddParameter("@8", System.Data.DbType.Decimal, pRow["size1"]);
            ci.AddParameter("@9", System.Data.DbType.Decimal, pRow["size2"]);
            ci.AddParameter("@10", System.Data.DbType.Decimal, pRow["width"]);
            ci.AddParameter("@11", System.Data.DbType.Decimal, pRow["lenght"]);
            ci.AddParameter("@12", System.Data.DbType.Int64, cus_auto_id);
            ci.AddParameter("@13", System.Data.DbType.String, pRow["company"]);
            ci.AddParameter("@14", System.Data.DbType.Int64, sales_id);
            ci.AddParameter("@15", System.Data.DbType.DateTime, pRow["startdate"]);
            ci.AddParameter("@16", System.Data.DbType.DateTime, pRow["enddate"]);
            ci.AddParameter("@17", System.Data.DbType.Decimal, 0);
            ci.AddParameter("@18", System.Data.DbType.Int32, 0);
            ci.AddParameter("@19", System.Data.DbType.String, "");
            ci.AddParameter("@20", System.Data.DbType.Decimal, 0);
            // Parameters 22 to 25 map rental_1, manage_1, rental_2 and manage_2 to the size1 and
            // size2 price columns in that order.
            ci.AddParameter("@21", System.Data.DbType.String, pRow["remark"]);
            ci.AddParameter("@22", System.Data.DbType.Decimal, pRow["rental_1"]);
            ci.AddParameter("@23", System.Data.DbType.Decimal, pRow["manage_1"]);
            ci.AddParameter("@24", System.Data.DbType.Decimal, pRow["rental_2"]);
            ci.AddParameter("@25", System.Data.DbType.Decimal, pRow["manage_2"]);
            ci.AddParameter("@26", System.Data.DbType.Decimal, 0);
            ci.AddParameter("@27", System.Data.DbType.Decimal, 0);
            ci.AddParameter("@28", System.Data.DbType.Decimal, 0);
            ci.AddParameter("@29", System.Data.DbType.Decimal, 0);
            ci.AddParameter("@30", System.Data.DbType.DateTime, Common.DBController.GetSystemDateTime());
            ci.AddParameter("@31", System.Data.DbType.Int64, -1);
            ci.AddParameter("@32", System.Data.DbType.DateTime, Common.DBController.GetSystemDateTime());
            ci.AddParameter("@33", System.Data.DbType.Decimal, pRow["years"]);
            ci.AddParameter("@34", System.Data.DbType.Decimal, pRow["increase"]);
            ci.AddParameter("@35", System.Data.DbType.Int32, 1);
            ci.AddParameter("@36", System.Data.DbType.Int64, own_auto_id);

            ok = Common.DBController.Execute(ci);
            if (ok)
            {
                result = ci.ResultAutoID;
            }
            // Any error text from the database layer overrides the message, and ImportRow shows it
            // as the row's status.
            if (!string.IsNullOrEmpty(ci.ErrorMessage)) pMessage = "未能匯入，" + ci.ErrorMessage;

            return result;
        }

        protected string GetValue(object pRow, int pIndex, string pDefault = "")
        {
            // ExcelRow objects take the cell path. Anything else is parsed as one delimited line
            // through its ToString.
            if (pRow is ExcelRow) return GetValue(pRow as ExcelRow, pIndex, pDefault);
            else return GetValue(pRow.ToString(), pIndex, pDefault);
        }

        protected string GetValue(ExcelRow pRow, int pIndex, string pDefault = "")
        {
            // A column past the row's cell count, a null value or whitespace-only text all give
            // pDefault; otherwise the trimmed text is returned. Example: "  B12 " gives "B12", and
            // "   " with default "0" gives "0".
            if (pIndex < pRow.Cells.Count())
            {
                if (pRow.Cells[pIndex].Value == null)
                    return pDefault;
                else
                {
                    if (string.IsNullOrEmpty(pRow.Cells[pIndex].Value.ToString().Trim()))
                    {
                        return pDefault;
                    }
                    else
                    {
                        return pRow.Cells[pIndex].Value.ToString().Trim();
                    }
                }
            }
            else
                return pDefault;
        }

        protected string GetValue(string pValue, int pIndex, string pDefault)
        {
            if (string.IsNullOrEmpty(pValue))
                return pDefault;
            else
            {
                string delimitedType = ",";
                // The index is mapped to a character; the padded item text in the combo box is
                // never read. An index outside 0 to 3 keeps the comma.
                if (aDelimiter.SelectedIndex == 0)
                    delimitedType = ",";
                else if (aDelimiter.SelectedIndex == 1)
                    delimitedType = ";";
                else if (aDelimiter.SelectedIndex == 2)
                    delimitedType = "|";
                else if (aDelimiter.SelectedIndex == 3)
                    delimitedType = "\t";

                // Example with comma: for the line Tower A, 12 ,"C-01", index 1 gives "12", index
                // 2 gives C-01 with its quotes removed, and index 5 gives pDefault.
                List<string> records = new List<string>(pValue.Split(delimitedType.ToCharArray()));
                if (pIndex < records.Count)
                {
                    string result = records[pIndex].Trim().Replace("\"", "");
                    if (string.IsNullOrEmpty(result))
                        return pDefault;
                    else
                        return result;
                }
                else
                {
                    return pDefault;
                }
            }
        }

        /// <summary>
        /// Used for preview cells. Null becomes pDefault, and any other value becomes its untrimmed
        /// ToString with no blank check.
        /// </summary>
        protected string GetValue(object pValue, string pDefault = "")
        {
            if (pValue == null)
                return pDefault;
            else
                return pValue.ToString();
        }

        /// <summary>
        /// The caches are cleared so a run never reuses IDs from an earlier run. Rows are then
        /// imported in table order, so a building or owner created by one row is reused by later
        /// rows.
        /// </summary>
        public void StartImport()
        {
            bool ok = false;
            this.Cursor = Cursors.WaitCursor;
            _SalesBuffer.Clear();
            _BuildingBuffer.Clear();
            _OwnerBuffer.Clear();
            if (_ImportDataTable != null)
            {
                this.aImport.Enabled = false;
                int total = 0;
                foreach (DataRow dr in _ImportDataTable.Rows)
                {
                    string msg = "";
                    // Excel loads store ExcelRow objects and CSV loads store the raw line. This
                    // cast decides which GetValue path ImportRow takes.
                    ExcelRow r = dr["row"] as ExcelRow;
                    if (r != null)
                    {
                        ok = ImportRow(r, dr, ref msg);
                    }
                    else
                    {
                        ok = ImportRow(dr["row"].ToString(), dr, ref msg);
                    }
                    dr["status"] = msg;
                    // The error column receives ImportRow's result, true for a row that was
                    // imported, beside its status message.
                    dr["error"] = ok;

                    if (ok)
                        total++;
                }
                aMainGrid.AutoResizeColumn("status");
                // The total counts only rows where ImportRow returned true. Rejected and failed
                // rows show their reason in the grid.
                Common.ShowMessage(string.Format("匯入完成。{0} 筆記錄匯入成功。", total), IxraFen.General.Message.MessageType.Information);
            }

            this.Cursor = Cursors.Default;
        }

        private void aImport_Click(object sender, EventArgs e)
        {
            // Nothing is written unless the user confirms.
            if (Common.ShowMessage("是否確定匯入？", IxraFen.General.Message.MessageType.Confirm) == DialogResult.OK)
            {
                StartImport();
            }
        }

        private void aDelimiter_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ImportForm_TextChanged(object sender, EventArgs e)
        {
            // Keeps the caption label in step with the window title, so setting Text updates both.
            aCaption.Text = this.Text;
        }
    }
}
