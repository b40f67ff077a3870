/*
 * Report contract: data comes out as a DataSet or DataTable.
 */
using System;
using System.Data;
using rental.General;
using System.IO;

namespace rental.Report
{
    public interface IReport
    {
        DataSet GetDataSet();
        DataTable GetDataTable();
        String Title { get; set; }
        void SetFilter(String pMessage);
        /// <summary>
        /// Lays out a grid footer from layout data read from a stream.
        /// </summary>
        void SetFooterGridLayout(GridFooterControl pGridFooter, MemoryStream pStream);
    }
}
