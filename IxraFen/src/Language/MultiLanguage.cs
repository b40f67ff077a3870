using System;
using System.Collections.Generic;
using System.Data;
using IxraFen.Database;
using CommandType = IxraFen.Database.CommandType;

namespace IxraFen.Language
{
    /// <summary>
    /// 多語言字串: the captions of the current language code, read from the Language table
    /// (LNG_Key, LNG_Code, LNG_String1).
    /// </summary>
    public static class MultiLanguage
    {
        private static string _CurrentCode = "en";
        private static Dictionary<string, string> _LanguageCollection = new Dictionary<string, string>();

        /// <summary>
        /// Raised by GetString for a key the collection lacks, with the key and the built-in text.
        /// </summary>
        public static event Action<KeyValuePair<string, string>> OnMissingLanguage = delegate { };

        /// <summary>
        /// LNG_Key to LNG_String1 for the current code. This is the live dictionary.
        /// </summary>
        public static Dictionary<string, string> LanguageCollection
        {
            get { return _LanguageCollection; }
        }

        public static string GetCurrentCode()
        {
            return _CurrentCode;
        }

        /// <summary>
        /// Replaces the collection with the current code's rows. When the query fails the
        /// collection stays empty, so every caption falls back to its built-in text.
        /// </summary>
        public static void LoadLanguage(DBController pController)
        {
            _LanguageCollection.Clear();

            CommandInfo _Command = new CommandInfo("select LNG_Key, LNG_String1 from Language where LNG_Code = @0", CommandType.DataTable);
            _Command.ParameterList.Add(pController.GetParameter("@0", DbType.String, _CurrentCode));

            if (!pController.Execute(_Command) || _Command.ResultDataTable == null)
                return;

            foreach (DataRow _Row in _Command.ResultDataTable.Rows)
            {
                _LanguageCollection[_Row["LNG_Key"].ToString()] = _Row["LNG_String1"].ToString();
            }
        }

        /// <summary>
        /// The caption stored for pKey, or pDefault after OnMissingLanguage has been raised for it.
        /// </summary>
        public static string GetString(string pKey, string pDefault)
        {
            string _Text;
            if (_LanguageCollection.TryGetValue(pKey, out _Text))
                return _Text;

            OnMissingLanguage(new KeyValuePair<string, string>(pKey, pDefault));
            return pDefault;
        }
    }
}
