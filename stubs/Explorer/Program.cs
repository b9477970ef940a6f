// Stands in for the Windows shell (Explorer / Internet Explorer), which is not here: it hosts the
// StatisticsBar desk band through IDeskBand, doing the shell's part and no more.
using System;
using System.Drawing;
using System.Windows.Forms;
using StatisticsBar;

static class Program
{
    [STAThread]
    static void Main()
    {
        IDeskBand band = new Toolbar();
        DESKBANDINFO info = new DESKBANDINFO();
        info.dwMask = DBIM.MINSIZE | DBIM.MAXSIZE | DBIM.INTEGRAL | DBIM.ACTUAL | DBIM.TITLE | DBIM.MODEFLAGS | DBIM.BKCOLOR;
        band.GetBandInfo(0, 0, ref info);
        Console.WriteLine("title {0}, minimum {1}, maximum {2}, integral {3}, actual {4}, mode flags {5}, mask left {6}",
            info.wszTitle, info.ptMinSize, info.ptMaxSize, info.ptIntegral, info.ptActual, info.dwModeFlags, info.dwMask);
        IntPtr window;
        band.GetWindow(out window);
        Form form = new Form();
        form.Text = info.wszTitle;
        form.ClientSize = new Size(info.ptActual);
        form.Controls.Add(Control.FromHandle(window));
        band.ShowDW(true);
        form.FormClosed += delegate
        {
            band.ShowDW(false);
            band.CloseDW(0);
        };
        Application.Run(form);
    }
}
