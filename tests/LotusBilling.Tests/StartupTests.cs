/*
 * Runs LotusBillingLogin.Program.Main through reflection and answers the forms it shows, checking
 * the start-up steps in turn: date format, database reach, version and trial licence, before the
 * login. Each test points Global_Data.HideFileName at a file of its own in the system folder, so
 * the trial state it writes or deletes belongs to the test. The connection and the version, when a
 * test changes them, are restored in finally blocks, because the other tests in the collection
 * share them. The expired trial runs in a separate process, because it ends the program.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lotus.Data;
using SmartAccess;
using Xunit;

namespace LotusBilling.Tests
{
    /// <summary>
    /// Program.Main's checks in order, and the trial licence behind them.
    /// </summary>
    [Collection("Database")]
    public class StartupTests
    {
        /// <summary>
        /// The hidden trial file these tests use in place of the program's own.
        /// </summary>
        public const string TestHideFile = "LotusBillingTest.hdn";

        public static string HidePath(string name)
        {
            // Joined with a backslash onto the system folder; the tests write an encrypted
            // "yyyy-MM-dd;count" into the file.
            return Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\" + name;
        }

        internal static void RunMain()
        {
            // Main is static, private and takes no parameters, so it is found with NonPublic |
            // Static and invoked with null arguments; any exception from it arrives wrapped in a
            // TargetInvocationException.
            typeof(LotusBillingLogin.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        public StartupTests()
        {
            // xUnit makes a new instance for each test, so every test starts with the hide file
            // set to the test file.
            Global_Data.HideFileName = TestHideFile;
        }

        [Fact]
        public void MainRunsTheChecksAndReachesTheLogin()
        {
            // With no hidden file the program starts a new trial, so the licence dialog appears
            // and is answered Trial.
            File.Delete(HidePath(TestHideFile));
            bool trialShown = false, loginShown = false;
            int before = Ui.Messages.Count;
            Ui.Run(RunMain, form =>
            {
                if (form.Text.EndsWith(" - Licence")) { trialShown = true; return "Trial"; }
                if (form is ZalreTro.TORVEZA_CommanForms.FrmLogin) { loginShown = true; return "close"; }
                return Ui.MessageText(form) != null ? "OK" : null;
            });
            Assert.True(trialShown && loginShown);
            // No message box appeared at all on the normal path.
            Assert.Equal(before, Ui.Messages.Count);
            // A new trial leaves the full 30 days.
            Assert.Equal("30", LotusBillingLogin.Program.Days_Left);
            Assert.True(LotusBillingLogin.Program.is_Trial);
        }

        [Fact]
        public void AnUnreachableDatabaseOpensTheSynchronizerFirst()
        {
            // Both values are kept so the finally block can restore them.
            string stored = Global_Data.connConfig["DataBaseERP"], conn = Data_File.dbConn;
            // The same connection with the database name replaced, encrypted the way the config
            // holds it, so that the database cannot be reached.
            Global_Data.connConfig["DataBaseERP"] = WinNest.EncryptData.Encryption.Encrypt(conn.Replace(DatabaseFixture.Database, "NoSuchDatabase"));
            List<string> seen = new List<string>();
            try
            {
                Ui.Run(RunMain, form =>
                {
                    if (form is DBSynchronizer.FrmDBSynchronizer) { seen.Add("synchronizer"); return "close"; }
                    if (form is ZalreTro.TORVEZA_CommanForms.FrmLogin) { seen.Add("login"); return "close"; }
                    string text = Ui.MessageText(form);
                    if (text == null) return null;
                    seen.Add(text);
                    return "OK";
                });
            }
            finally
            {
                Global_Data.connConfig["DataBaseERP"] = stored;
                Data_File.dbConn = conn;
            }
            // The synchroniser opens first; once it is closed, the date fetch fails with its
            // message and the login never appears. Not-implemented notices are left out of the
            // comparison.
            Assert.Equal(new[] { "synchronizer", "Can't Get Date From Server." }, seen.Where(m => !m.Contains("not implemented")));
        }

        [Fact]
        public void AnotherDateFormatStopsTheStart()
        {
            bool loginShown = false;
            int before = Ui.Messages.Count;
            Ui.Run(() =>
            {
                // Set on the thread that runs Main, so the date pattern differs from the
                // dd/MM/yyyy the start-up check requires.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                RunMain();
            }, form =>
            {
                if (form is ZalreTro.TORVEZA_CommanForms.FrmLogin) { loginShown = true; return "close"; }
                // Every form other than a message box or the login is closed, so the run cannot
                // stall.
                return Ui.MessageText(form) != null ? "OK" : "close";
            });
            Assert.False(loginShown);
            Assert.Equal("Change System Date & Time Format to dd/MM/yyyy hh:mm:ss tt format", Ui.Messages.Last());
            // Exactly one new message, the format warning, and no login.
            Assert.Equal(before + 1, Ui.Messages.Count);
        }

        [Fact]
        public void AVersionMismatchAsksAndNoOpensTheSynchronizerAndEndsTheStart()
        {
            File.Delete(HidePath(TestHideFile));
            string version = TORVEZA.Common.Global.Global_Version;
            bool synchronizerShown = false, loginShown = false;
            // An exe version that does not match the database's, to force the mismatch prompt.
            TORVEZA.Common.Global.Global_Version = "9.9.9.9";
            try
            {
                Ui.Run(RunMain, form =>
                {
                    if (form.Text.EndsWith(" - Licence")) return "Trial";
                    if (form is DBSynchronizer.FrmDBSynchronizer) { synchronizerShown = true; return "close"; }
                    if (form is ZalreTro.TORVEZA_CommanForms.FrmLogin) { loginShown = true; return "close"; }
                    string text = Ui.MessageText(form);
                    if (text == null) return null;
                    // Only the mismatch prompt, which names both versions, is answered No; every
                    // other message gets OK.
                    return text.StartsWith("DB & EXE Version was Mismatched [ DB Version = 1.0.0.0 EXE Version =  9.9.9.9 ]") ? "No" : "OK";
                });
            }
            finally
            {
                TORVEZA.Common.Global.Global_Version = version;
            }
            // Answering No opens the synchroniser and ends the start-up, so the login never
            // appears.
            Assert.True(synchronizerShown);
            Assert.False(loginShown);
        }

        [Fact]
        public void TrialCountsDaysFromTheHiddenFileAndRefusesABadSerial()
        {
            // A trial begun 25 days ago, with a stored count of 3.
            File.WriteAllText(HidePath(TestHideFile), WinNest.EncryptData.Encryption.Encrypt(DateTime.Today.AddDays(-25).ToString("yyyy-MM-dd") + ";3"));
            int step = 0, before = Ui.Messages.Count;
            // LicenseCheck is called directly, skipping the earlier start-up checks.
            Ui.Run(LotusBillingLogin.TORVEZAModuleDependForm.LicenseCheck, form =>
            {
                if (Ui.MessageText(form) != null) return "OK";
                if (!form.Text.EndsWith(" - Licence")) return null;
                // On the first visit the test types a serial and queues a Register click, so the
                // click runs after the dialog is showing.
                if (step++ == 0)
                {
                    Ui.All(form).OfType<TextBox>().First().Text = "0123-4567-89AB-CDEF";
                    form.BeginInvoke(new Action(() => Ui.Click(form, "Register")));
                    return null;
                }
                // Later visits wait until the refusal message has been counted, then answer Trial
                // to leave.
                return Ui.Messages.Count > before ? "Trial" : null;
            });
            Assert.Equal("Invalid Serial Number.", Ui.Messages.Last());
            // A 30-day trial with 25 days used: 30 - 25 = 5 left.
            Assert.Equal("5", LotusBillingLogin.Program.Days_Left);
            // The count after the date went from 3 to 4 during this check.
            Assert.Contains(";4", WinNest.EncryptData.Encryption.Decrypt(File.ReadAllText(HidePath(TestHideFile))));
            // A refused serial writes no registration file.
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, Global_Data.RegFileName)));
        }

        /// <summary>
        /// An expired trial ends the program in the licence dialog: run in a process of its own
        /// (this assembly's Main, see TrialDriver) with the same database.
        /// </summary>
        [Fact]
        public void AnExpiredTrialEndsTheProgramBeforeTheLogin()
        {
            // The test's own config is saved, then overwritten with the one beside the
            // application, so the child process uses the same database; finally puts it back.
            string dir = AppDomain.CurrentDomain.BaseDirectory, config = Path.Combine(dir, "TORVEZA_ConfigFile/TORVEZA.Data.config");
            string shipped = File.ReadAllText(config);
            File.Copy(Path.Combine(Application.StartupPath, "TORVEZA_ConfigFile/TORVEZA.Data.config"), config, true);
            // Begun 31 days ago, one day past the 30-day trial.
            File.WriteAllText(HidePath(TestHideFile), WinNest.EncryptData.Encryption.Encrypt(DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd") + ";9"));
            // Runs this test assembly under mono with the arguments "expired" and the hide-file
            // name.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "LotusBilling.Tests.exe") + "\" expired " + TestHideFile) { UseShellExecute = false, WorkingDirectory = dir };
            try
            {
                using (Process driver = Process.Start(start))
                {
                    // Waits at most two minutes; the exit code tells where the program ended.
                    Assert.True(driver.WaitForExit(120000));
                    Assert.Equal(TrialDriver.ExitedInTrial, driver.ExitCode);
                }
            }
            finally
            {
                File.WriteAllText(config, shipped);
            }
        }
    }
}
