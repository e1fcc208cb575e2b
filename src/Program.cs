/*
 * Builds default settings, wraps them in a Locanto session, and runs the settings form for that
 * session.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var cfg = new AppSettings();
            var session = new AppSession("locanto", "Locanto", cfg);
            Application.Run(new FrmLocantoClSetting(session));
        }
    }
}
