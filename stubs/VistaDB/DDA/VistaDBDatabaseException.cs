// Stand-in for the VistaDB.DDA namespace (VistaDB is not served). IxraFen imports the namespace but
// calls nothing in it; the engine-level refusal of a file this stand-in can't open lives here.
using System;

namespace VistaDB.DDA
{
    /// <summary>
    /// Thrown when the database file is missing or is not a SQLite file (for example a genuine
    /// VistaDB .vdb3 file, whose format this stand-in does not read).
    /// </summary>
    public class VistaDBDatabaseException : Exception
    {
        public VistaDBDatabaseException(string pMessage) : base(pMessage)
        {
        }
    }
}
