/*
 * Builds a Toolbar against the test database by pointing the registry's Database value at
 * statistics_test for the test's duration and restoring the earlier value afterwards. It checks
 * that GetBandInfo fills only the masked fields and strips BKCOLOR, and that only the visible
 * chart and its type become labels.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using StatisticsBar;
using Xunit;

public class ToolbarTests
{
    [Fact]
    public void BandFillsMaskedInfoAndShowsVisibleChartTypesOnTheirColours()
    {
        DataTests.Fill();
        RegistryKey key = Registry.CurrentUser.CreateSubKey("StatisticsBar");
        object database = key.GetValue("Database");
        key.SetValue("Database", "statistics_test");
        try
        {
            IDeskBand band = new Toolbar();
            DESKBANDINFO info = new DESKBANDINFO();
            info.dwMask = DBIM.MAXSIZE | DBIM.TITLE | DBIM.BKCOLOR;
            band.GetBandInfo(0, 0, ref info);
            Assert.Equal(DBIM.MAXSIZE | DBIM.TITLE, info.dwMask);
            Assert.Equal(new Point(-1, -1), info.ptMaxSize);
            Assert.Equal("StatisticsBar", info.wszTitle);
            // ACTUAL and MODEFLAGS were not requested, so these fields keep their zero defaults.
            Assert.Equal(Point.Empty, info.ptActual);
            Assert.Equal((DBIMF)0, info.dwModeFlags);
            info.dwMask = DBIM.MODEFLAGS;
            band.GetBandInfo(0, 0, ref info);
            // NORMAL is zero, so requesting mode flags leaves the same value.
            Assert.Equal(0u, (uint)info.dwModeFlags);

            // Controls[0] is the FlowLayoutPanel; Costs is hidden by default, so Rent gets no
            // label.
            Label[] labels = ((Control)band).Controls[0].Controls.Cast<Label>().ToArray();
            Assert.Equal(new[] { "Sales", "Products" }, labels.Select(l => l.Text));
            Assert.Equal(Color.FromArgb(255, 255, 128, 0), labels[1].BackColor);
            band.CloseDW(0);
        }
        finally
        {
            // Delete the value if it did not exist before, otherwise put the old one back.
            if (database == null)
            {
                key.DeleteValue("Database");
            }
            else
            {
                key.SetValue("Database", database);
            }
            key.Close();
        }
    }
}
