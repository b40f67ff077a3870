// Stands in for the update-IP server that memdb.updateip calls (saveip.php, getinfo.php under setting.ini's
// requesturl): a machine reports its address under a name and type, and others ask for it when their
// configured database server can't be reached.
using System;
using System.Collections.Generic;

namespace WebServices
{
    public class UpdateIp
    {
        private readonly Dictionary<string, string> _Addresses = new Dictionary<string, string>();

        /// <summary>
        /// saveip.php?n=name&t=type&p=port: keeps the caller's address for name/type, with ",port" when a
        /// port is given (the form SQL Server's Data Source takes), and answers "ok".
        /// </summary>
        public string SaveIp(Dictionary<string, string> pParameters, string pCallerAddress)
        {
            string lName, lType, lPort;
            pParameters.TryGetValue("n", out lName);
            pParameters.TryGetValue("t", out lType);
            pParameters.TryGetValue("p", out lPort);
            if (string.IsNullOrEmpty(lName) || string.IsNullOrEmpty(lType)) return "errName and type are required";

            _Addresses[GetKey(lName, lType)] = string.IsNullOrEmpty(lPort) ? pCallerAddress : pCallerAddress + "," + lPort;
            return "ok";
        }

        /// <summary>
        /// getinfo.php?n=name&t=type&hd=disk: the address kept for name/type, or "err" and the reason.
        /// </summary>
        public string GetInfo(Dictionary<string, string> pParameters)
        {
            string lName, lType, lAddress;
            pParameters.TryGetValue("n", out lName);
            pParameters.TryGetValue("t", out lType);
            if (string.IsNullOrEmpty(lName) || string.IsNullOrEmpty(lType)) return "errName and type are required";

            if (_Addresses.TryGetValue(GetKey(lName, lType), out lAddress)) return lAddress;
            return string.Format("errNo server saved for {0}/{1}", lName, lType);
        }

        private static string GetKey(string pName, string pType)
        {
            return pName + "\n" + pType;
        }
    }
}
