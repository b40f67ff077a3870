/*
 * Renders text as a QR code image of the requested size through a QrCodeImgControl and returns
 * that image.
 */
using Gma.QrCodeNet.Encoding.Windows.Forms;

namespace rental.QRCode
{
    public static class QRCode
    {
        public static System.Drawing.Image GetImage(string pText, System.Drawing.Size pSize)
        {
            var objQrCode = new QrCodeImgControl();
            objQrCode.Size = pSize;
            objQrCode.Text = pText;

            return objQrCode.Image;
        }
    }
}
