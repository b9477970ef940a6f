/*
 * Holds the COM interface IDs of IWebBrowserApp and IUnknown as shared static Guid values.
 */
using System;

namespace StatisticsBar
{
    abstract class ExplorerGUIDs
    {
        public static readonly Guid IID_IWebBrowserApp = new Guid("{0002DF05-0000-0000-C000-000000000046}");
        public static readonly Guid IID_IUnknown = new Guid("{00000000-0000-0000-C000-000000000046}");
    } // ExplorerGUIDs
}
