using System;

namespace IxraFen.Database
{
    /// <summary>
    /// Plain connection settings. For VistaDB, Database and User are not used when building the
    /// connection string.
    /// </summary>
    public class DatabaseInfo
    {
        /// <summary>
        /// 資料庫類型
        /// </summary>
        public string Type = "";

        /// <summary>
        /// 資料庫所在伺服器 (For VistaDB : Database File Path)
        /// </summary>
        public string Server = "";

        /// <summary>
        /// 資料庫名稱
        /// </summary>
        public string Database = "";

        /// <summary>
        /// 使用者帳號 (For VistaDB : none)
        /// </summary>
        public string User = "";

        /// <summary>
        /// 使用者密碼
        /// </summary>
        public string Password = "";

        public DatabaseInfo()
        {
        }
    }
}
