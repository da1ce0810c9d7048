using System;
using System.Windows.Forms;

namespace Acos6SamCardToolWidget
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any form or control is created, or the styles do not apply.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CMain cMain = new CMain();
            // Control passes to CMain, which receives no startup arguments.
            cMain.Load(new object[0]);
        }
    }
}
