using System;
using System.Windows.Forms;

namespace DraleLix
{
    public static class Program
    {
        /// <summary>
        /// The folder of this program; the settings files are written beside it, where the main
        /// program reads them.
        /// </summary>
        public static string progpfad = Application.StartupPath;

        /// <summary>
        /// Without arguments the setup window opens. "InstallKlaZi" (as the main program starts it)
        /// only downloads the web app and writes its settings, without a window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0 && args[0] == "InstallKlaZi")
            {
                new frm_DB_erstellen(true);
                return;
            }
            Application.Run(new frm_DB_erstellen(false));
        }
    }
}
