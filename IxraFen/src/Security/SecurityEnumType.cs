/*
 * Flag enums for edit rights and control security states; in both, None is bit 1 rather than zero.
 */
using System;

namespace IxraFen.Security
{
    [Flags]
    public enum EditType
    {
        None = 1,

        Browse = 2,
        Add = 4,
        Edit = 8,
        Delete = 16,
        Print = 32,
        Others = 64,

        /// <summary>
        /// 126 is the sum of Browse through Others (2+4+8+16+32+64), so None is not included.
        /// </summary>
        All = 126,
    }


    [Flags]
    public enum SecurityType
    {
        /// <summary>
        /// 不動作
        /// </summary>
        None = 1,

        /// <summary>
        /// 可啟用
        /// </summary>
        Enabled = 2,

        /// <summary>
        /// 可見
        /// </summary>
        Visible = 4
    }
}
