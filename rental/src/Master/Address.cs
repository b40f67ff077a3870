/*
 * Splits a stored address into lines across a set of controls and joins lines back into one
 * address string, always using CRLF as the line separator. LoadToAddress and the Control overload
 * of GetAddress are meant as a pair, so an address saved from the controls reloads into the same
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace rental.Master
{
    public static class Address
    {
        public static void LoadToAddress(string pAddress, params Control[] pAddressControl)
        {
            // Every control is cleared first, so controls that get no line, or all of them when
            // the address is null or empty, end up blank instead of keeping old text.
            pAddressControl.ToList().ForEach(_Address => { _Address.Text = ""; });

            if (!string.IsNullOrEmpty(pAddress))
            {
                // Only the first three lines are ever placed and extra lines are dropped; for
                // example "A\r\nB" into three controls gives "A", "B" and "".
                string[] _AddressArray = pAddress.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                if (pAddressControl.Count() >= 1 && _AddressArray.Length >= 1) pAddressControl[0].Text = _AddressArray[0];
                if (pAddressControl.Count() >= 2 && _AddressArray.Length >= 2) pAddressControl[1].Text = _AddressArray[1];
                if (pAddressControl.Count() >= 3 && _AddressArray.Length >= 3) pAddressControl[2].Text = _AddressArray[2];
            }
        }

        /// <summary>
        /// Empty strings are kept, so ("A", "", "") gives "A\r\n\r\n" and a later split yields
        /// three lines again.
        /// </summary>
        public static string GetAddress(params string[] pAddress)
        {
            List<string> _List = new List<string>(pAddress);

            if (_List.Count > 0)
            {
                return string.Join("\r\n", _List.ToArray());
            }
            else
            {
                return "";
            }
        }

        public static string GetAddress(params Control[] pAddressControl)
        {
            List<string> _List = new List<string>();
            pAddressControl.ToList().ForEach(_Address =>
            {
                _List.Add(_Address.Text);
            });

            if (_List.Count > 0)
            {
                return string.Join("\r\n", _List.ToArray());
            }
            else
            {
                return "";
            }
        }
    }
}
