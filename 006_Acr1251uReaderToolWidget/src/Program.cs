/*
 * Starts the application by enabling visual styles and GDI+ text rendering defaults, then creating
 * a WidgetMain and calling its Load with an empty argument array.
 */
using System;
using System.Windows.Forms;
using Acr1251uReaderToolWidget;

namespace Acr1251uReaderToolWidget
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
            WidgetMain widgetMain = new WidgetMain();
            widgetMain.Load(new object[0]);
        }
    }
}
