using System;
using System.Collections.Generic;
using System.Drawing;

namespace IxraFen.Drawing
{
    /// <summary>
    /// 圖像濾鏡的基底. DrawItem runs each of its filters when it builds its image:
    /// ApplyBeforeFilter, then Apply(Bitmap), then ApplyAfterFilter. The layers a filter adds
    /// to pLayerList are drawn with the item.
    /// </summary>
    public abstract class DrawFilter
    {
        public string Name = "";

        /// <summary>
        /// An accumulated filter is added again on every AddFilter; any other replaces the values
        /// of the item's filter of the same Name.
        /// </summary>
        public bool Accumulated = false;

        public bool Enabled = true;

        public virtual void ChangeValue(params object[] pValues)
        {
        }

        public virtual void AddFilterValue(DrawFilter pFilter)
        {
        }

        public virtual void CopyFilter(DrawFilter pFilter)
        {
        }

        /// <summary>
        /// Called when the filter is put on pDrawItem. The item's image is built again on its next
        /// draw.
        /// </summary>
        public virtual void Apply(DrawItem pDrawItem)
        {
            pDrawItem.RefreshStaticImage();
        }

        public virtual Bitmap Apply(Bitmap pImage)
        {
            return pImage;
        }

        public virtual DrawFilter Clone()
        {
            return (DrawFilter)MemberwiseClone();
        }

        public virtual void KeepTempValue()
        {
        }

        public virtual void CleanTempValue()
        {
        }

        public virtual void ApplyBeforeFilter(Bitmap pImage, Graphics pGraphics, RectangleF pArea, float pScale, List<DrawItem.DrawImageLayer> pLayerList)
        {
        }

        public virtual void ApplyAfterFilter(Bitmap pImage, Graphics pGraphics, RectangleF pArea, float pScale, List<DrawItem.DrawImageLayer> pLayerList)
        {
        }
    }
}
