using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DBSynchronizer;
using SmartAccess;
using Xunit;

namespace LotusBilling.Tests
{
    /// <summary>
    /// Builds the test database once, the way a user does on first start: the DB synchroniser in
    /// Create DB mode, extracting the shipped .dat package and running every script. Afterwards
    /// Data_File.dbConn points at it.
    /// </summary>
    public class DatabaseFixture
    {
        public const string Server = "127.0.0.1,1433", Database = "LotusBillingTest", User = "sa", Password = "Lotus@123";

        public DatabaseFixture()
        {
            Install.Here();
            using (SqlConnection conn = new SqlConnection("Server=" + Server + ";database=master;user id=sa;password=x;Pooling=false"))
            {
                conn.Open();
                new SqlCommand("DROP DATABASE IF EXISTS " + Database.ToLower() + " WITH (FORCE);", conn).ExecuteNonQuery();
            }
            RunSynchronizer("Create DB", Database);
        }

        /// <summary>
        /// Fills the synchroniser's fields as a user types them and presses Proceed; message boxes
        /// are answered OK. Returns the messages shown.
        /// </summary>
        public static void RunSynchronizer(string mode, string database, string executionType = null, string scriptPath = null)
        {
            Ui.Run(() =>
            {
                FrmDBSynchronizer frm = FrmDBSynchronizer.Default;
                frm.Show();
                Ui.Field<Control>(frm, "cmbServerName").Text = Server;
                Ui.Field<Control>(frm, "txtDBName").Text = database;
                Ui.Field<Control>(frm, "txtUserName").Text = User;
                Ui.Field<Control>(frm, "txtPassword").Text = Password;
                if (executionType != null)
                {
                    Ui.Field<DevExpress.XtraEditors.RadioGroup>(frm, "rgExecutionType").EditValue = executionType;
                    Ui.Field<Control>(frm, "txtScriptPath").Text = scriptPath;
                }
                Ui.Field<DevExpress.XtraEditors.RadioGroup>(frm, "radCreate").EditValue = mode;
                Ui.Click(frm, "Proceed");
                frm.Close();
            }, form => Ui.MessageText(form) != null ? "OK" : null);
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
