/*
 * Checks what the DB synchroniser left behind when DatabaseFixture created the database through
 * it, then runs it again with DatabaseFixture.RunSynchronizer, once for an update and once for a
 * folder of scripts. Files are read from Application.StartupPath and from the process's
 * configuration file. The empty-field checks open the form once for each field and press Proceed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DBSynchronizer;
using Lotus.Data;
using SmartAccess;
using Xunit;

namespace LotusBilling.Tests
{
    /// <summary>
    /// The DB synchroniser, as the fixture and these tests run it through its own form.
    /// </summary>
    [Collection("Database")]
    public class SynchronizerTests
    {
        /// <summary>
        /// Paths are resolved against the application's start-up folder, where the synchroniser
        /// writes its files.
        /// </summary>
        private static string Dir(string name) { return Path.Combine(Application.StartupPath, name); }

        [Fact]
        public void CreateDbInstallsTheSchemaAndRecordsTheConnection()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Dir("TORVEZA_ConfigFile/TORVEZA.Data.config"));
            // The stored connection is encrypted: the plain text has no database=, and its
            // decryption names the test database.
            string stored = doc.SelectSingleNode("ClientConfiguration/Connection/DataBaseERP").InnerText;
            Assert.DoesNotContain("database=", stored);
            Assert.Contains("database=" + DatabaseFixture.Database, WinNest.EncryptData.Encryption.Decrypt(stored));
            // Decrypting through Global_Data gives the same connection that Data_File uses.
            Assert.Equal(Data_File.dbConn, Global_Data.DecryptConnection("DataBaseERP"));
            Assert.Contains("database=" + DatabaseFixture.Database, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
            Assert.Contains("<DatabaseName>" + DatabaseFixture.Database + "</DatabaseName>", File.ReadAllText(Dir("DBSynchronizer.xml")));
            // The synchroniser's working folder no longer exists after the run.
            Assert.False(Directory.Exists(Dir("DBSynchronizer/DBSynchronizerFolder")));
            // spFinalDBConfigRun recorded the exe's version, so the start-up version check passes.
            Assert.True(LotusBillingLogin.TORVEZAModuleDependForm.Version_Check(TORVEZA.Common.Global.Global_Version));
            // ReportLayout holds four rows after the install.
            Assert.Equal(4, new Data_File().GetDataByCommandText("SELECT Layout FROM ReportLayout").Rows.Count);
        }

        [Fact]
        public void UpdateDbRunsTheScriptsAgainWithoutError()
        {
            int before = Ui.Messages.Count;
            DatabaseFixture.RunSynchronizer("Update DB", DatabaseFixture.Database);
            // Apart from not-implemented notices, the run gives exactly one message.
            Assert.Equal(new[] { "DB Updated Successfully" }, Ui.Messages.GetRange(before, Ui.Messages.Count - before).FindAll(m => !m.Contains("not implemented")));
        }

        [Fact]
        public void NormalExecutionRunsATypedFolderAndAFailingBatchLeavesTheConfigAlone()
        {
            // A fresh folder under temp, deleted first so that scripts left from an earlier run
            // cannot be picked up.
            string root = Path.Combine(Path.GetTempPath(), "lotus-scripts");
            if (Directory.Exists(root)) Directory.Delete(root, true);
            Directory.CreateDirectory(Path.Combine(root, "Extra", "1.0.0.1"));
            // Three batches separated by GO: create the table, insert one row, then an insert into
            // a table that does not exist, which fails.
            File.WriteAllText(Path.Combine(root, "Extra", "1.0.0.1", "a.sql"), "CREATE TABLE IF NOT EXISTS synctest (id integer)\nGO\nINSERT INTO synctest VALUES (1)\nGO\nINSERT INTO nosuchtable VALUES (1)\nGO\n");
            // The config text before the run, compared with the text afterwards.
            string config = File.ReadAllText(Dir("TORVEZA_ConfigFile/TORVEZA.Data.config"));
            int before = Ui.Messages.Count;
            DatabaseFixture.RunSynchronizer("Update DB", DatabaseFixture.Database, "Normal Execution", root);
            Assert.Contains(Ui.Messages.GetRange(before, Ui.Messages.Count - before), m => m.Contains("nosuchtable"));
            // The batches before the failure stayed applied: synctest holds exactly one row.
            Assert.Equal("1", Convert.ToString(new Data_File().GetDataByCommandText("select count(*) from synctest").Rows[0][0]));
            // The failing batch left the config file unchanged.
            Assert.Equal(config, File.ReadAllText(Dir("TORVEZA_ConfigFile/TORVEZA.Data.config")));
        }

        [Fact]
        public void EachEmptyFieldGivesItsMessage()
        {
            // Paired by index with messages: emptying fields[i] must produce messages[i].
            string[] fields = { "cmbServerName", "txtDBName", "txtPassword", "txtUserName", "txtDBVersion" };
            string[] messages = { "Enter a valid Server Name", "Enter a valid Database Name", "Enter a valid Password", "Enter a valid User", "Enter DB Version Name." };
            for (int i = 0; i < fields.Length; i++)
            {
                int before = Ui.Messages.Count;
                Ui.Run(() =>
                {
                    FrmDBSynchronizer frm = FrmDBSynchronizer.Default;
                    frm.Show();
                    // Only one field is emptied in each run; the others keep whatever the form
                    // shows.
                    Ui.Field<Control>(frm, fields[i]).Text = "";
                    Ui.Click(frm, "Proceed");
                    frm.Close();
                }, form => Ui.MessageText(form) != null ? "OK" : null);
                Assert.Contains(messages[i], Ui.Messages.GetRange(before, Ui.Messages.Count - before));
            }
        }
    }
}
