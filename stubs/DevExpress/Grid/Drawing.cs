// Stand-in for the footer-cell drawing helpers of DevExpress.XtraGrid (DevExpress WinForms grid,
// not served): what a CustomDrawFooterCell handler reads (e.Info) and draws with (e.Painter).
using System.Drawing;

namespace DevExpress.XtraGrid.Drawing
{
    public class GridFooterCellInfoArgs
    {
        internal GridFooterCellInfoArgs(Graphics pGraphics, string pDisplayText)
        {
            Graphics = pGraphics;
            DisplayText = pDisplayText;
        }
        public Graphics Graphics { get; }
        /// <summary>The footer text the grid would show.</summary>
        public string DisplayText { get; set; }
    }

    public class FooterCellPainter
    {
        /// <summary>Draws a caption in place of the footer text.</summary>
        public void DrawCaption(GridFooterCellInfoArgs pInfo, string pText, Font pFont, Brush pBrush, Rectangle pBounds, StringFormat pFormat)
        {
            pInfo.Graphics.DrawString(pText, pFont, pBrush, pBounds, pFormat);
        }
    }
}
