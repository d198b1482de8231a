using System;
using System.Windows.Forms;
using Lotus.Data;
namespace LotusBillingLogin
{
    static class Program
    {
        /// <summary>
        /// Registration state read by other code; nothing in this class sets it, so it starts as
        /// unregistered, not trial and "0" days left.
        /// </summary>
        public static bool is_Registered = false, is_Trial = false;
        public static string Days_Left = "0";

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for dialogs, clipboard and other
        /// COM-based controls.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                SmartAccess.Data_File Df = new SmartAccess.Data_File();
                // These two calls must run before the first window is created, which here is the
                // synchronizer dialog, so they come before the connection check.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                if (!Global_Data.CheckDbConn(Df.InitConnection()))
                {
                    // The dialog is modal, and startup continues to the date checks whatever the
                    // dialog did.
                    DBSynchronizer.FrmDBSynchronizer.Default.ShowDialog();
                }
                // Startup ends here without showing the login screen and without logging anything,
                // since a false result is a plain return rather than an exception. So does a
                // version mismatch that the user chose not to go on with.
                if (MilaNo.CommonMethod.isValidDate() == false) return;
                if (MilaNo.CommonMethod.isServerAndClientDateSame() == false) return;
                TORVEZA.Common.Global.GetLicenceInfo(false, "");
                TORVEZAModuleDependForm.LicenseCheck();
                if (TORVEZAModuleDependForm.Version_Check(TORVEZA.Common.Global.Global_Version) == false) return;
                // This is reached only after every check returns true, and it blocks until the
                // login form closes.
                Application.Run(new ZalreTro.TORVEZA_CommanForms.FrmLogin());
            }
            catch (Exception Ex)
            {
                // Startup failures go only to the error file, so the user sees no message.
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "Program : Main", Ex.Message, Ex.StackTrace);
            }
        }
       
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            ShowExceptionDetails(e.Exception);
        }
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ShowExceptionDetails(e.ExceptionObject as Exception);
            System.Threading.Thread.CurrentThread.Suspend();
        }
        private static void ShowExceptionDetails(Exception Ex)
        {
            // Only the message text is shown; the stack trace is not.
            MessageBox.Show(Ex.Message, "WinNest Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
