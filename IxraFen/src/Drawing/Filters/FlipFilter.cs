using System;
using System.Collections.Generic;
using System.Drawing;

namespace IxraFen.Drawing.Filters
{
    /// <summary>
    /// 翻轉: mirrors the item's image (and, through ShadowFilter, its shadow).
    /// </summary>
    public class FlipFilter : DrawFilter
    {
        public RotateFlipType Value = RotateFlipType.RotateNoneFlipX;

        public FlipFilter()
        {
            Name = "flip";
            Accumulated = false;
        }

        public override void CopyFilter(DrawFilter pFilter)
        {
            Value = (pFilter as FlipFilter).Value;
        }

        public override Bitmap Apply(Bitmap pImage)
        {
            ApplyAfterDrawImage(pImage, null, RectangleF.Empty, 1, null);
            return pImage;
        }

        /// <summary>
        /// Flips pImage in place; the other arguments are not used.
        /// </summary>
        public void ApplyAfterDrawImage(Bitmap pImage, Graphics pGraphics, RectangleF pArea, float pScale, List<DrawItem.DrawImageLayer> pLayerList)
        {
            if (Enabled)
                pImage.RotateFlip(Value);
        }
    }
}
