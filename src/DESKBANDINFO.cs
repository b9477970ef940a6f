/*
 * Managed mirror of the shell's DESKBANDINFO structure that IDeskBand.GetBandInfo fills. It comes
 * with the DBIM mask bits, which say which members the host asks for, and the DBIMF bits for the
 * band's mode.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace StatisticsBar
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DESKBANDINFO
    {
        public DBIM dwMask;
        /// <summary>
        /// System.Drawing.Point holds two 32-bit ints, matching the native POINTL layout of the
        /// size members.
        /// </summary>
        public Point ptMinSize;
        public Point ptMaxSize;
        public Point ptIntegral;
        public Point ptActual;
        /// <summary>
        /// Marshaled inline as a fixed 255-character buffer, so the struct keeps the native size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string wszTitle;
        public DBIMF dwModeFlags;
        /// <summary>
        /// Win32 COLORREF background color, read when dwModeFlags includes BKCOLOR.
        /// </summary>
        public int crBkgnd;
    }

    [Flags]
    public enum DBIM : uint
    {
        MINSIZE     = 0x0001,
        MAXSIZE     = 0x0002,
        INTEGRAL    = 0x0004,
        ACTUAL      = 0x0008,
        TITLE       = 0x0010,
        MODEFLAGS   = 0x0020,
        BKCOLOR     = 0x0040
    }

    [Flags]
    public enum DBIMF : uint
    {
        NORMAL          = 0x0000,
        FIXED           = 0x0001,
        FIXEDBMP        = 0x0004,
        VARIABLEHEIGHT  = 0x0008,
        UNDELETEABLE    = 0x0010,
        DEBOSSED        = 0x0020,
        BKCOLOR         = 0x0040,
        USECHEVRON      = 0x0080,
        BREAK           = 0x0100,
        ADDTOFRONT      = 0x0200,
        TOPALIGN        = 0x0400,
        NOGRIPPER       = 0x0800,
        ALWAYSGRIPPER   = 0x1000,
        NOMARGINS       = 0x2000
    }
}
