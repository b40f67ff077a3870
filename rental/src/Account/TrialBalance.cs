/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using System.Windows.Forms;

namespace rental.Account
{
    public class TrialBalance
    {
        public TrialBalance()
        {
        }
    }
}
