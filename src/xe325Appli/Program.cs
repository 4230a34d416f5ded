/*
 * Entry point: enables visual styles, then runs the message loop on an AppContext kept in a public
 * static field.
 */
using System;
using System.Windows.Forms;

namespace xe325Appli
{
    static class Program
    {
        public static AppContext AppliMainFormContext;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AppliMainFormContext = new AppContext();
            Application.Run(AppliMainFormContext);
        }
    }
}
