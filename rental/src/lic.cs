using System;
using rental;

namespace SeasonWorkshop
{
    /// <summary>
    /// The program's licence. A registered copy holds a serial that matches its company and user
    /// count (Program.IsPasswordOk); an unregistered one runs as a 30-day trial from the start date
    /// (Program.IsDateExpired). Past the trial, or over the user limit (Program.IsExceedMaxUser),
    /// CheckShowForm is false and the register dialog is shown instead of the main menu.
    /// </summary>
    public class lic : IDisposable
    {
        public static lic Licence;

        private bool _Registered = false;

        /// <summary>
        /// The company the serial is registered to; empty for an unregistered copy.
        /// </summary>
        public string Company
        {
            get { return _Registered ? Common.GetSetting("company", "") : ""; }
        }

        public lic(bool pCheck)
        {
            if (pCheck) _Registered = Program.IsPasswordOk();
        }

        public bool CheckShowForm()
        {
            if (Program.IsExceedMaxUser()) return false;
            if (_Registered) return true;

            return !Program.IsDateExpired();
        }

        /// <summary>
        /// Only a registered copy may copy its database to MS SQL.
        /// </summary>
        public static bool CheckGUID()
        {
            return Program.IsPasswordOk();
        }

        public void Dispose()
        {
            if (Licence == this) Licence = null;
        }
    }
}
