using System;
using System.IO;
using IxraFen.Database;
using rental;

namespace SeasonWorkshop
{
    /// <summary>
    /// Backs up the database the program uses into the backup folder beside the program, one file a
    /// day: through the provider's backup statement where it has one, else by copying the single
    /// database file.
    /// </summary>
    public static class backup
    {
        public static void Backup()
        {
            try
            {
                DatabaseInfo lInfo = Common.GetDatabaseInfo();
                string lFolder = Common.GetAppPath("backup");
                if (!Directory.Exists(lFolder)) Directory.CreateDirectory(lFolder);

                string lFile = Path.Combine(lFolder, string.Format("{0}_{1:yyyyMMdd}.bak", lInfo.Database, DateTime.Today));
                if (Common.DBController.BackupDatabase(lInfo.Database, lFile)) return;

                if (Common.IsSingleDB && File.Exists(lInfo.Server))
                    File.Copy(lInfo.Server, Path.ChangeExtension(lFile, Path.GetExtension(lInfo.Server)), true);
            }
            catch (Exception)
            {
            }
        }
    }
}
