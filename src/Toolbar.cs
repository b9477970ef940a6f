/*
 * Builds a one-row strip of labels from the statistics database and answers the shell's desk band
 * calls for it. The constructor reads connection settings from the current user's registry, loads
 * charts and types through Data, and adds each visible chart's name followed by its types on their
 * own colours. The row's preferred size becomes the control's minimum and current size, which
 * GetBandInfo then reports to the shell.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace StatisticsBar
{
    /// <summary>
    /// The desk band the shell creates: it shows each visible chart with its types on their colours.
    /// </summary>
    [ComVisible(true), Guid("6b13d4b7-6f21-49a2-ba1b-7bfb8403d1af")]
    public class Toolbar : UserControl, IDeskBand
    {
        public Toolbar()
        {
            // OpenSubKey gives null when the key is missing, and Setting then falls back to each
            // default, so the band starts with no registry setup.
            RegistryKey key = Registry.CurrentUser.OpenSubKey("StatisticsBar");
            Data data = new Data(Setting(key, "Host", "localhost"), Setting(key, "Database", "statistics"), Setting(key, "User", "statistics"), Setting(key, "Password", ""));
            if (key != null)
            {
                key.Close();
            }
            ItemType[] types = data.queryData();
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.AutoSize = true;
            panel.WrapContents = false;
            // Labels follow chart list order, each chart name then its types in array order; a
            // type whose ChartId matches no visible chart gets no label.
            foreach (ChartType chart in data.chartList)
            {
                if (chart.Visible)
                {
                    // The chart name keeps the control's own background, which sets it apart from
                    // the coloured type labels.
                    AddLabel(panel, chart.Chart, BackColor);
                    foreach (ItemType type in types)
                    {
                        if (type.ChartId == chart.Id)
                        {
                            AddLabel(panel, type.Type, type.crGroup);
                        }
                    }
                }
            }
            Controls.Add(panel);
            // With wrapping off, PreferredSize spans all labels in one row, and GetBandInfo
            // reports it as both minimum and actual size.
            MinimumSize = Size = panel.PreferredSize;
        }

        static string Setting(RegistryKey key, string name, string absent)
        {
            // A value stored in the registry as anything but a string fails this cast.
            return key == null ? absent : (string)key.GetValue(name, absent);
        }

        static void AddLabel(Control panel, string text, Color color)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            label.BackColor = color;
            panel.Controls.Add(label);
        }

        /// <summary>
        /// Turns an "RRGGBB" hex string, as stored in Types.Color, into an opaque colour.
        /// </summary>
        public static Color HexStringToColor(string hex)
        {
            // Parsing gives the RGB bits with alpha 0, e.g. "FF8000" becomes 0x00FF8000; the outer
            // FromArgb forces alpha to 255, giving opaque (255, 128, 0).
            return Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(hex, 16)));
        }

        public void GetWindow(out IntPtr phwnd)
        {
            phwnd = Handle;
        }

        public void ContextSensitiveHelp(bool fEnterMode)
        {
        }

        public void ShowDW(bool fShow)
        {
            Visible = fShow;
        }

        public void CloseDW(uint dwReserved)
        {
            Hide();
            Dispose();
        }

        public void ResizeBorderDW(IntPtr prcBorder, object punkToolbarSite, bool fReserved)
        {
        }

        public void GetBandInfo(uint dwBandID, uint dwViewMode, ref DESKBANDINFO pdbi)
        {
            // Each field is written only when the caller's mask asks for it; the others keep
            // whatever the caller passed in.
            if ((pdbi.dwMask & DBIM.MINSIZE) != 0)
            {
                pdbi.ptMinSize = new Point(MinimumSize);
            }
            if ((pdbi.dwMask & DBIM.MAXSIZE) != 0)
            {
                // A size of (-1, -1) tells the shell the band has no maximum.
                pdbi.ptMaxSize = new Point(-1, -1);
            }
            if ((pdbi.dwMask & DBIM.INTEGRAL) != 0)
            {
                pdbi.ptIntegral = new Point(1, 1);
            }
            if ((pdbi.dwMask & DBIM.ACTUAL) != 0)
            {
                pdbi.ptActual = new Point(Size);
            }
            if ((pdbi.dwMask & DBIM.TITLE) != 0)
            {
                pdbi.wszTitle = "StatisticsBar";
            }
            if ((pdbi.dwMask & DBIM.MODEFLAGS) != 0)
            {
                pdbi.dwModeFlags = DBIMF.NORMAL;
            }
            // Without BKCOLOR in the mask the shell keeps its own background.
            pdbi.dwMask &= ~DBIM.BKCOLOR;
        }
    }
}
