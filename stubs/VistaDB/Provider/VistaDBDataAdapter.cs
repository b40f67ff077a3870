// Stand-in for VistaDB.Provider.VistaDBDataAdapter (VistaDB is not served): fills through its
// VistaDBCommand, which runs the query on SQLite and types the result columns.
using System.Data;
using System.Data.Common;

namespace VistaDB.Provider
{
    public class VistaDBDataAdapter : DbDataAdapter
    {
        public override int Fill(DataSet pDataSet)
        {
            return ((VistaDBCommand)SelectCommand).Fill(pDataSet);
        }
    }
}
