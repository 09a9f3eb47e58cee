using System.Runtime.InteropServices;

namespace IxmeLia
{
    /* User32 functions required to get a Bitmap from the screen. */
    public class User32
    {
        /// <summary>
        /// Handles are declared as 32-bit ints here too.
        /// </summary>
        [DllImport("USER32.dll")]
        public static extern int GetDesktopWindow();
        [DllImport("USER32.dll")]
        public static extern int GetForegroundWindow();
        /// <summary>
        /// A DC from GetWindowDC must be returned with ReleaseDC using the same window handle.
        /// </summary>
        [DllImport("USER32.dll")]
        public static extern int GetWindowDC(int hWnd);
        [DllImport("USER32.dll")]
        public static extern int ReleaseDC(int hWnd, int hDC);
    }
}
