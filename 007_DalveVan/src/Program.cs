/*
 * Sets the UI culture from the saved language before building the controller, so its resource
 * strings and culture checks use it, then blocks in RunCardTool until exit.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace DalveVan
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
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(UserSettings.instance.language);
            ControllerCardTool toolController = new ControllerCardTool();
            toolController.RunCardTool();
        }
    }
}
