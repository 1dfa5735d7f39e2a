/*
 * Sets up Windows Forms rendering and stores the application folder, the temp folder and a
 * settings file path in static fields shared across the program. It then runs the main form and
 * shows any exception escaping it in a message box.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Allegra
{
    static class Program
    {
        public static string g_SettingFilename;
        public static string g_AppBasePath;
        public static string g_AppTempPath;
        public static bool g_KeyDownMaskEvent;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            g_AppBasePath = AppDomain.CurrentDomain.BaseDirectory;
            g_AppTempPath = Path.GetTempPath();
            // The settings file sits under the user's temp folder, not beside the executable.
            g_SettingFilename = g_AppTempPath + @"\Setting.txt";

            g_KeyDownMaskEvent = false;

            try
            {
                Application.Run(new frmMain());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Start Allegra error: " + ex.Message);
            }
        }
    }
}
