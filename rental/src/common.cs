/*
 * Shared static helpers for the rental program, and the application state they all read.
 * InitConnection builds connection settings from the INI file and the registry, test-opens the
 * database and installs the controller in the DBController field, and loads language strings.
 * Nearly every other helper then goes through that controller to read or write the Settings table,
 * issue numbered codes, check user permissions or run expense and payment totals. Further groups
 * format text and amounts, convert fonts, points and sizes to and from strings, scale images, and
 * style DevExpress grids, tabs and pivot grids with one font. The login user, the permission list
 * and the cache of Chinese name characters are static fields shared by every caller.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using IxraFen.Database;
using IxraFen.Language;
using IxraFen.Security;
using rental.General;
using System.Collections.Generic;
using System.Data.SqlClient;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using System.Text.RegularExpressions;
using System.Linq.Expressions;
using Gma.QrCodeNet.Encoding.Windows.Controls;
using rental.Master;
using rental.FloorPlan;
using DevExpress.XtraPivotGrid;
using System.Globalization;
using DevExpress.Xpo;
using System.Xml.Linq;
using System.Threading;
using System.Collections;
using Microsoft.Win32;

namespace rental
{
    /// <summary>
    /// Holds process-wide state and helpers, so every value set here is seen by every form;
    /// DBController must be set by InitConnection before any database-backed method is called.
    /// </summary>
    public static class Common
    {
        public static string HDKey = "";
        /// <summary>
        /// Registry path under HKEY_CURRENT_USER; SetRegisterValue and GetRegisterValue append a
        /// group name to it, so the "Database" group ends up under this key plus "Database".
        /// </summary>
        public static string RegisterKey = @"Software\memdb\memfeeaccount\";
        public static int MaxUser = 2;
        public static bool IsRegistered = false;
        public static int PingSeconds = 300;

        /// <summary>
        /// Null until InitConnection succeeds; GetSetting, SetSetting, GetNextNo and the other
        /// query helpers dereference it without checking.
        /// </summary>
        public static DBController DBController = null;
        public static User LoginUser = null;
        /// <summary>
        /// Permission keys of the logged-in user, filled by RefreshUserSecurity and read by
        /// CheckUserKey.
        /// </summary>
        public static List<string> LoginUserSecurity = new List<string>();
        /// <summary>
        /// Every key ever passed to CheckUserKey, each stored with itself as its value, so repeated
        /// checks of one key leave a single entry.
        /// </summary>
        public static Dictionary<string, string> CheckedKeyList = new Dictionary<string, string>();

        public static Font ControlFont = new Font("Tahoma", 12, FontStyle.Regular);
        public static string PriceFormat = "n0";
        public static int PriceDecimal = 0;
        public static string NumberFormat = "f0";
        public static string DateFormat = "yyyy/MM/dd";
        public static Color GridHighlight = Color.FromArgb(234, 234, 234);

        public static int InvoiceMaxNo = 9999;
        public static int StatementMaxNo = 9999999;
        public static int PaymentMaxNo = 9999999;

        public static DateTime SystemLastDate = new DateTime(2199, 12, 31);
        public static DateTime SystemStartDate = new DateTime(1900, 1, 1);

        public static Dictionary<string, Form> OpenFormList = new Dictionary<string, Form>();
        /// <summary>
        /// Cache for GetChineseNameSelection; null means the next call rebuilds it from the
        /// database.
        /// </summary>
        private static List<rental.General.ChineseCharSelection.SelectionItem> ChineseNameSelection = null;
        /// <summary>
        /// Set by GetDatabaseInfo: true when it chose the local VistaDB file, false for SQL Server
        /// settings.
        /// </summary>
        public static bool IsSingleDB = false;

        /// <summary>
        /// Case-insensitive match of the login name against "admin"; LoginUser must be set before
        /// this is called.
        /// </summary>
        public static bool IsAdmin()
        {
            return string.Compare(LoginUser.Login, "admin", true) == 0;
        }

        /// <summary>
        /// All four conditions must hold: ID of -1, a system user, login "admin" and name
        /// "designer", the last two compared without case.
        /// </summary>
        public static bool IsDesigner()
        {
            if (LoginUser.ID == -1 && LoginUser.IsSystem && string.Compare(LoginUser.Login, "admin", true) == 0 && string.Compare(LoginUser.Name, "designer", true) == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns false without touching DBController when the server, database or type is empty,
        /// or when the test open throws. Once the test open succeeds the new controller is
        /// installed and result is already true, so an exception later in language loading is
        /// caught and the method still returns true.
        /// </summary>
        public static bool InitConnection()
        {
            bool result = false;

            DatabaseInfo dbinfo = GetDatabaseInfo();

            if (string.IsNullOrEmpty(dbinfo.Server))
                return false;

            if (string.IsNullOrEmpty(dbinfo.Database))
                return false;

            if (!string.IsNullOrEmpty(dbinfo.Type))
            {
                DBController oDBController = new DBController();

                oDBController.Init(dbinfo);

                try
                {
                    // The connection is opened and disposed at once, only to prove the settings
                    // work before the controller is published.
                    using (oDBController.Open())   //just trying
                    {
                    }

                    Common.DBController = oDBController;
                    result = true;

                    MultiLanguage.LoadLanguage(Common.DBController);
                    // Each successful call subscribes one more handler. The handler writes a
                    // missing key only while the current language code is "en" and the key is not
                    // yet cached, then adds it to the cache so later misses of the same key skip
                    // the insert.
                    MultiLanguage.OnMissingLanguage += (KeyValuePair<string, string> _Item) =>
                    {
                        if (Common.DBController != null && MultiLanguage.GetCurrentCode() == "en" &&
                            !MultiLanguage.LanguageCollection.ContainsKey(_Item.Key))
                        {
                            // ReplaceSqlQuote returns its argument array, which string.Format
                            // takes as the whole argument list: key, language code, value, and two
                            // empty strings for the other columns, each with single quotes
                            // doubled.
                            string sql = string.Format("insert into Language " +
                                                        "(LNG_Key, LNG_Code, LNG_String1, LNG_String2, LNG_String3) values " +
                                                            "('{0}','{1}','{2}','{3}','{4}')"
                                                        , Common.ReplaceSqlQuote(_Item.Key
                                                        , MultiLanguage.GetCurrentCode()
                                                        , _Item.Value
                                                        , ""
                                                        , ""));

                            if (Common.DBController.ExecuteQuery(sql))
                            {
                                MultiLanguage.LanguageCollection[_Item.Key] = _Item.Value;
                            }
                        }
                    };

                    result = true;
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Gives the same local VistaDB settings as GetDatabaseInfo's fallback, a file named
        /// memdbfee.vdb3 beside the executable, but leaves IsSingleDB unchanged.
        /// </summary>
        public static DatabaseInfo GetSingleDatabaseInfo()
        {
            DatabaseInfo pInfo = new DatabaseInfo();
            pInfo.Type = DatabaseType.VistaDB.ToString();
            pInfo.Server = GetAppPath("memdbfee.vdb3");
            pInfo.Database = "memdb_feemahjong";
            pInfo.User = "";
            pInfo.Password = "";

            return pInfo;
        }

        /// <summary>
        /// Chooses the source from the INI entry "db", compared without case. "mssql" reads each
        /// value from the registry with a built-in default and then lets INI entries override it.
        /// "request" takes the type, database, user and password from the registry and the server
        /// only from the INI file. Any other value, or no "db" entry, selects the local file and
        /// sets IsSingleDB.
        /// </summary>
        public static DatabaseInfo GetDatabaseInfo()
        {
            IsSingleDB = false;
            DatabaseInfo pInfo = new DatabaseInfo();

            if (memdb.main.INIFile.ContainsKey("db"))
            {
                if (string.Compare(memdb.main.INIFile["db"], "mssql", true) == 0)
                {
                    pInfo.Type = GetRegisterValue("Database", "Type", DatabaseType.SQLServer.ToString());
                    pInfo.Server = GetRegisterValue("Database", "Server", "localhost\\sqlexpress");
                    if (memdb.main.INIFile.ContainsKey("server")) pInfo.Server = memdb.main.INIFile["server"];

                    pInfo.Database = GetRegisterValue("Database", "Database", "memdb_feemahjong");
                    pInfo.User = GetRegisterValue("Database", "User", "sa");
                    pInfo.Password = GetRegisterValue("Database", "Password", "YOUR_DB_PASSWORD");
                    if (memdb.main.INIFile.ContainsKey("database")) pInfo.Database = memdb.main.INIFile["database"];
                    if (memdb.main.INIFile.ContainsKey("user")) pInfo.User = memdb.main.INIFile["user"];
                    // The INI password is stored encrypted and is decrypted with the key from
                    // GetPassword; the registry password is used as stored.
                    if (memdb.main.INIFile.ContainsKey("password")) pInfo.Password = StringCipher.Decrypt(memdb.main.INIFile["password"], GetPassword());
                }
                else if (string.Compare(memdb.main.INIFile["db"], "request", true) == 0)
                {
                    pInfo.Type = GetRegisterValue("Database", "Type", DatabaseType.SQLServer.ToString());
                    // With no "server" entry in the INI file the server is left as DatabaseInfo
                    // created it, and InitConnection then gives up if that is empty.
                    if (memdb.main.INIFile.ContainsKey("server")) pInfo.Server = memdb.main.INIFile["server"];
                    pInfo.Database = GetRegisterValue("Database", "Database", "memdb_feemahjong");
                    pInfo.User = GetRegisterValue("Database", "User", "sa");
                    pInfo.Password = GetRegisterValue("Database", "Password", "YOUR_DB_PASSWORD");
                }
                else
                {
                    pInfo.Type = DatabaseType.VistaDB.ToString();
                    pInfo.Server = GetAppPath("memdbfee.vdb3");
                    pInfo.Database = "memdb_feemahjong";
                    pInfo.User = "";
                    pInfo.Password = "";

                    IsSingleDB = true;
                }
            }
            else
            {
                pInfo.Type = DatabaseType.VistaDB.ToString();
                pInfo.Server = GetAppPath("memdbfee.vdb3");
                pInfo.Database = "memdb_feemahjong";
                pInfo.User = "";
                pInfo.Password = "";

                IsSingleDB = true;
            }

            return pInfo;
        }

        /// <summary>
        /// Writes the five connection values into the "Database" registry group that
        /// GetDatabaseInfo reads back.
        /// </summary>
        public static void SaveDatabaseInfo(DatabaseInfo pDatabaseInfo)
        {
            SetRegisterValue("Database", "Type", pDatabaseInfo.Type);
            SetRegisterValue("Database", "Server", pDatabaseInfo.Server);
            SetRegisterValue("Database", "Database", pDatabaseInfo.Database);
            SetRegisterValue("Database", "User", pDatabaseInfo.User);
            SetRegisterValue("Database", "Password", pDatabaseInfo.Password);
        }

        /// <summary>
        /// CreateSubKey opens the key or creates it, so the first save also creates the group; the
        /// return value is true whenever a key handle came back.
        /// </summary>
        public static bool SetRegisterValue(string pGroup, string pKey, string pValue)
        {
            bool result = false;

            RegistryKey key = Registry.CurrentUser.CreateSubKey(RegisterKey + pGroup);

            if (key != null)
            {
                key.SetValue(pKey, pValue);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns pDefault when the group key does not exist or the value is absent; an existing
        /// value is turned into a string with ToString.
        /// </summary>
        public static string GetRegisterValue(string pGroup, string pKey, string pDefault)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(RegisterKey + pGroup);

            if (key != null)
            {
                return key.GetValue(pKey, pDefault).ToString();
            }
            else
            {
                return pDefault;
            }
        }

        public static string GetSetting(string pKey, string pDefault)
        {
            // Single quotes in the key are doubled before being placed in the query. A missing row
            // and an empty stored value both give pDefault.
            string result = DBController.ExecuteScalar<string>(string.Format("select top 1 SET_Value from [Settings] where SET_Key = '{0}'", pKey.Replace("'", "''")));
            if (string.IsNullOrEmpty(result)) result = pDefault;
            return result;
        }

        /// <summary>
        /// Typed variant: an empty or missing value, or one Convert.ChangeType cannot turn into T,
        /// gives pDefault. For example GetSetting&lt;int&gt;("x", 5) returns 5 when the stored text
        /// is "abc".
        /// </summary>
        public static T GetSetting<T>(string pKey, T pDefault)
        {
            string value = DBController.ExecuteScalar<string>(string.Format("select top 1 SET_Value from [Settings] where SET_Key = '{0}'", pKey.Replace("'", "''")));
            if (string.IsNullOrEmpty(value)) return pDefault;
            try
            {
                return (T)Convert.ChangeType(value, typeof(T));
            }
            catch (Exception)
            {
                return pDefault;
            }
        }

        public static bool SetSetting(string pKey, string pValue)
        {
            bool result = false;

            string sql = "";

            int count = DBController.ExecuteScalar<int>(string.Format("select count(*) from [Settings] where SET_Key = '{0}'", pKey.Replace("'", "''")));
            if (count <= 0)
            {
                sql = "insert into [Settings] (SET_Key, SET_Value) values (@2, @1)";
            }
            else
            {
                sql = "update [Settings] set SET_Value=@1 where SET_Key=@2 ";
            }

            CommandInfo oCommandInfo = new CommandInfo(sql, IxraFen.Database.CommandType.PrepareText, false);
            oCommandInfo.AddParameter("@1", DbType.String, pValue);
            oCommandInfo.AddParameter("@2", DbType.String, pKey);

            result = DBController.Execute(oCommandInfo);

            return result;
        }

        /// <summary>
        /// Sets the next contract number that GetContractCode will hand out.
        /// </summary>
        public static void SetContractCode(int pNumber)
        {
            SetSetting("NextContract", pNumber.ToString("f0"));
        }

        /// <summary>
        /// Draws the next contract number from the "NextContract" counter, which starts at
        /// 10000001. The result is "CO" plus the number padded to eight digits, e.g. 10000001
        /// becomes "CO10000001"; pNoFormat returns just the digits, and pPeek reads without
        /// advancing the counter.
        /// </summary>
        public static string GetContractCode(bool pPeek = false, bool pNoFormat = false)
        {
            int nextno = 0;
            nextno = Common.GetNextNo("NextContract", pPeek, 10000001, 99999999);

            if (pNoFormat) return nextno.ToString();
            return string.Format("{1}{0:00000000}", nextno, "CO");
        }

        public static void SetCustomerCode(int pNumber)
        {
            SetSetting("NextCustomer", pNumber.ToString("f0"));
        }

        /// <summary>
        /// Same scheme as GetContractCode, using the "NextCustomer" counter and the prefix "CU".
        /// </summary>
        public static string GetCustomerCode(bool pPeek = false, bool pNoFormat = false)
        {
            int nextno = 0;
            nextno = Common.GetNextNo("NextCustomer", pPeek, 10000001, 99999999);

            if (pNoFormat) return nextno.ToString();
            return string.Format("{1}{0:00000000}", nextno, "CU");
        }

        /// <summary>
        /// Stores the counter only when the text parses as an int; other text leaves the counter
        /// unchanged.
        /// </summary>
        public static void SetInvoiceCode(long pGroupAutoID, string pNumber)
        {
            int no = 0;
            if (int.TryParse(pNumber, out no))
                SetSetting("NextInvoie" + pGroupAutoID.ToString(), no.ToString("f0"));
        }

        /// <summary>
        /// Each account group keeps its own counter, keyed by "NextInvoie" followed by the group
        /// id.
        /// </summary>
        public static void SetInvoiceCode(long pGroupAutoID, int pNumber)
        {
            SetSetting("NextInvoie" + pGroupAutoID.ToString(), pNumber.ToString("f0"));
        }

        /// <summary>
        /// Uses the group's own counter and takes the prefix from GetGroupPrefix, so group 2 with
        /// counter 10000001 gives "RE10000001".
        /// </summary>
        public static string GetInvoiceCode(long pGroupAutoID, bool pPeek = false, bool pNoFormat = false)
        {
            int nextno = 0;
            nextno = Common.GetNextNo("NextInvoie" + pGroupAutoID.ToString(), pPeek, 10000001, 99999999);

            
            if (pNoFormat) return nextno.ToString();            
            return string.Format("{1}{0:00000000}", nextno, GetGroupPrefix(pGroupAutoID));
        }

        /// <summary>
        /// Same scheme with the "NextPayment" counter and the prefix "PA".
        /// </summary>
        public static string GetPaymentCode(bool pPeek = false, bool pNoFormat = false)
        {
            int nextno = 0;
            nextno = Common.GetNextNo("NextPayment", pPeek, 10000001, 99999999);

            if (pNoFormat) return nextno.ToString();
            return string.Format("{1}{0:00000000}", nextno, "PA");
        }

        /// <summary>
        /// Same scheme with the "NextGL" counter and the prefix "GL".
        /// </summary>
        public static string GetGLCode(bool pPeek = false, bool pNoFormat = false)
        {
            int nextno = 0;
            nextno = Common.GetNextNo("NextGL", pPeek, 10000001, 99999999);

            if (pNoFormat) return nextno.ToString();
            return string.Format("{1}{0:00000000}", nextno, "GL");
        }

        /// <summary>
        /// Returns the stored number and, unless pPeek is set, saves the number plus one. With
        /// 10000005 stored it returns 10000005 and saves 10000006. A missing setting yields
        /// pDefault, and the saved value is then pDefault plus one. Passing pMaxNumber makes the
        /// counter wrap to 1, not to pDefault: with 99999999 stored it returns 99999999 and saves
        /// 1. Any exception is swallowed and the last value read is returned.
        /// </summary>
        public static int GetNextNo(string pKey, bool pPeek = false, int pDefault = 1, int pMaxNumber = 99999999)
        {
            int nextno = pDefault;
            try
            {
                nextno = Convert.ToInt32(GetSetting(pKey, pDefault.ToString()));

                if (!pPeek)
                {
                    int newno = nextno + 1;
                    if (newno > pMaxNumber) newno = 1;
                    SetSetting(pKey, newno.ToString());
                }
            }
            catch (Exception)
            {

            }
            return nextno;
        }

        /// <summary>
        /// Changes the array in place, doubling single quotes in string elements and leaving other
        /// types unchanged, and returns the same array so it can be passed straight to
        /// string.Format as its argument list. For example "O'Neil" becomes "O''Neil".
        /// </summary>
        public static object[] ReplaceSqlQuote(params object[] pObjectList)
        {
            for (int i = 0; i < pObjectList.Length; i++)
            {
                if (pObjectList[i] is string)
                    pObjectList[i] = pObjectList[i].ToString().Replace("'", "''");
                else
                {

                }
            }
            return pObjectList;
        }

        public static void ReplaceParameter(string pSql, params object[] pObjectList)
        {

        }

        /// <summary>
        /// Compares pKey with each command-line argument without case. GetCommandLineArgs also
        /// includes the program path as its first entry.
        /// </summary>
        public static bool CheckSystemParameter(string pKey)
        {
            IEnumerable<string> eArgs = Environment.GetCommandLineArgs().Where(_Args => string.Compare(pKey, _Args, true) == 0);

            return (eArgs.Count() > 0);
        }

        /// <summary>
        /// Works on a clone so the caller's image is not disposed, turns the bitmap into an icon
        /// handle, then disposes the bitmap. Any failure returns null.
        /// </summary>
        public static Icon ConvertImageToIcon(Image pImage)
        {
            try
            {
                Bitmap img = new Bitmap(pImage.Clone() as Image);
                Icon ico = Icon.FromHandle(img.GetHicon());
                img.Dispose();
                return ico;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Shows the message in a modal OkCancalForm and returns how it was closed; the form is
        /// disposed before the result reaches the caller.
        /// </summary>
        public static DialogResult ShowMessage(string pMessage, IxraFen.General.Message.MessageType pType = IxraFen.General.Message.MessageType.Information)
        {
            using (rental.General.OkCancalForm frmOkCancel = new rental.General.OkCancalForm(pMessage, pType))
            {
                return frmOkCancel.ShowDialog();
            }
        }

        /// <summary>
        /// Paths are resolved against the folder of the entry executable, not the working
        /// directory; an empty pFile returns the folder itself.
        /// </summary>
        public static string GetAppPath(string pFile = "")
        {
            FileInfo fi = new FileInfo(Assembly.GetEntryAssembly().Location);
            if (string.IsNullOrEmpty(pFile)) return fi.Directory.FullName;
            return System.IO.Path.Combine(fi.Directory.FullName, pFile);
        }

        /// <summary>
        /// Keeps the family of ControlFont and changes only size and style; each call creates a new
        /// Font.
        /// </summary>
        public static Font GetFont(float pSize, FontStyle pStyle = FontStyle.Regular)
        {
            return new Font(ControlFont.FontFamily, pSize, pStyle);
        }

        /// <summary>
        /// Replaces placeholders: "{d}", "{m}" and "{y}" become the two-digit day, two-digit month
        /// and four-digit year; "{mm}" becomes the full month name in en-US, and "{MM}" the full
        /// month name in zh-HK. Matching is case-sensitive.
        /// </summary>
        public static string FormatDisplay(string pText, DateTime pDateTime)
        {
            string text = pText;

            text = text.Replace("{d}", pDateTime.ToString("dd"));
            text = text.Replace("{m}", pDateTime.ToString("MM"));
            text = text.Replace("{y}", pDateTime.ToString("yyyy"));
            text = text.Replace("{mm}", pDateTime.ToString("MMMM", GetCulture()));
            text = text.Replace("{MM}", pDateTime.ToString("MMMM", GetCultureHK()));

            return text;
        }

        public static bool ShowServerSettingForm()
        {
            bool result = true;

            return result;
        }

        /// <summary>
        /// Each check statement must contain "{0}", which is replaced by pAutoID, and must return a
        /// count. The first count above zero shows an in-use message and stops. Otherwise the user
        /// is asked to confirm, and only OK runs the delete. A blocked or cancelled delete returns
        /// false.
        /// </summary>
        public static bool DeleteRecord(string pTable, long pAutoID, params string[] pCheckStatementList)
        {
            bool result = false;
            bool canDelete = true;

            foreach (string sql in pCheckStatementList)
            {
                int count = DBController.ExecuteScalar<int>(string.Format(sql, pAutoID));
                if (count > 0)
                {
                    Common.ShowMessage("資料正在使用中，不能刪除！", IxraFen.General.Message.MessageType.Information);
                    canDelete = false;
                    break;
                }
            }

            if (canDelete)
            {
                if (Common.ShowMessage("是否確定刪除記錄？", IxraFen.General.Message.MessageType.Question) == DialogResult.OK)
                {
                    result = DBController.ExecuteQuery(string.Format("delete from [{0}] where _auto_id = {1}", pTable, pAutoID));
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the entry executable's version and drops the revision part, giving text like
        /// "1.2.3".
        /// </summary>
        public static string GetVersion()
        {
            Version version = Assembly.GetEntryAssembly().GetName().Version;
            return string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
        }

        /// <summary>
        /// Uses the executing assembly, meaning the one holding this class, whereas GetVersion uses
        /// the entry assembly.
        /// </summary>
        public static System.Diagnostics.FileVersionInfo GetCurrentFileInfo()
        {
            System.Reflection.Assembly currentAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(currentAssembly.Location);
            return fvi;
        }

        /// <summary>
        /// Builds a SQL fragment over the INS_Qty, INS_Price and INS_HST columns. pValuOnly gives
        /// the tax portion alone, and false gives the amount including tax. For qty 2, price 50 and
        /// HST 10 the fragments yield 10 and 110.
        /// </summary>
        public static string GetHSTTotalSql(bool pValuOnly)
        {
            if (pValuOnly) return "(INS_Qty * INS_Price) * (INS_HST/100)";
            return "(INS_Qty * INS_Price) * (1 + INS_HST/100)";
        }

        /// <summary>
        /// Text that does not parse leaves value at 0.
        /// </summary>
        public static decimal GetHST()
        {
            decimal value;
            decimal.TryParse(GetSetting("HST", "0"), out value);
            return value;
        }

        /// <summary>
        /// TryParse always writes its out value, so text that does not parse gives
        /// DateTime.MinValue rather than the value set before the call.
        /// </summary>
        public static DateTime GetSystemStartDate()
        {
            DateTime pDate = new DateTime(2000, 1, 1);
            DateTime.TryParse(GetSetting("SystemStartDate", "2000/01/01"), out pDate);
            return pDate;
        }

        public static void SetSystemStartDate(DateTime pDate)
        {
            // Saved as "yyyy/MM/dd" text, which GetSystemStartDate parses back.
            SetSetting("SystemStartDate", pDate.ToString("yyyy/MM/dd"));
        }

        /// <summary>
        /// Writes the file beside the executable only when it does not exist yet, so existing
        /// content is never overwritten. I/O errors are ignored.
        /// </summary>
        public static void SaveFile(string pFile, string pContent)
        {
            try
            {
                string tempFile = GetAppPath(pFile);
                if (!File.Exists(tempFile)) File.WriteAllText(tempFile, pContent);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// No selection returns pDefault; otherwise the selected value is converted to a long.
        /// </summary>
        public static long GetComboID(ListingCommand pCombo, long pDefault = -1)
        {
            if (pCombo.SelectedValue == null) return pDefault;
            return Convert.ToInt64(pCombo.SelectedValue);
        }

        public static long GetComboID(ComboBox pCombo, long pDefault = -1)
        {
            if (pCombo.SelectedValue == null) return pDefault;
            return Convert.ToInt64(pCombo.SelectedValue);
        }

        /// <summary>
        /// The long is narrowed to int before the enum cast.
        /// </summary>
        public static string GetTableFeeCaption(long pType)
        {
            return GetTableFeeCaption((PlayTranType)(int)pType);
        }

        /// <summary>
        /// Values without a case get an empty caption.
        /// </summary>
        public static string GetTableFeeCaption(PlayTranType pType)
        {
            switch (pType)
            {
                case PlayTranType.CompanyPercent:
                    return "公司回扣";
                case PlayTranType.ReturnAmount:
                    return "回扣消費額";
                case PlayTranType.PayBackAmount:
                    return "補回消費額";
                case PlayTranType.Item:
                    return "消費額";
                case PlayTranType.CarFee:
                    return "車資";
                case PlayTranType.Adjustment:
                    return "金額調整";
                case PlayTranType.Rounding:
                    return "捨數";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Groups 1, 2 and 3 have their own two-letter prefixes; every other id shares "AF".
        /// </summary>
        public static string GetGroupPrefix(long pGroupAutoID)
        {
            if (pGroupAutoID == 1)
            {
                return "DE";
            }
            else if (pGroupAutoID == 2)
            {
                return "RE";
            }
            else if (pGroupAutoID == 3)
            {
                return "MA";
            }
            return "AF";
        }

        /// <summary>
        /// Reads the group name from AccountGroup. For Car events and group 1 the caption is
        /// swapped only in the fetched row, so the database is not changed. A missing group returns
        /// a fixed general caption.
        /// </summary>
        public static string GetGroupCaption(long pGroupAutoID, EventType pType = EventType.Flat)
        {
            DataTable dt = DBController.Fill(string.Format("select * from AccountGroup where _auto_id = {0}", pGroupAutoID));
            if (dt.Rows.Count > 0)
            {
                if (pType == EventType.Car && pGroupAutoID == 1)
                {
                    dt.Rows[0]["grp_name"] = "保證金";
                }
                return dt.Rows[0]["grp_name"].ToString();
            }
            return "一般";
        }

        /// <summary>
        /// pIsEnglish picks the English or the Chinese unit; other paid types give an empty string.
        /// </summary>
        public static string GetPaidTypeUnit(PaidType pType, bool pIsEnglish)
        {
            switch (pType)
            {
                case PaidType.Daily:
                    return (pIsEnglish ? "Daily" : "日");
                case PaidType.Monthly:
                    return (pIsEnglish ? "Monthly" : "月");
                case PaidType.Yearly:
                    return (pIsEnglish ? "Yearly" : "年");
            }
            return "";
        }

        public static string GetPaidTypeCaption(PaidType pType)
        {
            switch (pType)
            {
                case PaidType.Daily:
                    return "日租";
                case PaidType.Monthly:
                    return "月租";
                case PaidType.Yearly:
                    return "年租";
            }
            return "";
        }

        /// <summary>
        /// Replaces every digit 4 with 5 and every digit 7 with 8 in the decimal text. 147 becomes
        /// 158 and 44 becomes 55. Because 4 is replaced first and 5 is not touched afterwards, a
        /// single pass is enough.
        /// </summary>
        public static int SkipNumber(int pNumber)
        {
            string number = pNumber.ToString();
            number = number.Replace("4", "5");
            number = number.Replace("7", "8");
            return Convert.ToInt32(number);
        }

        /// <summary>
        /// Maps the text key to a CommandType first, so an unknown key gets the caption of
        /// CommandType.None.
        /// </summary>
        public static string GetCommandCaption(string pKey, bool pUseRawCaption = false)
        {
            return GetCommandCaption(GetCommandType(pKey), pUseRawCaption);
        }

        /// <summary>
        /// The raw mode returns the built-in caption for each listed command. Otherwise five
        /// retired commands return fixed markers, and every other command is looked up in Settings
        /// under "command_" plus its lowercase enum name, e.g. "command_additem", falling back to
        /// the built-in caption.
        /// </summary>
        public static string GetCommandCaption(CommandType pKey, bool pUseRawCaption = false)
        {
            if (pUseRawCaption)
            {
                if (pKey == CommandType.Close) return "結算";
                if (pKey == CommandType.CloseAll) return "(use ViewPlaying)";
                if (pKey == CommandType.Search) return "搜尋";
                if (pKey == CommandType.ViewLog) return "(use ViewPlaying)";
                if (pKey == CommandType.ViewTran) return "(use ViewLogTran)";
                if (pKey == CommandType.ViewCustomer) return "已結算客戶";
                if (pKey == CommandType.Open) return "埋枱";
                if (pKey == CommandType.List) return "列表";
                if (pKey == CommandType.Total) return "(use ViewCustomer)";
                if (pKey == CommandType.Exit) return "離開畫面";
                if (pKey == CommandType.Customer) return "客戶管理";
                if (pKey == CommandType.AddItem) return "買野";
                if (pKey == CommandType.AddCarFee) return "車資";
                if (pKey == CommandType.ViewPrice) return "(Cancelled)";
                if (pKey == CommandType.ViewLogTran) return "客戶明細";
                if (pKey == CommandType.ViewPlaying) return "埋枱客戶";
                if (pKey == CommandType.ViewPaid) return "已付金額";
                if (pKey == CommandType.ReportDaily) return "每日報表";

                if (pKey == CommandType.EditCustomer) return "客戶資料";
                if (pKey == CommandType.PrintNewCustomerQRCode) return "列印新客戶 QRCode";
                if (pKey == CommandType.PrintCustomerQRCode) return "列印舊客戶 QRCode";
                if (pKey == CommandType.PrintTableQRCode) return "列印枱號 QRCode";
                if (pKey == CommandType.PrintInvoice) return "列印發票";
                if (pKey == CommandType.None) return "";
            }
            else
            {
                if (pKey == CommandType.ViewLog) return "(use ViewPlaying)";
                if (pKey == CommandType.ViewTran) return "(use ViewLogTran)";
                if (pKey == CommandType.Total) return "(use ViewCustomer)";
                if (pKey == CommandType.CloseAll) return "(use ViewPlaying)";
                if (pKey == CommandType.ViewPrice) return "(Cancelled)";
                return Common.GetSetting("command_" + pKey.ToString().ToLower(), GetCommandCaption(pKey, true));
            }
            // Only reached in raw mode for a CommandType without a built-in caption.
            return "";
        }
        /// <summary>
        /// Matches without case and accepts each name with or without a "command." prefix; any
        /// unmatched text gives CommandType.None.
        /// </summary>
        public static CommandType GetCommandType(string pKey)
        {
            string key = pKey.ToLower();
            if (key == "command.close" || key == "close") return CommandType.Close;
            if (key == "command.closeall" || key == "closeall") return CommandType.CloseAll;
            
            if (key == "command.search" || key == "search") return CommandType.Search;
            if (key == "command.viewlog" || key == "viewlog") return CommandType.ViewLog;
            if (key == "command.viewtran" || key == "viewtran") return CommandType.ViewTran;
            if (key == "command.viewcustomer" || key == "viewcustomer") return CommandType.ViewCustomer;

            if (key == "command.open" || key == "open") return CommandType.Open;
            if (key == "command.list" || key == "list") return CommandType.List;
            if (key == "command.total" || key == "total") return CommandType.Total;

            if (key == "command.exit" || key == "exit") return CommandType.Exit;

            if (key == "command.customer" || key == "customer") return CommandType.Customer;
            if (key == "command.additem" || key == "additem") return CommandType.AddItem;
            if (key == "command.addcarfee" || key == "addcarfee") return CommandType.AddCarFee;
            if (key == "command.viewprice" || key == "viewprice") return CommandType.ViewPrice;
            if (key == "command.viewlogtran" ||key == "viewlogtran") return CommandType.ViewLogTran;
            if (key == "command.viewplaying" || key == "viewplaying") return CommandType.ViewPlaying;
            if (key == "command.viewpaid" || key == "viewpaid") return CommandType.ViewPaid;

            if (key == "command.reportdaily" || key == "reportdaily") return CommandType.ReportDaily;

            if (key == "command.editcustomer" || key == "editcustomer") return CommandType.EditCustomer;
            if (key == "command.printnewcustomerqrcode" || key == "printnewcustomerqrcode") return CommandType.PrintNewCustomerQRCode;
            if (key == "command.printcustomerqrcode" || key == "printcustomerqrcode") return CommandType.PrintCustomerQRCode;
            if (key == "command.printtableqrcode" || key == "printtableqrcode") return CommandType.PrintTableQRCode;
            if (key == "command.printinvoice" || key == "printinvoice") return CommandType.PrintInvoice;

            if (key == "command.none" || key == "none") return CommandType.None;

            return CommandType.None;
        }

        /// <summary>
        /// Values without a case get an empty caption.
        /// </summary>
        public static string GetEventCaption(EventType pType)
        {
            switch (pType)
            {
                case EventType.Flat:   //麻雀館
                    return "麻雀館";
                case EventType.Car: //車輛
                    return "車輛";
            }
            return "";
        }

        /// <summary>
        /// Unlisted values fall back to the same caption as None.
        /// </summary>
        public static string GetGenerateString(EventGenerateType pType)
        {
            switch (pType)
            {
                case EventGenerateType.None: //沒有
                    return "沒有";
                case EventGenerateType.Daily: //每日
                    return "每日";
                case EventGenerateType.Monthly: //每月
                    return "每月";
                case EventGenerateType.Yearly: //每年
                    return "每年";
                case EventGenerateType.Weekly: //每星期
                    return "每星期";
                default:
                    return "沒有";
            }
        }

        /// <summary>
        /// Gives the column name that holds each payment type; other values give an empty string,
        /// which callers must not use as a column.
        /// </summary>
        public static string GetCOAPaymentTypeField(COAPaymentType pType)
        {
            switch (pType)
            {
                case COAPaymentType.Land:
                    return "mor_land";
                case COAPaymentType.Rate:
                    return "mor_rate";
                case COAPaymentType.Fee:
                    return "mor_fee";
            }
            return "";
        }

        public static string GetCOAPaymentTypeCaption(COAPaymentType pType)
        {
            switch (pType)
            {
                case COAPaymentType.Land:
                    return "地租";
                case COAPaymentType.Rate:
                    return "差餉";
                case COAPaymentType.Fee:
                    return "管理費";
            }
            return "";
        }

        public static string GetProductPercentType(ProductPercentType pType)
        {
            switch (pType)
            {
                case ProductPercentType.TotalAmount: //總金額
                    return "總金額";
                case ProductPercentType.AllMonthAmount: //所有租金金額
                    return "所有租金金額";
                case ProductPercentType.OneMonthAmount: //單一租金金額
                    return "單一租金金額";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds a two-column lookup table with one row per enum name, holding the numeric value
        /// as a long and the name. Names that share a value each get their own row.
        /// </summary>
        public static DataTable GetChartOfAccountKindTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("_auto_id", typeof(long));
            dt.Columns.Add("kind_name", typeof(string));

            foreach (string name in Enum.GetNames(typeof(ChartOfAccountKind)))
            {
                ChartOfAccountKind kind = (ChartOfAccountKind)Enum.Parse(typeof(ChartOfAccountKind), name);
                dt.Rows.Add((long)(int)kind, kind.ToString());
            }
            
            return dt;
        }

        /// <summary>
        /// Returns the first IPv4 address of this host in DNS order, or an empty string when there
        /// is none; IPv6 addresses are skipped.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            System.Net.IPHostEntry host;
            host = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            foreach (System.Net.IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Returns a new StringFormat centred on both axes for each call.
        /// </summary>
        public static StringFormat GetStringFormat()
        {
            StringFormat format = new StringFormat();
            format.Alignment = System.Drawing.StringAlignment.Center;
            format.LineAlignment = System.Drawing.StringAlignment.Center;

            return format;
        }

        /// <summary>
        /// Creates a fresh en-US culture on every call; FormatDisplay uses it for English month
        /// names.
        /// </summary>
        public static System.Globalization.CultureInfo GetCulture()
        {
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
            return culture;
        }

        /// <summary>
        /// Creates a fresh zh-HK culture on every call; FormatDisplay uses it for "{MM}".
        /// </summary>
        public static System.Globalization.CultureInfo GetCultureHK()
        {
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("zh-HK");
            return culture;
        }

        public static StringFormat GetStringFormat(StringFormatFlags pOption)
        {
            StringFormat format = new StringFormat(pOption);
            format.Alignment = System.Drawing.StringAlignment.Center;
            format.LineAlignment = System.Drawing.StringAlignment.Center;

            return format;
        }

        /// <summary>
        /// Records the key in CheckedKeyList before deciding. The admin login passes every check;
        /// any other user passes only if the key was loaded by RefreshUserSecurity, so that method
        /// must run after login.
        /// </summary>
        public static bool CheckUserKey(string pKey)
        {
            bool result = true;

            CheckedKeyList[pKey] = pKey;

            if (!IsAdmin())
            {
                return LoginUserSecurity.Contains(pKey);
            }
            return result;
        }

        /// <summary>
        /// Compares against the first system user returned. No system user returns false; an empty
        /// stored password accepts any input; otherwise the match is case-sensitive.
        /// </summary>
        public static bool CheckAdminPassword(string pPassword)
        {
            bool result = false;

            DataTable dt = DBController.Fill("select * from [User] where usr_issystem=1");

            if (dt.Rows.Count > 0)
            {
                string password = dt.Rows[0]["usr_password_other"].ToString();

                if (string.IsNullOrEmpty(password))
                {
                    result = true;
                }
                else if (string.Compare(password, pPassword, false) == 0)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Clears the list first, so a logout or a user with ID 0 or below leaves no permissions.
        /// Only positive IDs are queried.
        /// </summary>
        public static void RefreshUserSecurity()
        {
            LoginUserSecurity.Clear();

            if (LoginUser != null && LoginUser.ID > 0)
            {
                DataTable dt2 = DBController.Fill(string.Format(@"select * from UserSecurity 
                                                                                where uss_usr_auto_id = {0}"
                                                                            , LoginUser.ID));

                foreach (DataRow dr in dt2.Rows)
                {
                    LoginUserSecurity.Add(dr["uss_key"].ToString());
                }
            }
        }

        /// <summary>
        /// Creates a read-only grid with sorting, filtering, menus and the group panel turned off
        /// and whole-row focus, styled with pFont through the GridView SetApperance extension.
        /// </summary>
        public static GridControl NewGridControl(Font pFont)
        {
            GridControl gc = new DevExpress.XtraGrid.GridControl();
            GridView igv = new DevExpress.XtraGrid.Views.Grid.GridView(gc);
            gc.MainView = igv;

            gc.TabIndex = 0;
            gc.TabStop = true;

            igv.SetApperance(pFont);
            igv.OptionsBehavior.Editable = false;
            igv.OptionsNavigation.EnterMoveNextColumn = true;
            igv.OptionsCustomization.AllowFilter = false;
            igv.OptionsCustomization.AllowSort = false;
            igv.OptionsMenu.EnableColumnMenu = false;
            igv.OptionsMenu.EnableFooterMenu = false;
            igv.OptionsMenu.EnableGroupPanelMenu = false;
            igv.OptionsSelection.EnableAppearanceFocusedCell = false;
            igv.OptionsSelection.EnableAppearanceFocusedRow = true;
            igv.OptionsView.ShowGroupPanel = false;
            igv.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            
            return gc;
        }

        /// <summary>
        /// Sets the font on the control and every header state, then applies the page overload to
        /// each existing tab page. Pages added later are not covered.
        /// </summary>
        public static void SetApperance(this DevExpress.XtraTab.XtraTabControl pControl, Font pFont)
        {
            Font headerFont = new Font(pFont.FontFamily, pFont.Size, FontStyle.Bold);

            pControl.Appearance.Font = pFont;
            pControl.Appearance.Options.UseFont = true;
            pControl.AppearancePage.Header.Font = pFont;
            pControl.AppearancePage.Header.Options.UseFont = true;
            pControl.AppearancePage.HeaderActive.Font = pFont;
            pControl.AppearancePage.HeaderActive.Options.UseFont = true;
            pControl.AppearancePage.HeaderDisabled.Font = pFont;
            pControl.AppearancePage.HeaderDisabled.Options.UseFont = true;
            pControl.AppearancePage.HeaderHotTracked.Font = pFont;
            pControl.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            pControl.AppearancePage.PageClient.Font = pFont;
            pControl.AppearancePage.PageClient.Options.UseFont = true;

            foreach (DevExpress.XtraTab.XtraTabPage page in pControl.TabPages)
            {
                page.SetApperance(pFont);
            }
        }

        /// <summary>
        /// Each header state and the page client area needs both the font and UseFont, or the skin
        /// font stays in effect.
        /// </summary>
        public static void SetApperance(this DevExpress.XtraTab.XtraTabPage pControl, Font pFont)
        {
            Font headerFont = new Font(pFont.FontFamily, pFont.Size, FontStyle.Bold);

            pControl.Appearance.Header.Font = pFont;
            pControl.Appearance.Header.Options.UseFont = true;
            pControl.Appearance.HeaderActive.Font = pFont;
            pControl.Appearance.HeaderActive.Options.UseFont = true;
            pControl.Appearance.HeaderDisabled.Font = pFont;
            pControl.Appearance.HeaderDisabled.Options.UseFont = true;
            pControl.Appearance.HeaderHotTracked.Font = pFont;
            pControl.Appearance.HeaderHotTracked.Options.UseFont = true;
            pControl.Appearance.PageClient.Font = pFont;
            pControl.Appearance.PageClient.Options.UseFont = true;
        }

        /// <summary>
        /// Applies one font to every listed view element; UseFont must be set beside each font for
        /// it to override the default appearance.
        /// </summary>
        public static void SetApperance(this GridView pControl, Font pFont)
        {
            Font headerFont = new Font(pFont.FontFamily, pFont.Size, FontStyle.Bold);

            pControl.Appearance.HeaderPanel.Font = pFont;
            pControl.Appearance.HeaderPanel.Options.UseFont = true;
            pControl.Appearance.Row.Font = pFont;
            pControl.Appearance.Row.Options.UseFont = true;
            pControl.Appearance.ViewCaption.Font = pFont;
            pControl.Appearance.ViewCaption.Options.UseFont = true;
            pControl.Appearance.TopNewRow.Font = pFont;
            pControl.Appearance.TopNewRow.Options.UseFont = true;
            pControl.Appearance.GroupRow.Font = pFont;
            pControl.Appearance.GroupRow.Options.UseFont = true;
            pControl.Appearance.GroupPanel.Font = pFont;
            pControl.Appearance.GroupPanel.Options.UseFont = true;
            pControl.Appearance.GroupFooter.Font = pFont;
            pControl.Appearance.GroupFooter.Options.UseFont = true;
            pControl.Appearance.GroupButton.Font = pFont;
            pControl.Appearance.GroupButton.Options.UseFont = true;
            pControl.Appearance.HideSelectionRow.Font = pFont;
            pControl.Appearance.HideSelectionRow.Options.UseFont = true;
            pControl.Appearance.FooterPanel.Font = pFont;
            pControl.Appearance.FooterPanel.Options.UseFont = true;
            pControl.Appearance.FocusedRow.Font = pFont;
            pControl.Appearance.FocusedRow.Options.UseFont = true;
            pControl.Appearance.FocusedCell.Font = pFont;
            pControl.Appearance.FocusedCell.Options.UseFont = true;
            pControl.Appearance.FilterPanel.Font = pFont;
            pControl.Appearance.FilterPanel.Options.UseFont = true;
        }

        /// <summary>
        /// Adds a visible column and returns it. The format is applied only when pFormat is not
        /// empty. A Numeric column with a format also gets a Sum footer in the same format unless
        /// pNoSummary is set, e.g. "n2" gives "{0:n2}". A width of 0 or less falls back to 100, and
        /// the alignment applies to both cells and header. pUseCustomFormat only stores true in
        /// Tag.
        /// </summary>
        public static DevExpress.XtraGrid.Columns.GridColumn AddNewColumn(this DevExpress.XtraGrid.Views.Grid.GridView pGridView, string pCaption, string pField
            , int pWidth = -1, DevExpress.Utils.FormatType pFormatType = DevExpress.Utils.FormatType.None, string pFormat = "", DevExpress.Utils.HorzAlignment pAlignment = DevExpress.Utils.HorzAlignment.Near
            , bool pNoSummary = false, bool pUseCustomFormat = false)
        {
            DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn ();
            
            if (!string.IsNullOrEmpty(pFormat))
            {
                column.DisplayFormat.FormatType = pFormatType;
                column.DisplayFormat.FormatString = pFormat;

                if (!pNoSummary)
                {
                    if (pFormatType == DevExpress.Utils.FormatType.Numeric)
                    {
                        column.Summary.Add(DevExpress.Data.SummaryItemType.Sum, pField, "{0:" + pFormat + "}");
                    }
                }
            }
            column.Caption = pCaption;
            column.FieldName = pField;

            if (pWidth > 0) column.Width = pWidth;
            else column.Width = 100;

            column.AppearanceCell.TextOptions.HAlignment = pAlignment;
            column.AppearanceCell.Options.UseTextOptions = true;
            column.AppearanceHeader.TextOptions.HAlignment = pAlignment;
            column.AppearanceHeader.Options.UseTextOptions = true;

            if (pUseCustomFormat)
            {
                column.Tag = pUseCustomFormat;
            }

            column.Visible = true;
            pGridView.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// The grand-total field values use a bold copy of pFont; every other listed element uses
        /// pFont itself.
        /// </summary>
        public static void SetApperance(this PivotGridControl pControl, Font pFont)
        {
            Font headerFont = new Font(pFont.FontFamily, pFont.Size, FontStyle.Bold);

            pControl.Appearance.GrandTotalCell.Font = pFont;
            pControl.Appearance.GrandTotalCell.Options.UseFont = true;
            pControl.Appearance.HeaderArea.Font = pFont;
            pControl.Appearance.HeaderArea.Options.UseFont = true;
            pControl.Appearance.RowHeaderArea.Font = pFont;
            pControl.Appearance.RowHeaderArea.Options.UseFont = true;
            pControl.Appearance.TotalCell.Font = pFont;
            pControl.Appearance.TotalCell.Options.UseFont = true;
            pControl.Appearance.DataHeaderArea.Font = pFont;
            pControl.Appearance.DataHeaderArea.Options.UseFont = true;
            pControl.Appearance.Cell.Font = pFont;
            pControl.Appearance.Cell.Options.UseFont = true;
            pControl.Appearance.SelectedCell.Font = pFont;
            pControl.Appearance.SelectedCell.Options.UseFont = true;
            pControl.Appearance.FieldHeader.Font = pFont;
            pControl.Appearance.FieldHeader.Options.UseFont = true;
            pControl.Appearance.FieldValue.Font = pFont;
            pControl.Appearance.FieldValue.Options.UseFont = true;

            pControl.Appearance.FieldValueGrandTotal.Font = headerFont;
            pControl.Appearance.FieldValueGrandTotal.Options.UseFont = true;
            pControl.Appearance.FieldValueTotal.Font = pFont;
            pControl.Appearance.FieldValueTotal.Options.UseFont = true;
        }

        /// <summary>
        /// Report-side pivot grid styling, with bold grand-total field values as in the on-screen
        /// pivot grid.
        /// </summary>
        public static void SetApperance(this DevExpress.XtraReports.UI.XRPivotGrid pControl, Font pFont)
        {
            Font headerFont = new Font(pFont.FontFamily, pFont.Size, FontStyle.Bold);

            pControl.Appearance.GrandTotalCell.Font = pFont;
            pControl.Appearance.GrandTotalCell.Options.UseFont = true;
            pControl.Appearance.TotalCell.Font = pFont;
            pControl.Appearance.TotalCell.Options.UseFont = true;
            pControl.Appearance.Cell.Font = pFont;
            pControl.Appearance.Cell.Options.UseFont = true;
            pControl.Appearance.FieldHeader.Font = pFont;
            pControl.Appearance.FieldHeader.Options.UseFont = true;
            pControl.Appearance.FieldValue.Font = pFont;
            pControl.Appearance.FieldValue.Options.UseFont = true;

            pControl.Appearance.FieldValueGrandTotal.Font = headerFont;
            pControl.Appearance.FieldValueGrandTotal.Options.UseFont = true;
            pControl.Appearance.FieldValueTotal.Font = pFont;
            pControl.Appearance.FieldValueTotal.Options.UseFont = true;
        }

        /// <summary>
        /// Modified record values are shown in a bold copy of pFont so edits stand out; every other
        /// state uses pFont.
        /// </summary>
        public static void SetApperance(this DevExpress.XtraVerticalGrid.PropertyGridControl pControl, Font pFont)
        {
            Font headerFont = new Font(pFont.FontFamily, pFont.Size, FontStyle.Bold);

            pControl.Appearance.Category.Font = pFont;
            pControl.Appearance.Category.Options.UseFont = true;
            pControl.Appearance.DisabledRow.Font = pFont;
            pControl.Appearance.DisabledRow.Options.UseFont = true;
            pControl.Appearance.DisabledRecordValue.Font = pFont;
            pControl.Appearance.DisabledRecordValue.Options.UseFont = true;
            pControl.Appearance.Empty.Font = pFont;
            pControl.Appearance.Empty.Options.UseFont = true;
            pControl.Appearance.FocusedCell.Font = pFont;
            pControl.Appearance.FocusedCell.Options.UseFont = true;
            pControl.Appearance.FocusedRecord.Font = pFont;
            pControl.Appearance.FocusedRecord.Options.UseFont = true;
            pControl.Appearance.FocusedRow.Font = pFont;
            pControl.Appearance.FocusedRow.Options.UseFont = true;
            pControl.Appearance.HideSelectionRow.Font = pFont;
            pControl.Appearance.HideSelectionRow.Options.UseFont = true;
            pControl.Appearance.ModifiedRecordValue.Font = headerFont;
            pControl.Appearance.ModifiedRecordValue.Options.UseFont = true;
            pControl.Appearance.ModifiedRow.Font = pFont;
            pControl.Appearance.ModifiedRow.Options.UseFont = true;
            pControl.Appearance.PressedRow.Font = pFont;
            pControl.Appearance.PressedRow.Options.UseFont = true;
            pControl.Appearance.ReadOnlyRecordValue.Font = pFont;
            pControl.Appearance.ReadOnlyRecordValue.Options.UseFont = true;
            pControl.Appearance.ReadOnlyRow.Font = pFont;
            pControl.Appearance.ReadOnlyRow.Options.UseFont = true;
            pControl.Appearance.RecordValue.Font = pFont;
            pControl.Appearance.RecordValue.Options.UseFont = true;
        }

        /// <summary>
        /// Covers the container, its caption and both panels with their captions.
        /// </summary>
        public static void SetApperance(this DevExpress.XtraEditors.SplitContainerControl pControl, Font pFont)
        {
            Font headerFont = new Font(pFont.FontFamily, pFont.Size, FontStyle.Bold);

            pControl.Appearance.Font = pFont;
            pControl.Appearance.Options.UseFont = true;
            pControl.AppearanceCaption.Font = pFont;
            pControl.AppearanceCaption.Options.UseFont = true;

            pControl.Panel1.Appearance.Font = pFont;
            pControl.Panel1.Appearance.Options.UseFont = true;
            pControl.Panel1.AppearanceCaption.Font = pFont;
            pControl.Panel1.AppearanceCaption.Options.UseFont = true;

            pControl.Panel2.Appearance.Font = pFont;
            pControl.Panel2.Appearance.Options.UseFont = true;
            pControl.Panel2.AppearanceCaption.Font = pFont;
            pControl.Panel2.AppearanceCaption.Options.UseFont = true;
        }

        /// <summary>
        /// Grand-total headers on the row axis get a fixed total label; those on the column axis
        /// show the data field's caption.
        /// </summary>
        private static void OnPivotFieldValueDisplayText(object sender, DevExpress.XtraReports.UI.PivotGrid.PivotFieldDisplayTextEventArgs e)
        {
            if (!e.IsColumn && e.ValueType == PivotGridValueType.GrandTotal)
            {
                e.DisplayText = "總數:";
            }
            else if (e.IsColumn && e.ValueType == PivotGridValueType.GrandTotal)
            {
                e.DisplayText = e.DataField.Caption;
            }
        }

        /// <summary>
        /// Cells in grand-total rows are printed bold, keeping the grand-total cell font's family
        /// and size.
        /// </summary>
        private static void OnPivotaPrintCell(object sender, DevExpress.XtraReports.UI.PivotGrid.CustomExportCellEventArgs e)
        {
            if (e.RowValue.ValueType == PivotGridValueType.GrandTotal)
            {
                DevExpress.XtraReports.UI.XRPivotGrid pivotGrid = sender as DevExpress.XtraReports.UI.XRPivotGrid;
                if (pivotGrid != null)
                {
                    Font boldFont = new Font(pivotGrid.Appearance.GrandTotalCell.Font.FontFamily, pivotGrid.Appearance.GrandTotalCell.Font.Size, FontStyle.Bold);
                    e.Appearance.Font = boldFont;
                }
            }
        }

        /// <summary>
        /// Restores the saved layout first, then applies the font and event handlers, then copies
        /// each field of the footer's pivot grid by name, with area, caption, width, grand-total
        /// format and alignment. Each call subscribes the two handlers again.
        /// </summary>
        public static void SetFooterGridLayout(DevExpress.XtraReports.UI.XRPivotGrid pPivotGrid, rental.General.GridFooterControl pGridFooter, MemoryStream pStream, Font pFont)
        {
            pPivotGrid.RestoreLayoutFromStream(pStream);
            pPivotGrid.SetApperance(pFont);
            pPivotGrid.FieldValueDisplayText += OnPivotFieldValueDisplayText;
            pPivotGrid.PrintCell += OnPivotaPrintCell;

            foreach (PivotGridField field in pGridFooter.GetPivotGrid().Fields)
            {
                pPivotGrid.Fields.Add(field.FieldName, field.Area);
                pPivotGrid.Fields[field.FieldName].Caption = field.Caption;
                pPivotGrid.Fields[field.FieldName].Width = field.Width;
                pPivotGrid.Fields[field.FieldName].GrandTotalCellFormat.FormatType = field.GrandTotalCellFormat.FormatType;
                pPivotGrid.Fields[field.FieldName].GrandTotalCellFormat.FormatString = field.GrandTotalCellFormat.FormatString;
                pPivotGrid.Fields[field.FieldName].Appearance.FieldValueGrandTotal.TextOptions.HAlignment = field.Appearance.ValueGrandTotal.TextOptions.HAlignment;
            }
        }

        /// <summary>
        /// Returns the latest matching expense date, or null when nothing matches. pPaid null
        /// filters expense dates only; true filters invoice pay dates and requires an invoice;
        /// false filters expense dates and requires no invoice. The end date is moved one day on
        /// and compared with "&lt;", so the whole end day is included.
        /// </summary>
        public static System.Nullable<DateTime> GetExpenseDateByName(long pFlatAutoID, string pName, System.Nullable<DateTime> pStartDate, System.Nullable<DateTime> pEndDate, System.Nullable<bool> pPaid = null)
        {
            System.Nullable<DateTime> result = null;

            string sql = "";
            string condition = "";

            List<string> sb = new List<string>();

            sb.Add(string.Format(" exp_flat_auto_id = {0} ", pFlatAutoID));
            // ReplaceSqlQuote gives a one-element array, so the same escaped name fills both "{0}"
            // slots.
            sb.Add(string.Format(" (acc_name = '{0}' or acc_othername = '{0}') ", Common.ReplaceSqlQuote(pName)));
            
            if (!pPaid.HasValue)
            {
                if (pStartDate.HasValue) sb.Add(string.Format(" exp_date >= '{0}' ", pStartDate.Value.ToString("yyyy/MM/dd")));
                if (pEndDate.HasValue) sb.Add(string.Format(" exp_date < '{0}' ", pEndDate.Value.AddDays(1).ToString("yyyy/MM/dd")));
            }
            else if (pPaid.Value)
            {
                if (pStartDate.HasValue) sb.Add(string.Format(" inv_paydate >= '{0}' ", pStartDate.Value.ToString("yyyy/MM/dd")));
                if (pEndDate.HasValue) sb.Add(string.Format(" inv_paydate < '{0}' ", pEndDate.Value.AddDays(1).ToString("yyyy/MM/dd")));

                sb.Add(" exp_inv_auto_id > 0 ");
            }
            else
            {
                if (pStartDate.HasValue) sb.Add(string.Format(" exp_date >= '{0}' ", pStartDate.Value.ToString("yyyy/MM/dd")));
                if (pEndDate.HasValue) sb.Add(string.Format(" exp_date < '{0}' ", pEndDate.Value.AddDays(1).ToString("yyyy/MM/dd")));

                sb.Add(" exp_inv_auto_id <= 0 ");
            }

            condition = " where " + string.Join(" and ",  sb.ToArray());

            sql = string.Format(@"select top 1 exp_date
                                from FlatExpense
                                left join Invoice on Invoice._auto_id = FlatExpense.exp_inv_auto_id
                                left join Account on Account._auto_id = FlatExpense.exp_acc_auto_id
                                {0}
                                order by exp_date desc
                                ", condition);

            result = DBController.ExecuteScalar<System.Nullable<DateTime>>(sql, null);

            return result;
        }

        /// <summary>
        /// Sums matching expense amounts, giving 0 when no row matches. The paid and unpaid filters
        /// are the same as in GetExpenseDateByName, with paid as the default.
        /// </summary>
        public static decimal GetExpenseByName(long pFlatAutoID, string pName, System.Nullable<DateTime> pStartDate, System.Nullable<DateTime> pEndDate, bool pPaid = true)
        {
            string sql = "";
            string condition = "";

            List<string> sb = new List<string>();

            sb.Add(string.Format(" exp_flat_auto_id = {0} ", pFlatAutoID));
            sb.Add(string.Format(" (acc_name = '{0}' or acc_othername = '{0}') ", Common.ReplaceSqlQuote(pName)));
            
            if (pPaid)
            {
                if (pStartDate.HasValue) sb.Add(string.Format(" inv_paydate >= '{0}' ", pStartDate.Value.ToString("yyyy/MM/dd")));
                if (pEndDate.HasValue) sb.Add(string.Format(" inv_paydate < '{0}' ", pEndDate.Value.AddDays(1).ToString("yyyy/MM/dd")));

                sb.Add(" exp_inv_auto_id > 0 ");
            }
            else
            {
                if (pStartDate.HasValue) sb.Add(string.Format(" exp_date >= '{0}' ", pStartDate.Value.ToString("yyyy/MM/dd")));
                if (pEndDate.HasValue) sb.Add(string.Format(" exp_date < '{0}' ", pEndDate.Value.AddDays(1).ToString("yyyy/MM/dd")));

                sb.Add(" exp_inv_auto_id <= 0 ");
            }

            condition = " where " + string.Join(" and ", sb.ToArray());

            sql = string.Format(@"select isnull(sum(exp_amount),0) as total
                                from FlatExpense
                                left join Invoice on Invoice._auto_id = FlatExpense.exp_inv_auto_id
                                left join Account on Account._auto_id = FlatExpense.exp_acc_auto_id
                                {0}", condition);

            decimal result = DBController.ExecuteScalar<decimal>(sql, 0);

            return result;
        }

        /// <summary>
        /// Sums flat payments whose chart-of-account name or other name matches, filtered on the
        /// payment lot date. The inner join leaves out payments that have no lot.
        /// </summary>
        public static decimal GetPaymentByName(long pFlatAutoID, string pName, System.Nullable<DateTime> pStartDate, System.Nullable<DateTime> pEndDate)
        {
            string sql = "";
            string condition = "";

            List<string> sb = new List<string>();

            sb.Add(string.Format(" flp_flat_auto_id = {0} ", pFlatAutoID));
            sb.Add(string.Format(" (coa_name = '{0}' or coa_othername = '{0}') ", Common.ReplaceSqlQuote(pName)));
            
            if (pStartDate.HasValue) sb.Add(string.Format(" plot_date >= '{0}' ", pStartDate.Value.ToString("yyyy/MM/dd")));
            if (pEndDate.HasValue) sb.Add(string.Format(" plot_date < '{0}' ", pEndDate.Value.AddDays(1).ToString("yyyy/MM/dd")));

            condition = " where " + string.Join(" and ", sb.ToArray());

            sql = string.Format(@"select isnull(sum(flp_amount),0) as total
                                from FlatPayment
                                inner join PaymentLot on PaymentLot._auto_id = FlatPayment.flp_pay_auto_id
                                left join ChartOfAccount on ChartOfAccount._auto_id = FlatPayment.flp_coa_auto_id
                                {0}", condition);

            decimal result = DBController.ExecuteScalar<decimal>(sql, 0);

            return result;
        }

        /// <summary>
        /// Reads "x,y" with float.Parse in the current culture, the inverse of PointFToString. An
        /// empty string returns pDefault.
        /// </summary>
        public static PointF PointFFromString(string pString, PointF pDefault)
        {
            PointF result = pDefault;

            if (!string.IsNullOrEmpty(pString))
            {
                string[] split = pString.Split(",".ToArray());
                result.X = float.Parse(split[0]);
                result.Y = float.Parse(split[1]);
            }

            return result;
        }

        /// <summary>
        /// Writes "x,y" using the current culture, the form PointFFromString reads.
        /// </summary>
        public static string PointFToString(PointF pValue)
        {
            return string.Format("{0},{1}", pValue.X, pValue.Y);
        }

        /// <summary>
        /// Reads "width,height" the same way PointFFromString reads a point; an empty string
        /// returns pDefault.
        /// </summary>
        public static SizeF SizeFFromString(string pString, SizeF pDefault)
        {
            SizeF result = pDefault;

            if (!string.IsNullOrEmpty(pString))
            {
                string[] split = pString.Split(",".ToArray());
                result.Width = float.Parse(split[0]);
                result.Height = float.Parse(split[1]);
            }

            return result;
        }

        public static string SizeFToString(SizeF pValue)
        {
            return string.Format("{0},{1}", pValue.Width, pValue.Height);
        }

        /// <summary>
        /// Writes "Name,Size,bold,underline,strikeout,italic" with 1 or 0 flags, e.g.
        /// "Tahoma,12,1,0,0,0" for bold 12-point Tahoma; StringToFont reads it back.
        /// </summary>
        public static string FontToString(Font pItem)
        {
            string cell = string.Format("{0},{1},{2},{3},{4},{5}", pItem.Name, pItem.Size
                                            , pItem.Bold ? 1 : 0
                                            , pItem.Underline ? 1 : 0
                                            , pItem.Strikeout ? 1 : 0
                                            , pItem.Italic ? 1 : 0);
            return cell;
        }

        /// <summary>
        /// Returns pDefaultFont for empty text, fewer than six parts or an empty name. Each flag
        /// counts only when it is exactly "1".
        /// </summary>
        public static Font StringToFont(string pFontText, Font pDefaultFont)
        {
            Font result = pDefaultFont;

            if (!string.IsNullOrEmpty(pFontText))
            {
                string[] splitItem = pFontText.Split(",".ToArray());
                if (splitItem.Length >= 6)
                {
                    if (!string.IsNullOrEmpty(splitItem[0]))
                    {
                        FontStyle fontStyle = FontStyle.Regular;
                        if (splitItem[2] == "1") fontStyle |= FontStyle.Bold;
                        if (splitItem[3] == "1") fontStyle |= FontStyle.Underline;
                        if (splitItem[4] == "1") fontStyle |= FontStyle.Strikeout;
                        if (splitItem[5] == "1") fontStyle |= FontStyle.Italic;

                        decimal emSize = 12;
                        // decimal.TryParse sets emSize to 0 when the size text does not parse,
                        // replacing the 12.
                        decimal.TryParse(splitItem[1], out emSize);

                        result = new Font(splitItem[0]
                                        , (float)emSize
                                        , fontStyle);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Loads default.jpg from the program folder; a missing or unreadable file returns null.
        /// </summary>
        public static Bitmap GetDefaultImage()
        {
            Bitmap bmp = null;

            string pFile = Common.GetAppPath("default.jpg");

            if (File.Exists(pFile))
            {
                try
                {
                    bmp = new Bitmap(pFile);
                }
                catch (Exception)
                {
                }
            }

            return bmp;
        }

        /// <summary>
        /// pAutoID above -1 means an existing record is being edited, so that record is excluded;
        /// -1 checks against all customers. Returns true when another customer already has the
        /// code, and shows a message if pShowMessage is set.
        /// </summary>
        public static bool CheckCustomerCodeDuplicate(string pCode, long pAutoID, bool pShowMessage)
        {
            bool result = false;

            string sqlFilter = "";

            if (pAutoID > -1)
            {
                // The array from ReplaceSqlQuote supplies both slots: the escaped code to {0} and
                // the numeric id, left as is, to {1}.
                sqlFilter = string.Format("select _auto_id from Customer where cus_code = '{0}' and _auto_id != {1}", Common.ReplaceSqlQuote(pCode, pAutoID));
            }
            else
            {
                sqlFilter = string.Format("select _auto_id from Customer where cus_code = '{0}'", Common.ReplaceSqlQuote(pCode));
            }

            DataTable dtCheckDuplicate = DBController.Fill(sqlFilter);

            //Check Duplicate
            if (dtCheckDuplicate.Rows.Count > 0)
            {
                if (pShowMessage) ShowMessage("客戶編號已存在！", IxraFen.General.Message.MessageType.Information);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Same rule as CheckCustomerCodeDuplicate, applied to the customer name.
        /// </summary>
        public static bool CheckCustomerNameDuplicate(string pName, long pAutoID, bool pShowMessage)
        {
            bool result = false;

            string sqlFilter = "";

            if (pAutoID > -1)
            {
                sqlFilter = string.Format("select _auto_id from Customer where cus_name = '{0}' and _auto_id != {1}", Common.ReplaceSqlQuote(pName, pAutoID));
            }
            else
            {
                sqlFilter = string.Format("select _auto_id from Customer where cus_name = '{0}'", Common.ReplaceSqlQuote(pName));
            }

            DataTable dtCheckDuplicate = DBController.Fill(sqlFilter);

            //Check Duplicate
            if (dtCheckDuplicate.Rows.Count > 0)
            {
                if (pShowMessage) ShowMessage("客戶名稱已存在！", IxraFen.General.Message.MessageType.Information);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Switches the thread culture to zh-CHT so that Array.Sort's default comparer orders
        /// strings by that culture, then restores the previous culture.
        /// </summary>
        public static void SortArrayByCulture(Array pArray)
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;

            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CHT");

            Array.Sort(pArray);

            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }

        /// <summary>
        /// pRemoveAll first empties the table. Each line of CharExtension.ChineseChar becomes one
        /// row: the trimmed text, the stroke count of its first character, type 1, index 0, next
        /// number 1 and enabled 1.
        /// </summary>
        public static void AddDefaultChineseChar(bool pRemoveAll = false)
        {
            if (pRemoveAll)
            {
                DBController.ExecuteQuery("delete from [ChineseChar]");
            }

            string[] charsList = CharExtension.ChineseChar.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            string sql = @"insert into [ChineseChar] 
	                                (
	                                [chn_char]
	                                ,[chn_stroke]
	                                ,[chn_type] 
	                                ,[chn_index] 
                                    ,[chn_next]
	                                ,[chn_enabled]
                                    ) values (
                                    @1
                                    ,@2
                                    ,@3
                                    ,@4
                                    ,@5
                                    ,@6
                                    )";

            foreach (string charstring in charsList)
            {
                char chineseChar = charstring.Trim().First();
                int strokeCount = CharExtension.TraditionalChineseStroke(chineseChar);

                CommandInfo oCommandInfo = new CommandInfo(sql, IxraFen.Database.CommandType.PrepareText, true);
                oCommandInfo.AddParameter("@1", DbType.String, charstring.Trim());
                oCommandInfo.AddParameter("@2", DbType.Int32, strokeCount);
                oCommandInfo.AddParameter("@3", DbType.Int32, 1);
                oCommandInfo.AddParameter("@4", DbType.Int32, 0);
                oCommandInfo.AddParameter("@5", DbType.Int32, 1);
                oCommandInfo.AddParameter("@6", DbType.Int32, 1);

                bool done = DBController.Execute(oCommandInfo);
            }
        }

        /// <summary>
        /// Builds a name as the text plus a sequence number, e.g. "A" with a stored next number of
        /// 12 gives "A012" under the default format. Unless pPeek is set, the stored next number
        /// becomes SkipNumber(next + 1), so 13 is stored after 12 but 15 after 13. A character not
        /// yet in the table starts at 1 and gets a new row.
        /// </summary>
        public static string GetCustomerName(string pName, bool pPeek = false, string pFormat = "000")
        {
            int nextno = 1;
            long autoid = -1;

            string sql = "";

            DataTable dt = DBController.Fill(string.Format("select * from ChineseChar where chn_char = '{0}'", Common.ReplaceSqlQuote(pName)));
            if (dt.Rows.Count > 0)
            {
                autoid = Convert.ToInt64(dt.Rows[0]["_auto_id"]);
                nextno = Convert.ToInt32(dt.Rows[0]["chn_next"]);
            }

            if (!pPeek)
            {
                if (autoid == -1)
                {
                    sql = @"insert into [ChineseChar] 
	                                (
	                                [chn_char]
	                                ,[chn_stroke]
	                                ,[chn_type] 
	                                ,[chn_index] 
                                    ,[chn_next]
	                                ,[chn_enabled]
                                    ) values (
                                    @1
                                    ,@2
                                    ,@3
                                    ,@4
                                    ,@5
                                    ,@6
                                    )";
                }
                else
                {
                    sql = @"update [ChineseChar] 
                                set [chn_next] = @5
                                where _auto_id = @0";
                }

                // Passing through SkipNumber means the stored next number never contains the
                // digits 4 or 7.
                int newno = Common.SkipNumber(nextno + 1);

                char chineseChar = pName.Trim().First();
                int strokeCount = CharExtension.TraditionalChineseStroke(chineseChar);

                CommandInfo oCommandInfo = new CommandInfo(sql, IxraFen.Database.CommandType.PrepareText, autoid == -1);
                oCommandInfo.AddParameter("@0", DbType.Int64, autoid);
                oCommandInfo.AddParameter("@1", DbType.String, pName.Trim());
                oCommandInfo.AddParameter("@2", DbType.Int32, strokeCount);
                oCommandInfo.AddParameter("@3", DbType.Int32, 1);
                oCommandInfo.AddParameter("@4", DbType.Int32, 0);
                oCommandInfo.AddParameter("@5", DbType.Int32, newno);
                oCommandInfo.AddParameter("@6", DbType.Int32, 1);

                bool done = DBController.Execute(oCommandInfo);
            }
            return pName + nextno.ToString(pFormat);
        }

        /// <summary>
        /// Drops the cached list so the next GetChineseNameSelection call reloads it, e.g. after
        /// the ChineseChar table changes.
        /// </summary>
        public static void ClearChineseNameSelection()
        {
            ChineseNameSelection = null;
        }

        /// <summary>
        /// Built once and then reused until ClearChineseNameSelection. Only enabled rows with a
        /// stroke count above zero are read, ordered by index, stroke and character. Captions
        /// longer than one character are skipped, and a repeated character keeps only its first row
        /// in that order.
        /// </summary>
        public static List<rental.General.ChineseCharSelection.SelectionItem> GetChineseNameSelection()
        {
            if (ChineseNameSelection == null)
            {
                List<string> charlist = new List<string>();

                ChineseNameSelection = new List<General.ChineseCharSelection.SelectionItem>();
                DataTable dt = DBController.Fill("select * from ChineseChar where chn_stroke > 0 and chn_enabled=1 order by chn_index, chn_stroke, chn_char");
                foreach (DataRow dr in dt.Rows)
                {
                    long _auto_id = Convert.ToInt64(dr["_auto_id"]);
                    int stroke = Convert.ToInt32(dr["chn_stroke"]);
                    int isTop = Convert.ToInt32(dr["chn_index"]);
                    string group = dr["chn_key"].ToString();
                    string caption = dr["chn_char"].ToString();
                    if (caption.Length <= 1)
                    {
                        if (!charlist.Contains(caption))
                        {
                            ChineseNameSelection.Add(new rental.General.ChineseCharSelection.SelectionItem()
                            {
                                AutoID = _auto_id,
                                Stroke = stroke,
                                IsTop = isTop,
                                Caption = caption,
                                Group = group
                            });

                            charlist.Add(caption);
                        }
                    }
                }
            }

            return ChineseNameSelection;
        }

        /// <summary>
        /// Scans rows 0 to RowCount minus 1 through GetDataRow, so the view must be bound to
        /// DataRows. Equals needs the same boxed type, so an int value does not match a long
        /// column. With no match the focused row handle is returned.
        /// </summary>
        public static int GetRowHandleByColumnValue(this DevExpress.XtraGrid.Views.Grid.GridView view, string ColumnFieldName, object value)
        {
            int rHandle = view.FocusedRowHandle;
            for (int i = 0; i < view.RowCount; i++)
                if (view.GetDataRow(i)[ColumnFieldName].Equals(value)) return i;
            return rHandle;
        }

        /// <summary>
        /// The minus sign goes before the symbol: -1234 with the defaults gives "-$1,234".
        /// </summary>
        public static string FormatDollar(decimal pAmount, string pFormat = "n0", string pDollarSign = "$")
        {
            string result = pDollarSign + Math.Abs(pAmount).ToString(pFormat);

            if (pAmount < 0)
            {
                result = "-" + result;
            }
            return result;
        }

        /// <summary>
        /// Maps "up", "down", "left" and "right", matched without case, to the arrow resources; any
        /// other key returns pDefault.
        /// </summary>
        public static Image GetPropertyImage(string pKey, Image pDefault = null)
        {
            if (string.Compare(pKey, "up", true) == 0)
            {
                return rental.Properties.Resources.arrow_up;
            }
            else if (string.Compare(pKey, "down", true) == 0)
            {
                return rental.Properties.Resources.arrow_down;
            }
            else if (string.Compare(pKey, "left", true) == 0)
            {
                return rental.Properties.Resources.arrow_left;
            }
            else if (string.Compare(pKey, "right", true) == 0)
            {
                return rental.Properties.Resources.arrow_right;
            }
            else return pDefault;
        }

        /// <summary>
        /// Fits the image inside the box while keeping its shape, upscaling if it is smaller, and
        /// centres it on a new canvas of exactly maxWidth by maxHeight. A 200x100 image in a
        /// 100x100 box gives ratio 0.5, so it is drawn 100x50 at left 0, top 25.
        /// </summary>
        public static Image ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            var ratioX = (double)maxWidth / image.Width;
            var ratioY = (double)maxHeight / image.Height;
            var ratio = Math.Min(ratioX, ratioY);

            var newWidth = (int)(image.Width * ratio);
            var newHeight = (int)(image.Height * ratio);

            var newBitmap = new Bitmap(maxWidth, maxHeight);
            using (var graphics = Graphics.FromImage(newBitmap))
            {
                var top = (maxHeight / 2) - (newHeight / 2);
                var left = (maxWidth / 2) - (newWidth / 2);
                graphics.DrawImage(image, left, top, newWidth, newHeight);
            }

            return newBitmap;
        }

        /// <summary>
        /// Sets high-quality smoothing, interpolation, compositing, pixel offset and anti-aliased
        /// text on the given Graphics.
        /// </summary>
        public static void InitGraphics(Graphics e)
        {
            e.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            e.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            e.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        }

        /// <summary>
        /// Reads "x/y" and returns y / (x + y) rounded to pDecimal places, so "3/1" gives 0.25.
        /// Empty text, no slash, parts that are not integers, or a sum of 0 or less all give 0.
        /// </summary>
        public static decimal GetPercent(string pPercent, int pDecimal = 2)
        {
            decimal result = 0;

            int x = 0; int y = 0;

            if (!string.IsNullOrEmpty(pPercent))
            {
                int i = pPercent.IndexOf("/");
                if (i >= 0)
                {
                    if (int.TryParse(pPercent.Substring(0, i), out x))
                    {
                        if (int.TryParse(pPercent.Substring(i + 1), out y))
                        {
                            int total = x + y;
                            if (total > 0)
                            {
                                result = Math.Round((decimal)y / (decimal)total, pDecimal);
                            }
                        }
                    }
                }
            }
            return result;
        }

        public static Color GetAmountColor(decimal pAmount, Color pDefault)
        {
            return FlatCanvas.GetActualPayColor(pAmount);
        }

        /// <summary>
        /// Runs DataTable.Compute over the rows passing the filter. A DBNull result, such as a sum
        /// over no rows, and any exception both return pDefault.
        /// </summary>
        public static decimal Compute(this DataTable pDataTable, string pExpression, string pFilter, decimal pDefault)
        {
            decimal value = pDefault;

            try
            {
                object sumObject;
                sumObject = pDataTable.Compute(pExpression, pFilter);
                if (sumObject != DBNull.Value) value = Convert.ToDecimal(sumObject);
            }
            catch (Exception)
            {
            }
            return value;
        }

        public static string GetAmountCaption(decimal pAmount)
        {
            return FlatCanvas.GetActualPayText(pAmount);
        }

        /// <summary>
        /// Negative amounts are wrapped in parentheses. Without pAbs the minus stays inside, so -5
        /// with "n0" gives "(-5)"; with pAbs it gives "(5)".
        /// </summary>
        public static string GetAmountFormat(decimal pAmount, string pFormat, bool pAbs = false)
        {
            string result = pAbs ?
                            Math.Abs(pAmount).ToString(pFormat)
                            : pAmount.ToString(pFormat);

            if (pAmount < 0)
            {
                result = "(" + result + ")";
            }
            return result;
        }

        /// <summary>
        /// Rounds the absolute amount to a power of ten with the setting "roundamount" (default 6)
        /// as the round-up threshold, then restores the sign. The threshold's digit count sets the
        /// divider: 6 gives 10, so 1236 has remainder 6 and becomes 1240, while 1235 becomes 1230.
        /// An amount with fewer digits than the threshold gives 0.
        /// </summary>
        public static decimal Rounding(decimal pTotalAmount)
        {
            decimal rounding = 0;

            int sign = pTotalAmount < 0 ? -1 : 1;
            pTotalAmount = Math.Abs(pTotalAmount);

            int maxDigit = 6;
            if (!int.TryParse(Common.GetSetting("roundamount", "6"), out maxDigit))
                maxDigit = 6;

            string s1 = pTotalAmount.ToString("f0");
            string s2 = maxDigit.ToString("f0");

            if (s2.Length > s1.Length)
            {
                rounding = 0;
            }
            else
            {
                decimal divider = Convert.ToDecimal("1" + new String('0', s2.Length));

                decimal newAmt = Math.Floor(pTotalAmount / divider);
                // This is the part below the divider, e.g. 1236 / 10 = 123.6, so the remainder is
                // 0.6 * 10 = 6.
                decimal remainder = (pTotalAmount / divider - newAmt) * divider;

                if (remainder >= maxDigit)
                {
                    newAmt = newAmt + 1;
                }
                rounding = newAmt * divider;
            }

            rounding *= sign;

            return rounding;
        }

        /// <summary>
        /// Shows any DataView in a maximized modal form on a grid with sorting, filtering and an
        /// auto-filter row turned on, unlike NewGridControl's default. Nothing is done with the
        /// dialog result.
        /// </summary>
        public static void ShowGrid(DataView pDataView)
        {
            DevExpress.XtraGrid.GridControl gc = Common.NewGridControl(Common.GetFont(18, FontStyle.Regular));
            DevExpress.XtraGrid.Views.Grid.GridView igv = gc.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            igv.OptionsView.ColumnAutoWidth = false;
            igv.OptionsView.ShowAutoFilterRow = true;
            igv.OptionsCustomization.AllowSort = true;
            igv.OptionsCustomization.AllowFilter = true;
            igv.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;

            gc.DataSource = pDataView;

            using (Form frm = new Form())
            {
                frm.WindowState = FormWindowState.Maximized;
                frm.Controls.Add(gc);
                gc.Dock = DockStyle.Fill;

                // Column setup waits for Shown, when the grid has built its columns from the data
                // view. DateTime columns get a date-time format with seconds, and the widths are
                // fitted last.
                frm.Shown += (object sender, EventArgs e) => {
                    foreach (DevExpress.XtraGrid.Columns.GridColumn column in igv.Columns)
                    {
                        column.OptionsFilter.AllowFilter = true;
                        column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;

                        if (column.ColumnType == typeof(DateTime))
                        {
                            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                            column.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
                        }
                    }
                    igv.BestFitColumns();
                };

                if (frm.ShowDialog() == DialogResult.OK)
                {

                }
            }
        }

        /// <summary>
        /// Returns the fixed key that GetDatabaseInfo passes to StringCipher.Decrypt for the INI
        /// password.
        /// </summary>
        public static string GetPassword()
        {
            return "YOUR_ENCRYPTION_KEY";
        }
    }
}
