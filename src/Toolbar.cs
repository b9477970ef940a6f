using System;
using System.Drawing;

namespace StatisticsBar
{
    public class Toolbar
    {
        /// <summary>
        /// Turns an "RRGGBB" hex string, as stored in Types.Color, into an opaque colour.
        /// </summary>
        public static Color HexStringToColor(string hex)
        {
            return Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(hex, 16)));
        }
    }
}
