/*
 * Gives each command the parlour screen can run a fixed integer code. The codes run from 0 to 24
 * with no two alike, and None is 0, so an unset CommandType reads as no command.
 */
using System.Collections.Generic;

namespace rental
{
    /// <summary>
    /// Commands the parlour screen can run; None marks no command chosen.
    /// </summary>
    public enum CommandType
    {
        None = 0,
        Exit = 1,
        Open = 2,
        Close = 3,
        CloseAll = 4,
        List = 5,
        Total = 6,
        Search = 7,
        ViewLog = 8,
        ViewTran = 9,
        ViewCustomer = 10,
        Customer = 11,
        AddItem = 12,
        AddCarFee = 13,
        ViewPrice = 14,
        ViewLogTran = 15,
        ViewPlaying = 16,
        ViewPaid = 17,
        ReportDaily = 18,
        EditCustomer = 19,
        PrintNewCustomerQRCode = 20,
        PrintCustomerQRCode = 21,
        PrintTableQRCode = 22,
        PrintInvoice = 23,
        /// <summary>
        /// Common holds the highest code, 24, so a new command needs a higher value to stay
        /// distinct.
        /// </summary>
        Common = 24
    }
}
