// Part of the DevExpress.Spreadsheet stand-in: turns a cell value into the text its number format
// shows. Formats are Excel patterns ("#,##0.00", "yyyy/MM/dd") or the .NET format strings that
// GridReport copies from grid columns ("n2", "dd/MM"); both are applied through .NET formatting.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.Spreadsheet
{
    internal static class CellFormat
    {
        static readonly Regex _Standard = new Regex(@"^[A-Za-z]\d{0,2}$");
        static readonly Regex _Quoted = new Regex("\"[^\"]*\"|\\\\.");

        internal static string Format(object pValue, string pFormat)
        {
            if (pValue == null) return "";
            if (pValue is string) return (string)pValue;
            if (pValue is bool) return (bool)pValue ? "TRUE" : "FALSE";

            string _Format = pFormat ?? "";
            bool _General = _Format.Length == 0 || _Format.Equals("General", StringComparison.OrdinalIgnoreCase) || _Format == "@";
            try
            {
                if (pValue is DateTime)
                {
                    DateTime _Date = (DateTime)pValue;
                    if (_General) return _Date.ToString(_Date.TimeOfDay.Ticks == 0 ? "d" : "g");
                    if (_Standard.IsMatch(_Format) || IsDateFormat(_Format)) return _Date.ToString(_Format);
                    return _Date.ToOADate().ToString(_Format);
                }
                double _Number = Convert.ToDouble(pValue);
                if (_General) return General(_Number);
                if (IsDateFormat(_Format)) return DateTime.FromOADate(_Number).ToString(_Format);
                return _Number.ToString(_Format);
            }
            catch (FormatException)
            {
                return pValue is DateTime ? ((DateTime)pValue).ToString("d") : General(Convert.ToDouble(pValue));
            }
        }

        static string General(double pNumber)
        {
            return pNumber.ToString("0.##########");
        }

        /// <summary>A pattern with day, month, year, hour or second codes and no digit placeholders.</summary>
        static bool IsDateFormat(string pFormat)
        {
            string _Plain = _Quoted.Replace(pFormat, "");
            if (_Standard.IsMatch(_Plain)) return false;
            return _Plain.IndexOfAny("yMdHhms".ToCharArray()) >= 0 && _Plain.IndexOfAny("0#".ToCharArray()) < 0;
        }
    }
}
