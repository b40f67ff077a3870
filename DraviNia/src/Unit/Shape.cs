using System;

namespace DraviNia.Unit
{
    public enum Shape
    {
        /// <summary>
        /// Rectangle comes first, so it equals 0 and is the default.
        /// </summary>
        Rectangle
        , Triangle
    }
}
