using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;

namespace IxraFen.Drawing
{
    /// <summary>
    /// 畫布上的一個圖像. Area is kept unscaled; inside a Scale(...) block Area, GetArea, AreaX and
    /// AreaY read and write it at that scale. The item draws Image stretched to its area, run
    /// through its filters, with the filters' lower layers beneath it.
    /// </summary>
    public class DrawItem
    {
        public enum ImageLayerType
        {
            Lower
        }

        public class DrawImageLayer
        {
            public ImageLayerType Type = ImageLayerType.Lower;
            /// <summary>
            /// Lower layers are drawn from the highest Index up, so a higher Index lies further
            /// below.
            /// </summary>
            public int Index = 0;
            public Bitmap Image = null;
            /// <summary>
            /// Offset of the layer image from the item's top-left corner, in image pixels.
            /// </summary>
            public PointF Location = PointF.Empty;
        }

        private class ScaleScope : IDisposable
        {
            private DrawItem _Item;
            private float _OldScale;

            public ScaleScope(DrawItem pItem, float pScale)
            {
                _Item = pItem;
                _OldScale = pItem._Scale;
                pItem._Scale = pScale;
            }

            public void Dispose()
            {
                _Item._Scale = _OldScale;
            }
        }

        public Image Image = null;
        public string Group = "";
        public int GroupIndex = 0;
        public bool Visible = true;
        public bool Selected = false;
        public bool Sizing = false;
        public bool AllowClick = true;

        private RectangleF _Area = RectangleF.Empty;
        private float _Scale = 1.0f;
        private Bitmap _StaticImage = null;
        private List<DrawImageLayer> _LayerList = new List<DrawImageLayer>();
        private List<DrawFilter> _Filters = new List<DrawFilter>();

        public DrawItem(Image pImage, RectangleF pArea)
        {
            Image = pImage;
            _Area = pArea;
        }

        public List<DrawFilter> Filters
        {
            get { return _Filters; }
        }

        public RectangleF Area
        {
            get { return new RectangleF(_Area.X * _Scale, _Area.Y * _Scale, _Area.Width * _Scale, _Area.Height * _Scale); }
            set { _Area = new RectangleF(value.X / _Scale, value.Y / _Scale, value.Width / _Scale, value.Height / _Scale); }
        }

        public float AreaX
        {
            get { return _Area.X * _Scale; }
            set { _Area.X = value / _Scale; }
        }

        public float AreaY
        {
            get { return _Area.Y * _Scale; }
            set { _Area.Y = value / _Scale; }
        }

        public RectangleF GetArea()
        {
            return Area;
        }

        /// <summary>
        /// Sets the scale until the returned object is disposed; the previous scale then returns.
        /// </summary>
        public IDisposable Scale(float pScale)
        {
            return new ScaleScope(this, pScale);
        }

        /// <summary>
        /// True when there is nothing to draw: no image, or an area under one pixel at this scale.
        /// </summary>
        public bool IsNoDraw()
        {
            Size _Size = Size.Round(GetArea().Size);
            return Image == null || _Size.Width <= 0 || _Size.Height <= 0;
        }

        /// <summary>
        /// Drops the built image, so the next draw builds it again through the filters.
        /// </summary>
        public void RefreshStaticImage()
        {
            if (_StaticImage != null) _StaticImage.Dispose();
            _StaticImage = null;
            _LayerList = new List<DrawImageLayer>();
        }

        /// <summary>
        /// Builds the image at the area's size at this scale, unless one of that size is already
        /// built.
        /// </summary>
        public void InitDraw()
        {
            Size _Size = Size.Round(GetArea().Size);
            if (_StaticImage != null && _StaticImage.Size == _Size)
                return;

            RefreshStaticImage();
            if (IsNoDraw())
                return;

            Bitmap _Image = new Bitmap(_Size.Width, _Size.Height, PixelFormat.Format32bppArgb);
            using (Graphics _Graphics = Graphics.FromImage(_Image))
            {
                _Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                _Graphics.DrawImage(Image, 0, 0, _Size.Width, _Size.Height);
            }

            List<DrawImageLayer> _Layers = new List<DrawImageLayer>();
            _Filters.ForEach(_Filter =>
            {
                using (Graphics _Graphics = Graphics.FromImage(_Image))
                    _Filter.ApplyBeforeFilter(_Image, _Graphics, GetArea(), _Scale, _Layers);
                _Image = _Filter.Apply(_Image);
                using (Graphics _Graphics = Graphics.FromImage(_Image))
                    _Filter.ApplyAfterFilter(_Image, _Graphics, GetArea(), _Scale, _Layers);
            });

            _StaticImage = _Image;
            _LayerList = _Layers;
        }

        public void DrawImage(Graphics pGraphics)
        {
            DrawImage(pGraphics, GetArea());
        }

        /// <summary>
        /// Draws the built image stretched to pArea, its lower layers first, stretched alike.
        /// </summary>
        public void DrawImage(Graphics pGraphics, RectangleF pArea)
        {
            if (_StaticImage == null) InitDraw();
            if (_StaticImage == null) return;

            float _RatioX = pArea.Width / _StaticImage.Width;
            float _RatioY = pArea.Height / _StaticImage.Height;

            _LayerList.Where(_Layer => _Layer.Type == ImageLayerType.Lower && _Layer.Image != null)
                .OrderByDescending(_Layer => _Layer.Index).ToList().ForEach(_Layer =>
            {
                pGraphics.DrawImage(_Layer.Image, new RectangleF(pArea.X + _Layer.Location.X * _RatioX, pArea.Y + _Layer.Location.Y * _RatioY,
                    _Layer.Image.Width * _RatioX, _Layer.Image.Height * _RatioY));
            });

            pGraphics.DrawImage(_StaticImage, pArea);
        }

        /// <summary>
        /// Gives pRect this item's width to height ratio. Left/Right keep the width, Top/Bottom the
        /// height; a corner keeps whichever side grew more and holds the opposite corner still.
        /// </summary>
        public RectangleF KeepRatio(RectangleF pRect, DrawCanvas.Direction pDirection)
        {
            RectangleF _Area = GetArea();
            if (_Area.Width <= 0 || _Area.Height <= 0)
                return pRect;

            float _Ratio = _Area.Width / _Area.Height;
            RectangleF _Result = pRect;
            switch (pDirection)
            {
                case DrawCanvas.Direction.Left:
                case DrawCanvas.Direction.Right:
                    _Result.Height = pRect.Width / _Ratio;
                    break;
                case DrawCanvas.Direction.Top:
                case DrawCanvas.Direction.Bottom:
                    _Result.Width = pRect.Height * _Ratio;
                    break;
                case DrawCanvas.Direction.TopLeft:
                case DrawCanvas.Direction.TopRight:
                case DrawCanvas.Direction.BottomLeft:
                case DrawCanvas.Direction.BottomRight:
                    if (pRect.Width / _Ratio >= pRect.Height)
                        _Result.Height = pRect.Width / _Ratio;
                    else
                        _Result.Width = pRect.Height * _Ratio;

                    if (pDirection == DrawCanvas.Direction.TopLeft || pDirection == DrawCanvas.Direction.BottomLeft)
                        _Result.X = pRect.Right - _Result.Width;
                    if (pDirection == DrawCanvas.Direction.TopLeft || pDirection == DrawCanvas.Direction.TopRight)
                        _Result.Y = pRect.Bottom - _Result.Height;
                    break;
            }
            return _Result;
        }

        /// <summary>
        /// Puts a copy of pFilter on the item, or, when the item already has a non-accumulated
        /// filter of that Name, gives that one pFilter's values (added to it when pAddValue).
        /// </summary>
        public void AddFilter(DrawFilter pFilter, bool pAddValue)
        {
            DrawFilter _Filter = pFilter.Accumulated ? null : _Filters.Find(_Item => _Item.Name == pFilter.Name);
            if (_Filter == null)
            {
                _Filter = pFilter.Clone();
                _Filters.Add(_Filter);
            }
            else if (pAddValue)
            {
                _Filter.AddFilterValue(pFilter);
            }
            else
            {
                _Filter.CopyFilter(pFilter);
            }
            _Filter.Apply(this);
        }

        /// <summary>
        /// Opacity in percent: 50 draws at half alpha.
        /// </summary>
        public static ImageAttributes GetImageAttribute(int pOpacity)
        {
            ColorMatrix _Matrix = new ColorMatrix();
            _Matrix.Matrix33 = pOpacity / 100f;
            ImageAttributes _Attributes = new ImageAttributes();
            _Attributes.SetColorMatrix(_Matrix);
            return _Attributes;
        }

        /// <summary>
        /// The item's silhouette in pColor, pWidth x pHeight (0 takes the area's size at this
        /// scale). pKeepAlpha keeps the image's own transparency; otherwise every visible pixel
        /// gets pColor's alpha.
        /// </summary>
        public Bitmap GetShadowImage(Color pColor, bool pKeepAlpha, int pWidth, int pHeight)
        {
            Size _Size = Size.Round(GetArea().Size);
            return GetSilhouette(pColor, pKeepAlpha, pWidth > 0 ? pWidth : _Size.Width, pHeight > 0 ? pHeight : _Size.Height, 0);
        }

        /// <summary>
        /// The silhouette as GetShadowImage makes it, widened by pSize pixels on every side within
        /// the pWidth x pHeight image.
        /// </summary>
        public Bitmap GetStrokeImage(Color pColor, bool pKeepAlpha, float pWidth, float pHeight, int pSize)
        {
            return GetSilhouette(pColor, pKeepAlpha, (int)Math.Round(pWidth), (int)Math.Round(pHeight), pSize);
        }

        private Bitmap GetSilhouette(Color pColor, bool pKeepAlpha, int pWidth, int pHeight, int pGrow)
        {
            Bitmap _Result = new Bitmap(Math.Max(pWidth, 1), Math.Max(pHeight, 1), PixelFormat.Format32bppArgb);
            if (Image == null)
                return _Result;

            using (Graphics _Graphics = Graphics.FromImage(_Result))
            {
                _Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                _Graphics.DrawImage(Image, 0, 0, _Result.Width, _Result.Height);
            }

            Rectangle _Rect = new Rectangle(0, 0, _Result.Width, _Result.Height);
            BitmapData _Data = _Result.LockBits(_Rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            int[] _Pixels = new int[_Rect.Width * _Rect.Height];
            // Rows are copied one by one because Stride may be wider than Width * 4.
            for (int y = 0; y < _Rect.Height; y++)
                Marshal.Copy(_Data.Scan0 + y * _Data.Stride, _Pixels, y * _Rect.Width, _Rect.Width);

            byte[] _Alpha = new byte[_Pixels.Length];
            for (int i = 0; i < _Pixels.Length; i++)
            {
                int _A = (_Pixels[i] >> 24) & 0xFF;
                _Alpha[i] = (byte)(pKeepAlpha ? _A * pColor.A / 255 : (_A > 0 ? pColor.A : 0));
            }

            if (pGrow > 0)
            {
                byte[] _Grown = new byte[_Alpha.Length];
                for (int y = 0; y < _Rect.Height; y++)
                    for (int x = 0; x < _Rect.Width; x++)
                    {
                        byte _Max = 0;
                        for (int dy = Math.Max(0, y - pGrow); dy <= Math.Min(_Rect.Height - 1, y + pGrow); dy++)
                            for (int dx = Math.Max(0, x - pGrow); dx <= Math.Min(_Rect.Width - 1, x + pGrow); dx++)
                                _Max = Math.Max(_Max, _Alpha[dy * _Rect.Width + dx]);
                        _Grown[y * _Rect.Width + x] = _Max;
                    }
                _Alpha = _Grown;
            }

            int _Rgb = pColor.ToArgb() & 0xFFFFFF;
            for (int i = 0; i < _Pixels.Length; i++)
                _Pixels[i] = (_Alpha[i] << 24) | _Rgb;

            for (int y = 0; y < _Rect.Height; y++)
                Marshal.Copy(_Pixels, y * _Rect.Width, _Data.Scan0 + y * _Data.Stride, _Rect.Width);
            _Result.UnlockBits(_Data);
            return _Result;
        }
    }
}
