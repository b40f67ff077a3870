using System;

namespace DraviNia.Unit
{
    /// <summary>
    /// Detail marks grid cells, Row and Column mark headers, and Corner marks the top-left box.
    /// </summary>
    public enum CellType
    {
        Detail
        , Row
        , Column
        , Corner
    }
}
