using System;
using System.Diagnostics;
using System.IO;
using IxraFen.Database;

namespace Tests
{
    /// <summary>
    /// A DBController on a fresh database made from the shipped schema (rental/memdbfee.sql,
    /// copied beside tests.dll), the way the build makes memdbfee.vdb3: with sqlite3.
    /// </summary>
    public static class Db
    {
        private static string _Template = null;

        /// <summary>Opens the licence checks (Licence.Open) and returns a controller on a new copy.</summary>
        public static DBController Fresh()
        {
            Licence.Open();
            string lPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".vdb3");
            File.Copy(TemplateFile(), lPath);

            DBController lController = new DBController();
            lController.Init(new DatabaseInfo() { Type = "VistaDB", Server = lPath, Database = "memdb_feemahjong" });
            return lController;
        }

        /// <summary>The fresh database file made once a run from the shipped schema.</summary>
        public static string TemplateFile()
        {
            if (_Template == null)
            {
                string lPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".vdb3");
                ProcessStartInfo lStart = new ProcessStartInfo("sqlite3", "-bail \"" + lPath + "\"");
                lStart.UseShellExecute = false;
                lStart.RedirectStandardInput = true;
                using (Process lProcess = Process.Start(lStart))
                {
                    lProcess.StandardInput.Write(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "memdbfee.sql")));
                    lProcess.StandardInput.Close();
                    lProcess.WaitForExit();
                    if (lProcess.ExitCode != 0) throw new Exception("sqlite3 could not load memdbfee.sql");
                }
                _Template = lPath;
            }
            return _Template;
        }
    }
}
