using System.Runtime.InteropServices;

namespace IxmeLia
{
    /* GDI functions required to get a Bitmap from the screen */
    public class GDI32
    {
        public const int HORZRES = 8;              // GetDeviceCaps: screen width in pixels
        public const int VERTRES = 10;             // GetDeviceCaps: screen height in pixels
        public const int SRCCOPY = 0x00CC0020;     // BitBlt: copy the source as it is
        /// <summary>
        /// Handles are passed as 32-bit ints, so these declarations only hold where handles fit in
        /// 32 bits.
        /// </summary>
        [DllImport("GDI32.dll")]
        public static extern bool BitBlt(int hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, int hdcSrc, int nXSrc,int nYSrc, int dwRop);
        [DllImport("GDI32.dll")]
        public static extern int CreateCompatibleBitmap(int hdc, int nWidth, int nHeight);
        [DllImport("GDI32.dll")]
        public static extern int CreateCompatibleDC(int hdc);
        [DllImport("GDI32.dll")]
        public static extern bool DeleteDC(int hdc);
        [DllImport("GDI32.dll")]
        public static extern bool DeleteObject(int hObject);
        [DllImport("GDI32.dll")]
        public static extern int GetDeviceCaps(int hdc, int nIndex);
        /// <summary>
        /// Returns the previously selected object, which should be selected back before the DC is
        /// deleted.
        /// </summary>
        [DllImport("GDI32.dll")]
        public static extern int SelectObject(int hdc, int hgdiobj);
    }
}
