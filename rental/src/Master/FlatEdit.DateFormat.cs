using System.Windows.Forms;

namespace rental.Master
{
    public partial class FlatEdit : UserControl
    {
        /// <summary>
        /// 未勾選的登記 / 審計日期顯示為空白，勾選後以「日/月」顯示。
        /// </summary>
        private void RefreshDateFormat()
        {
            // A single space shows a blank field; needs Format set to Custom.
            aDateRegister.CustomFormat = aDateRegister.Checked ? "dd/MM" : " ";
            aDateAudit.CustomFormat = aDateAudit.Checked ? "dd/MM" : " ";
        }
    }
}
