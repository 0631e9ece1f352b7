/*
 * Starts the program with visual styles and GDI+ text rendering as defaults, then runs the main
 * window.
 */
using System;
using System.Windows.Forms;

namespace BELRATOR
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new GlowneOkno());
        }
    }
}
