// Stand-in for GemBox.Spreadsheet's workbook model as read by rental's import forms: ExcelFile.Load, Worksheets,
// Rows, row.Cells[i].Value. The reading is done by ExcelDataReader: .csv by its CSV reader, anything else
// (.xls or .xlsx, told apart by content).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ExcelDataReader;

namespace GemBox.Spreadsheet
{
    public class ExcelFile
    {
        public ExcelWorksheetCollection Worksheets { get; } = new ExcelWorksheetCollection();

        public static ExcelFile Load(string pFile)
        {
            SpreadsheetInfo.CheckLicense();

            var lFile = new ExcelFile();
            bool lLimited = false;
            using (var lStream = File.Open(pFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var lReader = String.Equals(Path.GetExtension(pFile), ".csv", StringComparison.OrdinalIgnoreCase)
                ? ExcelReaderFactory.CreateCsvReader(lStream, new ExcelReaderConfiguration { FallbackEncoding = Encoding.UTF8 })
                : ExcelReaderFactory.CreateReader(lStream))
            {
                do
                {
                    if (lFile.Worksheets.Count == SpreadsheetInfo.MaxSheets && !lLimited)
                    {
                        lLimited = true;
                        SpreadsheetInfo.OnFreeLimitReached(lFile);
                        break;
                    }

                    var lSheet = new ExcelWorksheet();
                    lFile.Worksheets.Add(lSheet);
                    bool lStop = false;
                    while (lReader.Read())
                    {
                        if (lSheet.Rows.Count == SpreadsheetInfo.MaxRows && !lLimited)
                        {
                            lLimited = true;
                            // Past the free limit no more data is read, whether the handler stops or
                            // continues as trial.
                            SpreadsheetInfo.OnFreeLimitReached(lFile);
                            lStop = true;
                            break;
                        }

                        var lValues = new object[lReader.FieldCount];
                        for (int i = 0; i < lValues.Length; i++)
                            lValues[i] = lReader.GetValue(i);
                        lSheet.Rows.Add(new ExcelRow(lValues));
                    }
                    if (lStop) break;
                }
                while (lReader.NextResult());
            }
            return lFile;
        }
    }

    public class ExcelWorksheetCollection
    {
        private readonly List<ExcelWorksheet> _Items = new List<ExcelWorksheet>();

        public int Count => _Items.Count;

        public ExcelWorksheet this[int pIndex] => _Items[pIndex];

        internal void Add(ExcelWorksheet pSheet) => _Items.Add(pSheet);
    }

    public class ExcelWorksheet
    {
        public ExcelRowCollection Rows { get; } = new ExcelRowCollection();
    }

    public class ExcelRowCollection : IEnumerable<ExcelRow>
    {
        private readonly List<ExcelRow> _Items = new List<ExcelRow>();

        public int Count => _Items.Count;

        internal void Add(ExcelRow pRow) => _Items.Add(pRow);

        public IEnumerator<ExcelRow> GetEnumerator() => _Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ExcelRow
    {
        internal ExcelRow(object[] pValues)
        {
            Cells = new CellRange(pValues);
        }

        public CellRange Cells { get; }
    }

    // The cells of one row, as many as the sheet has columns; a cell past the last column is empty.
    public class CellRange : IEnumerable<ExcelCell>
    {
        private readonly List<ExcelCell> _Items = new List<ExcelCell>();

        internal CellRange(object[] pValues)
        {
            foreach (object lValue in pValues)
                _Items.Add(new ExcelCell(lValue));
        }

        public ExcelCell this[int pIndex] => pIndex < _Items.Count ? _Items[pIndex] : new ExcelCell(null);

        public IEnumerator<ExcelCell> GetEnumerator() => _Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ExcelCell
    {
        internal ExcelCell(object pValue)
        {
            Value = pValue;
        }

        public object Value { get; }
    }
}
