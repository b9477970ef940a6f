/*
 * Flag enums for band objects: which host bands a band can appear in, and browser navigation
 * option bits, both combinable with bitwise OR.
 */
using System;

namespace StatisticsBar
{
    [Serializable()]
    [Flags]
    public enum BandObjectStyle : uint
    {
        Vertical = 0x1,
        Horizontal = 0x2,
        ExplorerToolbar = 0x4,
        TaskbarToolBar = 0x8,
    }

    [Flags]
    public enum BrowserNavConstants
    {
        navOpenInNewWindow = 0x1,
        /// <summary>
        /// Its bit lies apart from the bits after it, so it combines with any of them.
        /// </summary>
        navOpenInBackgroundTab = 0x1000,
        navNoHistory = 0x2,
        navNoReadFromCache = 0x4,
        navNoWriteToCache = 0x8,
        navAllowAutosearch = 0x10,
        navBrowserBar = 0x20,
        navHyperlink = 0x40,
    }
}
