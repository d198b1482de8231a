/*
 * Creates or updates a SQL Server database by running folders of .sql scripts, then writes the
 * resulting connection string back into the application's configuration. At construction the form
 * reads the last-used settings file and fills the server, database and login fields from the
 * application's current connection; on load it lists SQL Server instances found on this machine.
 * Pressing Proceed calls validateControls, which checks each field in turn, may unpack a
 * password-protected script package (ExtractFile), creates or looks up the database (validateDB),
 * then runs every script batch (runSQL). Only if no batch failed does it rewrite both config files
 * and record the version. The sqlConnection field is reassigned by validateDB and runSQL, and
 * isGotError carries runSQL's outcome back to validateControls.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Xml;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress.XtraEditors;
using Ionic.Zip;
using Lotus.Data;
using Utility;
using SmartAccess;
using LBA.DataObjects;

namespace DBSynchronizer
{
    public partial class FrmDBSynchronizer : Form
    {
        #region Variable

        /// <summary>
        /// Reassigned by the Update branch of validateDB and by runSQL, each opening a new
        /// instance, so it holds only the most recent connection.
        /// </summary>
        private SqlConnection sqlConnection = null;
        /// <summary>
        /// Every ErrorLog write in this form goes to this file beside the executable.
        /// </summary>
        public static string errorFile = Application.StartupPath + "\\errorlog.txt";
        /// <summary>
        /// Backing field for Default; cleared when that instance closes, so the next access builds
        /// a new form.
        /// </summary>
        static FrmDBSynchronizer defaultInstance;
        /// <summary>
        /// Set by runSQL when any batch or the run itself failed; validateControls reads it to
        /// decide whether to rewrite the config files and record the version.
        /// </summary>
        bool isGotError = false;
        /// <summary>
        /// Shown in the read-only version box and passed to the final database procedure for Client
        /// runs.
        /// </summary>
        public static string VersionString = TORVEZA.Common.Global.Global_Version;
        #endregion

        /// <summary>
        /// loadSettings runs here, before Load, so the connection fields and log path are filled
        /// before the form shows. It needs DBSynchronizer.xml in the startup folder with a LogPath
        /// element, or construction throws.
        /// </summary>
        public FrmDBSynchronizer()
        {
            InitializeComponent();
            loadSettings();
            // Replaces the designer's default text with the shared version value.
            txtDBVersion.Text = VersionString;
        }

        /// <summary>
        /// Lazily created shared instance; the FormClosed hook below lets a closed form be replaced
        /// on the next access.
        /// </summary>
        public static FrmDBSynchronizer Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FrmDBSynchronizer();
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }
                return defaultInstance;
            }
        }

        static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        private void btnProceed_Click(object sender, EventArgs e)
        {
            // Swaps the start picture for the working picture before any checks and unlocks the
            // Create/Update choice; after success the completed picture replaces it and the choice
            // is locked again.
            picStart.Visible = false;
            picCompanyDB.Visible = true;
            radCreate.ReadOnly = false;
            // The button caption, with its & mnemonic, holds the form's state. Proceed runs the
            // checks and scripts, and Exit closes the dialog with Abort: the main window then
            // closes the application, and at start the start goes on. A caption change must keep
            // these string comparisons in step.
            if (btnProceed.Text == "&Proceed")
            {
                // After a validation message the caption reads Proceed again, so the user fixes
                // the field and presses it once more.
                if (validateControls())
                {
                    radCreate.ReadOnly = true;
                    btnProceed.Text = "E&xit";
                    picCompanyDB.Visible = false;
                    picCompleted.Visible = true;
                }
                else
                    btnProceed.Text = "&Proceed";
            }
            else
            {
                if (btnProceed.Text == "E&xit")
                {
                    // Not Application.Exit: under Mono it disposes the open forms without
                    // FormClosed and ends only this dialog's loop, so the program never ends.
                    DialogResult = DialogResult.Abort;
                }
                else
                {
                    if (btnProceed.Text == "&Next")
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Validate Controls
        /// Create & Update DB
        /// Returns false when a field check failed, and true once the run was tried.
        /// </summary>
        private bool validateControls()
        {
            // This is set before any check, so while the run goes on the button reads Exit.
            btnProceed.Text = "E&xit";
            // Only the field checks below clear this. A failed extraction, database check or
            // script run leaves it true, so the caller still shows the completed picture and keeps
            // the Exit caption.
            bool isFieldsOk = true;
            // Both radio groups are locked during the run, since changing them fires handlers that
            // reload or clear the connection and script fields. They are unlocked at the end on
            // every path.
            rgFileType.Enabled = false;
            rgExecutionType.Enabled = false;
            // Checks run in this order and stop at the first blank field: server, database,
            // password, user, version, script path, then the file folder for Create DB. Trim makes
            // a field of only spaces count as blank.
            if (cmbServerName.Text.Trim() == "")
            {
                MessageBox.Show("Enter a valid Server Name");
                cmbServerName.Focus();
                isFieldsOk = false;
            }
            else if (txtDBName.Text.Trim() == "")
            {
                MessageBox.Show("Enter a valid Database Name");
                txtDBName.Focus();
                isFieldsOk = false;
            }
            else if (txtPassword.Text.Trim() == "")
            {
                MessageBox.Show("Enter a valid Password");
                txtPassword.Focus();
                isFieldsOk = false;
            }
            else if (txtUserName.Text.Trim() == "")
            {
                MessageBox.Show("Enter a valid User");
                txtUserName.Focus();
                isFieldsOk = false;
            }
            else if (txtDBVersion.Text.Trim() == "")
            {
                MessageBox.Show("Enter DB Version Name.");
                txtDBVersion.Focus();
                isFieldsOk = false;
            }
            else if (txtScriptPath.Text.Trim() == "")
            {
                MessageBox.Show("Enter a valid DB Script Folder Name");
                txtScriptPath.Focus();
                isFieldsOk = false;
            }
            else if (radCreate.EditValue == "Create DB" && txtDBFilePath.Text.Trim() == "")
            {
                // The folder box is made visible before the message, so the user can see where the
                // path belongs.
                txtDBFilePath.Visible = true;
                MessageBox.Show("Enter the Path to Save the Datbase files");
                txtDBFilePath.Focus();
                isFieldsOk = false;
            }
            else if (ExtractFile())
            {
                // Reached only after ExtractFile has put the scripts in place. validateDB then
                // creates the database or checks that it exists, and when it returns false runSQL
                // is never called.
                if (validateDB())
                {
                    progress.Visible = true;

                    // runSQL shows its own errors and sets isGotError; the config files below are
                    // rewritten only after a clean run.
                    runSQL();
                    if (!isGotError)
                    {
                        #region Update DBConfig File & Connection File
                        // Declared outside the try so the catch can close it if any later step
                        // throws.
                        XmlTextReader ReadXML = null;
                        try
                        {
                            XmlDocument doc = new XmlDocument();
                            string path = Application.StartupPath + "\\TORVEZA_ConfigFile\\TORVEZA.Data.config";
                            ReadXML = new XmlTextReader(path);
                            ReadXML.XmlResolver = null;
                            // Example: server S1, database D1, user u and password p give
                            // "Server=S1;database=D1;user id=u;password=p", followed by the
                            // lifetime, enlist and pool settings.
                            StringBuilder sb = new StringBuilder("Server=");
                            sb.Append(cmbServerName.Text);
                            sb.Append(";database=");
                            sb.Append(txtDBName.Text);
                            if (String.IsNullOrEmpty(txtUserName.Text) && String.IsNullOrEmpty(txtPassword.Text))
                                sb.Append(";Integrated Security=true;");
                            else
                            {
                                sb.Append(";user id=");
                                sb.Append(txtUserName.Text);
                                sb.Append(";password=");
                                sb.Append(txtPassword.Text);
                            }
                            sb.Append(";Connection Lifetime = 0");
                            sb.Append(";Enlist = false");
                            sb.Append(";Min Pool Size=5");
                            sb.Append(";Max Pool Size=25");
                            sb.Append(";Pooling =True");
                            string tmpConStr = sb.ToString();
                            // The plain string goes into the program's own .config
                            // connectionStrings, while an encrypted copy goes into the data config
                            // file below.
                            updateConfigFile(tmpConStr);
                            doc.Load(ReadXML);
                            string encryptedtxt = NORRIVIO.Common.ConvertEncrypt.ConvertEncryptString(tmpConStr);
                            // The node path must exist; otherwise SelectSingleNode returns null,
                            // the assignment throws and control moves to the catch below.
                            doc.SelectSingleNode("ClientConfiguration/Connection/DataBaseERP").InnerText = encryptedtxt;

                            // The reader holds the same file that Save writes, so it is closed
                            // first to release it.
                            ReadXML.Close();
                            doc.Save(path);
                            #endregion

                            #region Set the Connection Config values
                            path = Application.StartupPath + "\\TORVEZA_ConfigFile\\TORVEZA.Data.config";
                            ReadXML = new XmlTextReader(path);
                            // The file is read again so the in-memory connection settings in
                            // Global_Data, Data_File and DBTask pick up the value just saved; the
                            // version call below uses them.
                            Global_Data.connConfig = Utility.Configuration.CreateNameValueCollection(path, "connection");
                            Data_File.dbConn = Global_Data.DecryptConnection("DataBaseERP");
                            DBTask.Trans_conn = new SqlConnection(Global_Data.DecryptConnection("DataBaseERP"));
                            #endregion

                            #region Set DB Version
                            // Only Client runs record the version, through the stored procedure on
                            // the reloaded connection.
                            if (isnull(Convert.ToString(rgFileType.EditValue), "") == "Client")
                            {
                                DBTask.ExecuteNonQuery(Data_File.dbConn, "spFinalDBConfigRun", txtDBVersion.Text);
                            }
                            #endregion

                            #region Deleting DBConfigFiles
                            // In bat-file mode the extracted scripts are removed after a
                            // successful run: the DBSynchronizerFolder subfolder for Client,
                            // otherwise the whole DBSynchronizer folder. A failure here is only
                            // logged and does not raise the final-run message.
                            if (isnull(Convert.ToString(rgExecutionType.EditValue), "") == "Bat File Execution")
                            {
                                try
                                {
                                    string tmpDBSyncPath = Application.StartupPath + "\\DBSynchronizer";
                                    if (Directory.Exists(tmpDBSyncPath))
                                    {
                                        if (isnull(Convert.ToString(rgFileType.EditValue), "") == "Client")
                                            tmpDBSyncPath += "\\DBSynchronizerFolder";
                                        if (Directory.Exists(tmpDBSyncPath))
                                            Directory.Delete(tmpDBSyncPath, true);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.WriteToFile(errorFile, "FrmDBSynchronizer : DBVersion Update : Delete DBConfigFiles", ex.Message);
                                }
                            } 
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the configuration or version steps ends up here.
                            // Batches that already ran stay applied. The reader is closed so the
                            // config file is not left locked.
                            if (ReadXML != null)
                                ReadXML.Close();
                            MessageBox.Show("Error While Update Final Run", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ErrorLog.WriteToFile(errorFile, "DBVersion Update : ", ex.Message, ex.StackTrace);
                        }
                    }
                }
            }
            // Reached on every path, including a failed field check, so the controls are usable
            // again.
            btnProceed.Enabled = true;
            rgFileType.Enabled = true;
            rgExecutionType.Enabled = true;
            return isFieldsOk;
        }

        /// <summary>
        /// Writes the given connection string into the running program's own .config file. It takes
        /// the first child of connectionStrings and sets its third attribute by position, so that
        /// entry must come first and carry at least three attributes with the connection string
        /// third; any other layout overwrites a different value or throws.
        /// </summary>
        public void updateConfigFile(string con)
        {
            XmlDocument documentConfig = new XmlDocument();
            documentConfig.XmlResolver = null;
            documentConfig.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            foreach (XmlElement elem in documentConfig.DocumentElement)
            {
                if (elem.Name == "connectionStrings")
                {
                    elem.FirstChild.Attributes[2].Value = con;
                }
            }
            documentConfig.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        }

        private void restoreDB()
        {
            string con = "Data Source=" + cmbServerName.Text.Trim() + ";Initial Catalog=" + txtDBName.Text.Trim() + ";User Id=" + txtUserName.Text.Trim() + ";Password=" + txtPassword.Text.Trim();
            sqlConnection = new SqlConnection(con);
            sqlConnection.Open();
            try
            {
                progress.Value = 20;
                string sql = " use master";
                new SqlCommand(sql, sqlConnection).ExecuteNonQuery();
                progress.Value = 40;
                sql = "RESTORE DATABASE [DRARINIX] FROM  DISK = N'' WITH  FILE = 1,  NOUNLOAD,  REPLACE,  STATS = 10";
                new SqlCommand(sql, sqlConnection).ExecuteNonQuery();
                progress.Value = 100;
                progress.Visible = true;
                MessageBox.Show("DB Restore Completed Successfully");
            }
            catch (Exception ex)
            {
                ErrorLog.WriteToFile(errorFile, "Restore DB ", ex.Message);
                ErrorLog.WriteToFile(errorFile, "Restore DB", ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// based on the file type execute SQL Scripts
        /// </summary>
        private void runSQL()
        {
            try
            {

                // Reset at the start so a failure from an earlier press does not carry over.
                isGotError = false;
                // Uses SQL authentication with the entered user and password, directly on the
                // target database.
                string con = "Data Source=" + cmbServerName.Text.Trim() + ";Initial Catalog=" + txtDBName.Text.Trim() + ";User Id=" + txtUserName.Text.Trim() + ";Password=" + txtPassword.Text.Trim();
                sqlConnection = new SqlConnection(con);
                sqlConnection.Open();


                string scriptPath = "";

                // Bat-file mode reads the folder ExtractFile just filled, with the Client
                // subfolder added; normal mode reads the folder typed into the script path box.
                if (isnull(Convert.ToString(rgExecutionType.EditValue), "") == "Bat File Execution")
                {
                    scriptPath = Application.StartupPath + "\\DBSynchronizer";
                    if (isnull(Convert.ToString(rgFileType.EditValue), "") == "Client")
                        scriptPath += "\\DBSynchronizerFolder";
                }
                else
                {
                    scriptPath = txtScriptPath.Text;
                }

                DirectoryInfo directory = new DirectoryInfo(scriptPath);
                DirectoryInfo[] folders = null;


                // Scripts sit three levels down: root, then level folders, then version folders,
                // then .sql files. Files placed directly in the root or in a level folder are not
                // run. The order comes from GetDirectories and GetFiles, which do not promise
                // sorting.
                folders = directory.GetDirectories();
                progress.Value = 3;


                var levelcount = 1;
                // Limits the message box to the first failing batch of the whole run; every
                // failure is still logged.
                bool exeWarn = false;
                foreach (DirectoryInfo folder in folders)
                {
                    DirectoryInfo[] versions = null;

                    versions = folder.GetDirectories();
                    foreach (DirectoryInfo version in versions)
                    {
                        FileInfo[] files = null;
                        files = version.GetFiles("*.sql");

                        int no = 0;
                        foreach (FileInfo file in files)
                        {
                            string text = File.ReadAllText(file.FullName);

                            // Splits on lines holding only GO, in any case, because GO is a batch
                            // separator for tools and fails when sent inside a command. Example:
                            // "CREATE TABLE a(x int)", a line "go", then "INSERT ..." gives two
                            // batches.
                            var statements = Regex.Split(text, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                            foreach (var statement in statements)
                            {
                                if (statement.Trim() != "")
                                {
                                    try
                                    {
                                        // Each batch runs on its own with no transaction, so a
                                        // failed batch is logged and the run moves on while
                                        // earlier batches stay applied.
                                        new SqlCommand(statement, sqlConnection).ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        isGotError = true;
                                        ErrorLog.WriteToFile(errorFile, "Update DB " + file.FullName, ex.Message);
                                        ErrorLog.WriteToFile(errorFile, "Update DB" + file.FullName, ex.StackTrace);
                                        if (exeWarn == false)
                                        {
                                            MessageBox.Show(ex.Message);
                                            exeWarn = true;
                                        }
                                    }
                                }
                            }
                            if (levelcount < folders.Length)
                            {
                                // Example: with 4 folders, 10 files per version folder, the second
                                // folder (levelcount 2) and the sixth file (no 5), (5 + 10*1) /
                                // (10*4) = 0.375, so the bar shows 3 + 38 = 41, on from the 28 the
                                // first folder ended at. The divisor is never zero because a file
                                // is being processed. Per-file updates stop in the last folder,
                                // and the bar is then set to 100.
                                var part = (Convert.ToDecimal(no + files.Length * (levelcount - 1))) / (files.Length * folders.Length);
                                progress.Value = 3 + (Convert.ToInt16(part * 100));
                            }

                            // Lets the window repaint and move the bar between files, since the
                            // whole run happens on the UI thread.
                            System.Windows.Forms.Application.DoEvents();
                            no++;
                        }
                    }

                    // After each folder except the last, the bar jumps to that folder's share:
                    // with 4 folders it reads 3 + 25 = 28 after the first and 53 after the second.
                    if (levelcount < folders.Length)
                    {
                        var part = (Convert.ToDecimal(levelcount)) / (folders.Length);
                        progress.Value = 3 + (Convert.ToInt16(part * 100));
                    }
                    levelcount++;
                }
                progress.Value = 100;
                sqlConnection.Close();

                // Reached even when batches failed, since those errors are caught inside the loop.
                // Only isGotError tells the two outcomes apart: the first error was shown there,
                // and the settings and the success message follow a clean run only.
                if (!isGotError)
                {
                    saveSettings();
                    MessageBox.Show("DB Updated Successfully");
                }
                // The bar is reset to zero whether or not batches failed.
                progress.Visible = true;
                progress.Value = 0;
            }
            catch (Exception ex)
            {
                isGotError = true;
                // A missing folder or unreadable file throws after Open, so the connection is
                // closed here.
                if (sqlConnection != null)
                    sqlConnection.Close();
                ErrorLog.WriteToFile(errorFile, "Update DB", ex.Message);
                ErrorLog.WriteToFile(errorFile, "Update DB", ex.StackTrace);
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Overwrites DBSynchronizer.xml with the server, database, script root and log path that
        /// loadSettings reads back at the next start; user name and password are not written.
        /// </summary>
        private void saveSettings()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = false;
            XmlWriter writer = XmlWriter.Create(Application.StartupPath + "\\DBSynchronizer.xml", settings);
            writer.WriteStartDocument();
            writer.WriteComment("DBSynchronizer.xml contains Last used DB details when running DB Synchronizer");
            writer.WriteStartElement("DBSettings");
            writer.WriteElementString("ServerName", cmbServerName.Text);
            writer.WriteElementString("DatabaseName", txtDBName.Text);
            writer.WriteElementString("ScriptRoot", txtScriptPath.Text);
            writer.WriteElementString("LogPath", txtLogFile.Text);

            writer.WriteEndElement();
            writer.WriteEndDocument();

            writer.Flush();
            writer.Close();


        }

        /// <summary>
        /// Create DB issues CREATE DATABASE on master, with its data and log files in the chosen
        /// folder; Update DB only checks that sysdatabases lists a database with that name. On
        /// either path a failure is shown and false is returned, so validateControls skips runSQL.
        /// </summary>
        private bool validateDB()
        {
            bool isDBOk = false;
            if (radCreate.EditValue == "Create DB")
            {
                SqlConnection dbconn = new SqlConnection();
                dbconn.ConnectionString = "SERVER = " + cmbServerName.Text.Trim() + "; DATABASE = master; User ID = " + txtUserName.Text.Trim() + "; Pwd =" + txtPassword.Text.Trim() + "";
                // Names are bracket-quoted with ] doubled, and the file prefix has ' doubled, so a
                // name a]b becomes [a]]b] and a path x'y becomes x''y inside the string literal.
                string dbName = "[" + txtDBName.Text.Trim().Replace("]", "]]") + "]";
                string logName = "[" + (txtDBName.Text.Trim() + "_log").Replace("]", "]]") + "]";
                // Example: folder C:\Data and name Shop give the files C:\Data\Shop.mdf and
                // C:\Data\Shop_log.ldf.
                string filePrefix = (txtDBFilePath.Text.Trim() + "\\" + txtDBName.Text.Trim()).Replace("'", "''");
                string sql = " CREATE DATABASE " + dbName + " ON PRIMARY "
                    + " (NAME = " + dbName + ",  FILENAME = '" + filePrefix + ".mdf',  SIZE = 5MB, FILEGROWTH =1024KB) "
                    + " LOG ON (NAME =" + logName + ",  FILENAME = '" + filePrefix + "_log.ldf',  SIZE = 2MB,  FILEGROWTH =1024KB) ";
                SqlCommand sqlCommand = new SqlCommand(sql, dbconn);
                try
                {
                    dbconn.Open();
                    sqlCommand.ExecuteNonQuery();
                    isDBOk = true;
                }
                catch (Exception ex)
                {
                    ErrorLog.WriteToFile(errorFile, "validateDB", ex.Message);
                    MessageBox.Show(ex.ToString(), "Create Database", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                finally
                {
                    dbconn.Close();
                }
            }
            else
            {
                string con = "Data Source=" + cmbServerName.Text.Trim() + ";Initial Catalog=" + "master" + ";User Id=" + txtUserName.Text.Trim() + ";Password=" + txtPassword.Text.Trim();
                string sql = "select * from master.dbo.sysdatabases where name=@name";
                // This branch reuses the shared sqlConnection field, which runSQL replaces again
                // later.
                sqlConnection = new SqlConnection(con);
                SqlCommand sqlCommand = new SqlCommand(sql, sqlConnection);
                sqlCommand.Parameters.AddWithValue("@name", txtDBName.Text.Trim());
                try
                {
                    sqlConnection.Open();
                    SqlDataReader dr = sqlCommand.ExecuteReader();
                    // HasRows is true when a row with the name passed as the parameter exists; the
                    // name is never placed into the SQL text.
                    isDBOk = dr.HasRows;

                    sqlConnection.Close();
                }
                catch (Exception ex)
                {
                    isDBOk = false;
                    if (sqlConnection.State == System.Data.ConnectionState.Open)
                        sqlConnection.Close();
                    ErrorLog.WriteToFile(errorFile, "validateDB", ex.Message);
                    ErrorLog.WriteToFile(errorFile, "validateDB", ex.StackTrace);
                    MessageBox.Show(ex.Message);
                }
            }
            return isDBOk;
        }

        /// <summary>
        /// Returns str2 when str1 is null or holds only space characters; tabs and other whitespace
        /// do not count. Example: isnull("  ", "") gives "", isnull("Client", "") gives "Client".
        /// Radio values pass through Convert.ToString first, so a null EditValue compares as an
        /// empty string.
        /// </summary>
        public static string isnull(string str1, string str2)
        {
            if ((str1 == null) || (str1.Replace(" ", "") == ""))
                return str2;
            else
                return str1;
        }

        /// <summary>
        /// In bat-file mode unpacks the Client package beside the executable into a fresh
        /// DBSynchronizer\DBSynchronizerFolder while a wait form shows; in normal mode it does
        /// nothing and returns true.
        /// </summary>
        private bool ExtractFile()
        {
            bool isExtracted = false;
            try
            {
                if (isnull(Convert.ToString(rgExecutionType.EditValue), "") == "Bat File Execution")
                {
                    if (!splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.ShowWaitForm();
                    splashScreenManager1.SetWaitFormCaption("Extracting Data...");
                    // Only the Client choice sets a file name; for other types this stays empty,
                    // File.Exists is false and the missing-file message appears.
                    string currentFileName = "";

                    if (isnull(Convert.ToString(rgFileType.EditValue), "") == "Client")
                    {
                        currentFileName = Application.StartupPath + "\\" + Global_Data.App_Client_DBConfigFileName;
                    }
                    string directoryName = Application.StartupPath + "\\DBSynchronizer";
                    if (File.Exists(currentFileName))
                    {
                        if (!Directory.Exists(directoryName))
                            Directory.CreateDirectory(directoryName);
                        if (isnull(Convert.ToString(rgFileType.EditValue), "") == "Client")
                            directoryName += "\\DBSynchronizerFolder";

                        // The target is emptied first so files from an earlier package are not run
                        // again by runSQL.
                        if (Directory.Exists(directoryName))
                            Directory.Delete(directoryName, true);
                        Directory.CreateDirectory(directoryName);

                        using (ZipFile zip = ZipFile.Read(currentFileName))
                        {
                            foreach (ZipEntry entry in zip)
                            {
                                // Each entry is extracted with the shared key, overwriting
                                // silently. isExtracted turns true with the first entry, so an
                                // archive with no entries returns false.
                                entry.ExtractWithPassword(directoryName, ExtractExistingFileAction.OverwriteSilently, Global_Data.HiddenDBCKey);
                                isExtracted = true;
                            }
                        }
                    }
                    else
                    {
                        isExtracted = false;
                        if (splashScreenManager1.IsSplashFormVisible)
                            splashScreenManager1.CloseWaitForm();
                        MessageBox.Show("Can't Get .dat File From Application Path.", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    isExtracted = true;
                }

            }
            catch (Exception ex)
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                isExtracted = false;
                // Access-denied is told apart only by matching this text in the exception message.
                if (ex.Message.Contains("is denied."))
                    MessageBox.Show("Please Run The Application as Administrator.", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Problem While Get .dat File.", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ErrorLog.WriteToFile(errorFile, "ExtractFile", ex.Message);
                ErrorLog.WriteToFile(errorFile, "ExtractFile", ex.StackTrace);
            }

            // Closed here as well because the success path leaves the wait form open.
            if (splashScreenManager1.IsSplashFormVisible)
                splashScreenManager1.CloseWaitForm();
            return isExtracted;

        }

        /// <summary>
        /// Load Settings for Last DB Settings
        /// </summary>
        private void loadSettings()
        {
            // Reads the child elements of DBSettings into a name-to-text dictionary. The
            // DBSettings start tag is stepped over, each child's name becomes the key, and the
            // inner loop reads up to that child's end tag, keeping its last text node as the
            // value.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;
            settings.IgnoreProcessingInstructions = true;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            XmlReader reader = XmlReader.Create(Application.StartupPath + "\\DBSynchronizer.xml", settings);
            string key = "";
            string value = "";
            while (reader.Read())
            {
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.Name == "DBSettings")
                            reader.Read();
                        key = reader.Name;
                        while (reader.NodeType != XmlNodeType.EndElement)
                        {
                            reader.Read();
                            if (reader.NodeType == XmlNodeType.Text)
                            {
                                value = reader.Value;
                            }
                        }
                        // A repeated element name makes Add throw.
                        dic.Add(key, value);
                    }
                    else reader.Read();
                }
            }

            reader.Close();
            // The connection fields come from the application's current connection, not the saved
            // file; only LogPath is taken from the dictionary, and the indexer throws if it is
            // missing.
            GetConnectionDetails();

            txtLogFile.Text = dic["LogPath"];
        }


        /// <summary>
        /// Fills server, database, user and password from the program's current connection string,
        /// and points the script box at the package file when it exists. For a type other than
        /// Client both strings stay empty, so the fields are cleared and the script box shows the
        /// prompt text.
        /// </summary>
        private void GetConnectionDetails()
        {
            try
            {
                Data_File objData = new Data_File();
                string connStr = "";
                string packageFile = "";
                if (isnull(Convert.ToString(rgFileType.EditValue), "") == "Client")
                {
                    connStr = Data_File.dbConn;
                    packageFile = Application.StartupPath + "\\" + Global_Data.App_Client_DBConfigFileName;
                }
                SqlConnectionStringBuilder sqlSourceConnection = new SqlConnectionStringBuilder(connStr);
                string serverName = sqlSourceConnection.DataSource;
                string databaseName = sqlSourceConnection.InitialCatalog;
                string userName = sqlSourceConnection.UserID;
                string password = sqlSourceConnection.Password;
                cmbServerName.Text = serverName;
                txtDBName.Text = databaseName;
                txtPassword.Text = password;
                txtUserName.Text = userName;
                if (File.Exists(packageFile))
                    txtScriptPath.Text = packageFile;
                else
                    txtScriptPath.Text = "Provide Execution File For DBSynchronizer";
            }
            catch (Exception ex)
            {
                ErrorLog.WriteToFile(errorFile, "FrmDBSynchronizer : GetConnectionDetails", ex.Message);
                ErrorLog.WriteToFile(errorFile, "FrmDBSynchronizer : GetConnectionDetails", ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks the network for SQL Server instances and keeps only those whose server name is this
        /// machine's, adding name\instance or the bare name for a default instance. Items are
        /// appended without clearing, so each F2 press can add the same entries again.
        /// </summary>
        private void loadServerNames()
        {
            try
            {

                string MachineName = System.Environment.MachineName;

                DataTable table = SqlDataSourceEnumerator.Instance.GetDataSources();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    if (MachineName == table.Rows[i]["ServerName"].ToString())
                    {
                        if (table.Rows[i]["InstanceName"] as string != null)
                            cmbServerName.Properties.Items.Add(table.Rows[i]["ServerName"] + "\\" + table.Rows[i]["InstanceName"]);
                        else
                            cmbServerName.Properties.Items.Add(table.Rows[i]["ServerName"].ToString() + table.Rows[i]["InstanceName"]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// With Default checked the file folder is the startup folder: FileInfo over the startup
        /// path plus DataPath gives that folder as DirectoryName, for example C:\App for
        /// C:\App\DataPath.
        /// </summary>
        private void FrmDBSynchronizer_Load(object sender, EventArgs e)
        {
            txtDBFilePath.ReadOnly = true;
            if (chkDefault.Checked)
            {
                string databaseFilePath = Application.StartupPath + "\\\\DataPath";
                System.IO.FileInfo workingDirectory = new FileInfo(databaseFilePath);
                txtDBFilePath.Text = workingDirectory.DirectoryName;
            }
            else
            {
                txtDBFilePath.ReadOnly = false;
            }
            loadServerNames();

        }

        /// <summary>
        /// F2 toggles the drop-down; opening it also reruns the instance search.
        /// </summary>
        private void cmbServerName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F2)
                {
                    if (this.cmbServerName.IsPopupOpen == false)
                    {
                        cmbServerName.ShowPopup();
                        loadServerNames();
                    }
                    else
                        cmbServerName.ClosePopup();
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }

        }

        private void cmbServerName_Leave(object sender, EventArgs e)
        {
            try
            {
                // Skipped while the caption reads Exit, which validateControls sets before its
                // message boxes, so leaving the box during or after a run does not prompt again.
                if (btnProceed.Text == "E&xit") return;

                // A blank server keeps focus in the box with a prompt; otherwise focus jumps to
                // the database name.
                if (cmbServerName.Text != "" & cmbServerName.Text != null)
                {
                    txtDBName.Focus();
                }
                else
                {
                    MessageBox.Show("Please Enter The Server Name");
                    cmbServerName.Focus();
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Checking restores the startup folder and locks the box; unchecking clears it and makes
        /// it editable.
        /// </summary>
        private void chkDefault_EditValueChanged(object sender, EventArgs e)
        {
            if (chkDefault.Checked)
            {
                string databaseFilePath = Application.StartupPath + "\\\\DataPath";
                System.IO.FileInfo workingDirectory = new FileInfo(databaseFilePath);
                txtDBFilePath.Text = workingDirectory.DirectoryName;
                txtDBFilePath.ReadOnly = true;
            }
            else
            {
                txtDBFilePath.ReadOnly = false;
                txtDBFilePath.Text = "";
            }
        }
        private void rgFileType_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                GetConnectionDetails();

            }
            catch (Exception ex)
            {
                ErrorLog.WriteToFile(errorFile, "FrmDBSynchronizer : rgFileType_EditValueChanged", ex.Message);
                ErrorLog.WriteToFile(errorFile, "FrmDBSynchronizer : rgFileType_EditValueChanged", ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Bat-file mode refills the fields and shows the package path in a locked box; normal mode
        /// clears the box so a script root can be typed.
        /// </summary>
        private void rgExecutionType_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isnull(Convert.ToString(rgExecutionType.EditValue), "") == "Bat File Execution")
                {
                    GetConnectionDetails();
                    txtScriptPath.ReadOnly = true;
                    txtScriptPath.Enabled = false;
                }
                else
                {
                    txtScriptPath.Text = "";
                    txtScriptPath.Enabled = true;
                    txtScriptPath.ReadOnly = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteToFile(errorFile, "FrmDBSynchronizer : rgExecutionType_EditValueChanged", ex.Message);
                ErrorLog.WriteToFile(errorFile, "FrmDBSynchronizer : rgExecutionType_EditValueChanged", ex.StackTrace);
            }
        }

        /// <summary>
        /// Uses a new dialog rather than the designer's folderBrowserDialog1; Cancel leaves the
        /// path unchanged.
        /// </summary>
        private void btnPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbdialog = new FolderBrowserDialog();
            fbdialog.ShowNewFolderButton = true;
            DialogResult diaResult = fbdialog.ShowDialog();
            if (diaResult.Equals(DialogResult.OK))
            {
                txtDBFilePath.Text = fbdialog.SelectedPath;
            }
        }

        /// <summary>
        /// Switching between Create and Update resets the caption so a finished run can be started
        /// again; btnProceed_Click unlocks this group on each click and locks it after success.
        /// </summary>
        private void radCreate_EditValueChanged(object sender, EventArgs e)
        {
            btnProceed.Text = "&Proceed";
        }
    }
}
