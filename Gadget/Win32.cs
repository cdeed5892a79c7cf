/*
 * Declares the user32 and gdi32 functions, structures and constants that drawing a layered window
 * needs. A bitmap is selected into a memory DC compatible with a screen DC, and
 * UpdateLayeredWindow then copies it to the window at a given position and size, blended as
 * BLENDFUNCTION says. The DC and bitmap handles involved are unmanaged and must be freed with
 * ReleaseDC, DeleteDC and DeleteObject.
 */
using System;
using System.Runtime.InteropServices;

namespace DesktopCalendar
{
    /// <summary>
    /// 分层窗口所需的Win32 API
    /// </summary>
    public class Win32
    {
        /// <summary>
        /// Sequential layout of two 32-bit integers matches the Win32 POINT and SIZE structures
        /// passed by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Point
        {
            public Int32 x;
            public Int32 y;

            public Point(Int32 x, Int32 y)
            {
                this.x = x;
                this.y = y;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct Size
        {
            public Int32 cx;
            public Int32 cy;

            public Size(Int32 cx, Int32 cy)
            {
                this.cx = cx;
                this.cy = cy;
            }
        }

        /// <summary>
        /// Pack = 1 keeps the four bytes contiguous, as BLENDFUNCTION expects. SourceConstantAlpha
        /// from 0 to 255 scales the whole window, and AC_SRC_ALPHA in AlphaFormat means the bitmap
        /// carries premultiplied per-pixel alpha.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }

        public const byte AC_SRC_OVER = 0x00;
        public const byte AC_SRC_ALPHA = 0x01;
        /// <summary>
        /// ULW_ALPHA makes UpdateLayeredWindow apply pblend. SetLastError lets
        /// Marshal.GetLastWin32Error report why a call failed.
        /// </summary>
        public const Int32 ULW_ALPHA = 0x00000002;

        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pprSrc, Int32 crKey, ref BLENDFUNCTION pblend, Int32 dwFlags);

        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll", ExactSpelling = true)]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll", ExactSpelling = true)]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int DeleteObject(IntPtr hObject);
    }
}
