using System;
using System.Windows.Forms;

namespace MifareClassicCardToolWidget
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Start-up is handed to CMain.Load. The two calls above must run before any window is
            // created.
            CMain st = new CMain();
            st.Load();
        }
    }
}
