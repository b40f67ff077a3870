/*
 * Two DrawFilters that leave the bitmap unchanged, since Apply(Bitmap) returns its input, and
 * instead add images to a DrawItem's layer list. Apply(DrawItem) first builds the image from the
 * item (GetShadowImage or GetStrokeImage) and keeps it in a field. The layer step then hands it
 * on: the shadow in ApplyBeforeFilter, the stroke in ApplyAfterFilter. Apply(DrawItem) must run
 * first, or no layer is added. Angle and Distance become Offset whenever the constructor,
 * AddFilterValue or CopyFilter sets them.
 */
using System;
using System.Collections.Generic;

namespace IxraFen.Drawing.Filters
{
    using System.Drawing;
    using System.Xml.Serialization;
    using AForge.Imaging.Filters;
    using IxraFen.Design;
    using System.Drawing.Imaging;
    using System.Drawing.Design;

    public class ShadowFilter : DrawFilter  
    {
        public Color Value = Color.Empty;
        private Color BaseValue = Color.Empty;
        public int Opacity = 50;
        public PointF Offset = new PointF(-20,-20);
        public int Angle = 90;
        public int Distance = 10;
        public int Size = 10;

        private Bitmap _ShadowImage = null;

        public ShadowFilter(Color pValue, int pOpacity, int pAngle, int pDistance)
        {
            Name = "shadow";
            Accumulated = false;

            Value = pValue;
            Opacity = pOpacity;
            Angle = pAngle;
            Distance = pDistance;
            RefreshOffset();
        }

        private void RefreshOffset()
        {
            double _Angle = Angle * Math.PI / 180;
            // Converts Angle and Distance to an x/y offset. Angle 90 with Distance 10 gives cos ≈
            // 0 and sin = 1, so Offset ≈ (0, 10); Angle 0 gives (10, 0). Setting Angle or Distance
            // directly does not update Offset until something calls this method.
            Offset = new PointF(Distance * (float)Math.Cos(_Angle), Distance * (float)Math.Sin(_Angle));
        }

        public override void ChangeValue(params object[] pValues)
        {
            if (pValues == null || pValues.Length < 1) return;
            // Only the color changes; Opacity, Angle and Distance keep their values, and Offset is
            // not recomputed.
            Value = (Color)pValues[0];
        }

        public override void AddFilterValue(DrawFilter pFilter)
        {
            // pFilter must be a ShadowFilter. This method and CopyFilter both replace all four
            // settings.
            Value = (pFilter as ShadowFilter).Value;
            Opacity = (pFilter as ShadowFilter).Opacity;
            Angle = (pFilter as ShadowFilter).Angle;
            Distance = (pFilter as ShadowFilter).Distance;
            RefreshOffset();
        }

        public override void CopyFilter(DrawFilter pFilter)
        {
            Value = (pFilter as ShadowFilter).Value;
            Opacity = (pFilter as ShadowFilter).Opacity;
            Angle = (pFilter as ShadowFilter).Angle;
            Distance = (pFilter as ShadowFilter).Distance;
            RefreshOffset();
        }

        public override void Apply(DrawItem pDrawItem)
        {
            if (Enabled)
            {
                // The shadow image is rebuilt on every call from the item's current state, using
                // the shadow color.
                _ShadowImage = pDrawItem.GetShadowImage(Value, true, 0, 0);

                pDrawItem.Filters.ForEach(_Filter =>
                {
                    if (_Filter is FlipFilter)
                    {
                        (_Filter as FlipFilter).ApplyAfterDrawImage(_ShadowImage, null, RectangleF.Empty, 1, null);
                    }
                });
            }

            base.Apply(pDrawItem);
        }

        public override void ApplyBeforeFilter(Bitmap pImage, Graphics pGraphics, RectangleF pArea, float pScale, List<DrawItem.DrawImageLayer> pLayerList)
        {
            if (Enabled)
            {
                // Nothing is added until Apply(DrawItem) has produced a shadow image.
                if (_ShadowImage == null) return;

                var _Layer = new DrawItem.DrawImageLayer();
                _Layer.Type = DrawItem.ImageLayerType.Lower;
                _Layer.Index = 900;
                pLayerList.Add(_Layer);

                RectangleF _SubjectRect = new RectangleF(0, 0, pImage.Width, pImage.Height);

                // The layer grows by the scaled offset in each direction, and Math.Abs keeps it
                // growing for negative offsets too. A 200×100 image with Offset (0, 10) at scale 2
                // gives a 200×120 layer placed at (0, 20).
                _Layer.Image = new Bitmap(pImage.Width + Convert.ToInt32(Math.Abs(Offset.X * pScale)), pImage.Height + Convert.ToInt32(Math.Abs(Offset.Y * pScale)), PixelFormat.Format32bppArgb);

                _Layer.Location = new PointF(Offset.X * pScale, Offset.Y * pScale);

                using (Graphics _LayerGraphics = Graphics.FromImage(_Layer.Image))
                {
                    Bitmap _Image = _ShadowImage;
                    Blur _BlurFilter = new Blur();
                    // Blur modifies the cached shadow bitmap itself rather than a copy.
                    _BlurFilter.ApplyInPlace(_Image);

                    // The shadow is stretched into the subject-sized rectangle at the layer's
                    // top-left corner, with Opacity applied through DrawItem.GetImageAttribute.
                    _LayerGraphics.DrawImage(_Image, Rectangle.Round(_SubjectRect), 0f, 0f, _Image.Width, _Image.Height, GraphicsUnit.Pixel, DrawItem.GetImageAttribute(Opacity));
                }
            }
        }

        public override Bitmap Apply(Bitmap pImage)
        {
            return pImage;
        }

        public override DrawFilter Clone()
        {
            // The clone recomputes its own Offset from the copied Angle and Distance and starts
            // with no shadow image.
            var _NewFilter = new ShadowFilter(Value, Opacity, Angle, Distance);
            return _NewFilter;
        }

        public override void KeepTempValue()
        {
            // KeepTempValue and CleanTempValue only save and reset BaseValue; Value is left as it
            // is.
            BaseValue = Value;
        }

        public override void CleanTempValue()
        {
            BaseValue = Color.Empty;
        }
    }

    /// <summary>
    /// Uses the same settings and offset math as ShadowFilter, but its image comes from the item's
    /// stroke and joins the layers after filtering.
    /// </summary>
    public class StrokeFilter : DrawFilter
    {
        public Color Value = Color.Black;
        private Color BaseValue = Color.Black;

        public int Opacity = 100;
        public PointF Offset = new PointF(-20, -20);

        public int Angle = 90;
        public int Distance = 10;

        public int Size = 10;

        private Bitmap _ShadowImage = null;

        /// <summary>
        /// This constructor does not call RefreshOffset, so Offset stays (-20, -20) until
        /// AddFilterValue or CopyFilter runs.
        /// </summary>
        public StrokeFilter()
        {
            Name = "stroke";
            Accumulated = false;
        }

        public StrokeFilter(Color pValue, int pOpacity, int pAngle, int pDistance)
        {
            Name = "stroke";
            Accumulated = false;

            Value = pValue;
            Opacity = pOpacity;
            Angle = pAngle;
            Distance = pDistance;
            RefreshOffset();
        }

        private void RefreshOffset()
        {
            double _Angle = Angle * Math.PI / 180;
            Offset = new PointF(Distance * (float)Math.Cos(_Angle), Distance * (float)Math.Sin(_Angle));
        }

        public override void ChangeValue(params object[] pValues)
        {
            if (pValues == null || pValues.Length < 1) return;
            Value = (Color)pValues[0];
        }

        public override void AddFilterValue(DrawFilter pFilter)
        {
            // The source must be a StrokeFilter. Any other type makes the cast null and
            // throws.
            Value = (pFilter as StrokeFilter).Value;
            Opacity = (pFilter as StrokeFilter).Opacity;
            Angle = (pFilter as StrokeFilter).Angle;
            Distance = (pFilter as StrokeFilter).Distance;
            RefreshOffset();
        }

        public override void CopyFilter(DrawFilter pFilter)
        {
            Value = (pFilter as StrokeFilter).Value;
            Opacity = (pFilter as StrokeFilter).Opacity;
            Angle = (pFilter as StrokeFilter).Angle;
            Distance = (pFilter as StrokeFilter).Distance;
            RefreshOffset();
        }

        public override void Apply(DrawItem pDrawItem)
        {
            if (Enabled == true)
            {
                float Width = pDrawItem.Area.Width;
                float Height = pDrawItem.Area.Height;

                // The stroke image is built at the size of the item's Area, with 5 as the last
                // argument, and kept for ApplyAfterFilter.
                _ShadowImage = pDrawItem.GetStrokeImage(Value, false, Width, Height, 5);
            }

            base.Apply(pDrawItem);
        }

        public override void ApplyAfterFilter(Bitmap pImage, Graphics pGraphics, RectangleF pArea, float pScale, List<DrawItem.DrawImageLayer> pLayerList)
        {
            if (Enabled)
            {
                if (_ShadowImage == null) return;

                var _Layer = new DrawItem.DrawImageLayer();
                _Layer.Type = DrawItem.ImageLayerType.Lower;
                // Both filters add Lower layers: the stroke with Index 800 and the shadow with
                // 900.
                _Layer.Index = 800;
                pLayerList.Add(_Layer);

                RectangleF _SubjectRect = new RectangleF(0, 0, _ShadowImage.Width, _ShadowImage.Height);

                // The stroke image itself becomes the layer image. Unlike the shadow layer, it is
                // not scaled and gets no Location from Offset.
                _Layer.Image = _ShadowImage;
            }
        }



        public override Bitmap Apply(Bitmap pImage)
        {
            return pImage;
        }

        public override DrawFilter Clone()
        {
            var _NewFilter = new StrokeFilter(Value, Opacity, Angle, Distance);
            return _NewFilter;
        }

        public override void KeepTempValue()
        {
            BaseValue = Value;
        }

        public override void CleanTempValue()
        {
            // Resets BaseValue to Color.Empty, not to the Black it starts with.
            BaseValue = Color.Empty;
        }
    }
}
