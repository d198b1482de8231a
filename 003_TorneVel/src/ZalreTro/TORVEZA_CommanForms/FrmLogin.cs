/*
 * A login dialog built entirely in code. On Login it rejects an empty name or password, then reads
 * every UserSetting row with the typed name. It decrypts each row's stored password and compares
 * it with the typed one. On a match it fills the static Data_File session fields, records the
 * login, shows the shared main window and hides itself. When that window closes, the handler
 * records the logout and closes this form, so the form's lifetime follows the main window's.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LBA.DataObjects;
using MilaNo;
using NORRIVIO.Common;
using SmartAccess;
using Utility;

namespace ZalreTro.TORVEZA_CommanForms
{
    /// <summary>
    /// Checks the user name and password against UserSetting (stored encrypted), sets the session
    /// values, records the login and opens the main window. Closing the main window records the
    /// logout and ends the program.
    /// </summary>
    public class FrmLogin : XtraForm
    {
        /// <summary>
        /// Set when the login comes from a POS terminal; the version check then does not open the
        /// DB synchroniser.
        /// </summary>
        public static bool IsPOSLogin = false;

        /// <summary>
        /// The controls are created with the form, so the constructor only places them and wires
        /// their events.
        /// </summary>
        private TextEdit txtUserName = new TextEdit();
        private TextEdit txtPassword = new TextEdit();
        private SimpleButton btnLogin = new SimpleButton();
        private SimpleButton btnExit = new SimpleButton();

        public FrmLogin()
        {
            Text = "Login";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            ClientSize = new Size(360, 190);
            BackgroundImage = ZalreTro.Properties.Resources.LoginScreenBackNew;
            BackgroundImageLayout = ImageLayout.Stretch;
            Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            Label lblUser = new Label { Text = "User Name", Location = new Point(30, 35), AutoSize = true, BackColor = Color.Transparent };
            Label lblPassword = new Label { Text = "Password", Location = new Point(30, 75), AutoSize = true, BackColor = Color.Transparent };
            txtUserName.Location = new Point(130, 32);
            txtUserName.Size = new Size(190, 22);
            txtPassword.Location = new Point(130, 72);
            txtPassword.Size = new Size(190, 22);
            txtPassword.Properties.PasswordChar = '*';
            btnLogin.Text = "&Login";
            btnLogin.Location = new Point(130, 125);
            btnLogin.Size = new Size(90, 33);
            btnLogin.Click += btnLogin_Click;
            btnExit.Text = "E&xit";
            btnExit.Location = new Point(230, 125);
            btnExit.Size = new Size(90, 33);
            btnExit.Click += btnExit_Click;
            Controls.AddRange(new Control[] { lblUser, txtUserName, lblPassword, txtPassword, btnLogin, btnExit });
            // Pressing Enter anywhere on the form runs btnLogin_Click.
            AcceptButton = btnLogin;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the user name is trimmed. Spaces in the password are kept and take part in
                // the comparison.
                if (txtUserName.Text.Trim() == "")
                {
                    MessageBox.Show("Enter the User Name.", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtUserName.Focus();
                    return;
                }
                if (txtPassword.Text == "")
                {
                    MessageBox.Show("Enter the Password.", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtPassword.Focus();
                    return;
                }
                // The name is passed as a parameter rather than built into the SQL text, so quotes
                // in it cannot change the query.
                DataSet ds = DBTask.ExecuteDataset(Data_File.dbConn, CommandType.Text,
                    "select EMPID, LOGGINNAME, LOCCODE, [PASSWORD] from UserSetting where LOGGINNAME = @LOGGINNAME",
                    new SqlParameter("@LOGGINNAME", txtUserName.Text.Trim()));
                DataRow row = null;
                // Every returned row is checked. If two rows share the name and both passwords
                // match, the later row wins.
                foreach (DataRow user in ds.Tables[0].Rows)
                    if (ConvertEncrypt.ConvertDecryptString(Convert.ToString(user["PASSWORD"])) == txtPassword.Text) row = user;
                if (row == null)
                {
                    MessageBox.Show("Invalid User Name or Password.", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtPassword.Text = "";
                    txtPassword.Focus();
                    return;
                }
                Data_File.S_LOGNAME = CommonMethod.isnull(Convert.ToString(row["LOGGINNAME"]), "");
                Data_File.S_EMPID = CommonMethod.isnull(Convert.ToString(row["EMPID"]), "");
                Data_File.S_LOCCODE = CommonMethod.isnull(Convert.ToString(row["LOCCODE"]), "1");
                // The terminal is this machine's name, which ADD_LoginDetails and the later logout
                // update both receive.
                Data_File.S_TERMINAL = Environment.MachineName;
                Data_File.S_LOGIN_DATETIME = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                new Data_File().ADD_LoginDetails(Data_File.S_LOGNAME, Data_File.S_TERMINAL);
                // The handler is attached before the window is shown. Default builds a new window
                // after each close, so every login hooks the instance it actually shows.
                FrmMainWindow.Default.FormClosed += MainWindow_FormClosed;
                FrmMainWindow.Default.Show();
                // Hide rather than Close, because this form must stay alive to run
                // MainWindow_FormClosed when the main window shuts.
                Hide();
            }
            catch (Exception ex)
            {
                // Database or decryption errors are logged and shown, and the form stays open for
                // another attempt.
                ErrorLog.WriteToFile(Data_File.errorFile, "FrmLogin : btnLogin_Click", ex.Message);
                MessageBox.Show("Unable to Login, " + ex.Message, "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Uses the session name and terminal stored at login, so both values must be unchanged
            // since then.
            new Data_File().Update_LoginDetails(Data_File.S_LOGNAME, Data_File.S_TERMINAL, "N");
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
