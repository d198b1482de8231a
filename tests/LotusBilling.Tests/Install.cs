using System;
using System.IO;
using System.Windows.Forms;

namespace LotusBilling.Tests
{
    /// <summary>
    /// The program keeps its files beside its executable (Application.StartupPath), which under
    /// the test host is the host's folder: the files shipped beside LotusBillingLogin.exe are
    /// copied there once, before any program code runs.
    /// </summary>
    public static class Install
    {
        private static bool done;

        public static void Here()
        {
            if (done) return;
            done = true;
            string from = AppDomain.CurrentDomain.BaseDirectory, to = Application.StartupPath;
            Directory.CreateDirectory(Path.Combine(to, "TORVEZA_ConfigFile"));
            foreach (string file in new[] { "TORVEZA_ConfigFile/TORVEZA.Data.config", "DBSynchronizer.xml", "DBSynchronizer.dat" })
                File.Copy(Path.Combine(from, file), Path.Combine(to, file), true);
        }
    }
}
