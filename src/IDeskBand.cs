/*
 * COM import of the shell's IDeskBand interface, declared IUnknown-based, so its vtable lists the
 * inherited IOleWindow and IDockingWindow methods first, in this fixed order, before GetBandInfo.
 */
using System;
using System.Runtime.InteropServices;

namespace StatisticsBar
{
    [ComImport, Guid("EB0FE172-1A3A-11D0-89B3-00A0C90A90AC"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDeskBand
    {
        void GetWindow(out IntPtr phwnd);
        void ContextSensitiveHelp([In] bool fEnterMode);
        void ShowDW([In] bool fShow);
        void CloseDW([In] uint dwReserved);
        void ResizeBorderDW(IntPtr prcBorder, [In, MarshalAs(UnmanagedType.IUnknown)]object punkToolbarSite, bool fReserved);
        void GetBandInfo(uint dwBandID, uint dwViewMode, ref DESKBANDINFO pdbi);
    }
}
