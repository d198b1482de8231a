/*
 * Drives the login, the main window and the screens it opens through Ui.Run, whose second delegate
 * sees each form as it appears and answers with a button to press, "close", or null to leave it
 * alone. After each run the test checks the messages collected in Ui.Messages, the session fields
 * on Data_File and rows in the shared database. Ui.Messages keeps growing across tests, so each
 * test records its count before the run and skips to that point afterwards. Query reads with a new
 * Data_File on the connection already set, so it sees what the forms wrote.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SmartAccess;
using TorneVel.POS;
using Xunit;
using ZalreTro.TORVEZA_CommanForms;

namespace LotusBilling.Tests
{
    /// <summary>
    /// The login, the main window and the screens it opens.
    /// </summary>
    [Collection("Database")]
    public class ScreenTests
    {
        /// <summary>
        /// Each call builds a fresh Data_File and returns the whole result; callers index Rows[0]
        /// directly, so they need at least one row to come back.
        /// </summary>
        private static DataTable Query(string sql) { return new Data_File().GetDataByCommandText(sql); }

        /// <summary>
        /// Finds the control by its field name through Ui.Field, not by its caption, and sets its
        /// Text as typing would.
        /// </summary>
        private static void Type(Form form, string field, string text) { Ui.Field<Control>(form, field).Text = text; }

        [Fact]
        public void LoginChecksTheUserRecordsTheSessionAndTheLogout()
        {
            // Messages from earlier tests stay in the list; only those after this count belong to
            // this run.
            int before = Ui.Messages.Count;
            // Set inside the run but asserted after it, together with the collected messages.
            bool stayed = true;
            Ui.Run(() =>
            {
                FrmLogin login = new FrmLogin();
                login.Show();
                // The first three clicks go through the validation in order: no user name, then no
                // password, then a wrong password. Each gives one of the three messages asserted
                // after the run, in that order.
                Ui.Click(login, "Login");
                Type(login, "txtUserName", "admin");
                Ui.Click(login, "Login");
                Type(login, "txtPassword", "wrong");
                Ui.Click(login, "Login");
                // After the wrong password the login must still be showing and the main window
                // must not.
                stayed = login.Visible && !FrmMainWindow.Default.Visible;
                Type(login, "txtPassword", "admin");
                Ui.Click(login, "Login");
                Assert.True(FrmMainWindow.Default.Visible && !login.Visible);
                // While the main window is open, the newest logindetails row for admin must read
                // Y.
                Assert.Equal("Y", Convert.ToString(Query("select active from logindetails where loginname = 'admin' order by id desc").Rows[0][0]));
                // Closing the main window must also dispose the login, and the same row turns to
                // N, which is checked after the run.
                FrmMainWindow.Default.Close();
                Assert.True(login.IsDisposed);
            }, form => Ui.MessageText(form) != null ? "OK" : null);
            Assert.Equal(new[] { "Enter the User Name.", "Enter the Password.", "Invalid User Name or Password." }, Ui.Messages.Skip(before));
            Assert.True(stayed);
            // The session fields keep the user, employee, location and this machine's name even
            // after the windows have closed.
            Assert.Equal("admin", Data_File.S_LOGNAME);
            Assert.Equal("1", Data_File.S_EMPID);
            Assert.Equal("1", Data_File.S_LOCCODE);
            Assert.Equal(Environment.MachineName, Data_File.S_TERMINAL);
            // The logout was recorded: the same latest row now reads N.
            Assert.Equal("N", Convert.ToString(Query("select active from logindetails where loginname = 'admin' order by id desc").Rows[0][0]));
        }

        /// <summary>
        /// Clicks every button on the main window in turn and records the type name of the visible
        /// form each click leaves on top, closing it before the next click. The expected list fixes
        /// both which entries open a screen and in what order.
        /// </summary>
        [Fact]
        public void EachMainWindowEntryOpensItsScreen()
        {
            List<string> opened = new List<string>();
            Ui.Run(() =>
            {
                FrmMainWindow main = FrmMainWindow.Default;
                main.Show();
                foreach (Button button in Ui.All(main).OfType<Button>().ToList())
                {
                    Ui.Click(main, button.Text);
                    // DoEvents lets a form opened by the click become visible before the search
                    // for it.
                    Application.DoEvents();
                    // The last visible open form that is not the main window counts as the one
                    // just opened; a button that opens nothing adds no entry.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != main);
                    if (top != null) { opened.Add(top.GetType().Name); top.Close(); }
                }
                main.Close();
            }, form =>
            {
                if (Ui.MessageText(form) != null) return "OK";
                // The synchroniser and the Bill Printing input box are recorded here as they
                // appear, not by the loop's search; the input box is cancelled so that no bill is
                // requested.
                if (form is DBSynchronizer.FrmDBSynchronizer) { opened.Add(form.GetType().Name); return "close"; }
                if (form.Text == "Bill Printing") { opened.Add("InputBox"); return "Cancel"; }
                return null;
            });
            // Seven entries in button order: five report and HR screens, then the input box, then
            // the synchroniser.
            Assert.Equal(new[] { "FrmSalesAnalysisReport", "FrmCashAnalysisReport", "FrmCollectionSalesAnalysisReport", "FrmDailyAttendanceReport", "FrmAddLeaveCategory", "InputBox", "FrmDBSynchronizer" }, opened);
        }

        /// <summary>
        /// As Program.Main joins them: Exit in the synchroniser shown at start lets the login
        /// follow; the main window's entry opens a new synchroniser, whose Exit ends the program
        /// with the logout recorded.
        /// </summary>
        [Fact]
        public void SynchronizerExitEndsTheProgramOnlyFromTheMainWindow()
        {
            // A set, so each synchroniser instance is pressed only once: Add returns false if the
            // handler sees the same form again.
            HashSet<Form> synchronizers = new HashSet<Form>();
            bool ended = false;
            // The highest id before the run, or 0 when the table is empty because of coalesce;
            // only rows above it belong to this run.
            int last = Convert.ToInt32(Query("select coalesce(max(id), 0) from logindetails").Rows[0][0]);
            Ui.Run(() =>
            {
                // Follows the start-up order: the synchroniser as a dialog, then the login as the
                // main form of the message loop. ended becomes true only once Application.Run
                // returns.
                DBSynchronizer.FrmDBSynchronizer.Default.ShowDialog();
                Application.Run(new FrmLogin());
                ended = true;
            }, form =>
            {
                if (Ui.MessageText(form) != null) return "OK";
                // Fills in both fields and answers Login, so the main window follows.
                if (form is FrmLogin) { Type(form, "txtUserName", "admin"); Type(form, "txtPassword", "admin"); return "Login"; }
                // The main window is answered with its DB Synchronizer entry, which opens the
                // second synchroniser.
                if (form is FrmMainWindow) return "DB Synchronizer";
                if (form is DBSynchronizer.FrmDBSynchronizer && synchronizers.Add(form))
                {
                    // Proceed, then the same button as Exit (hidden tabs hold other Exit buttons).
                    Button proceed = Ui.Field<Button>(form, "btnProceed");
                    // Queued with BeginInvoke, so both clicks run on the form's message loop after
                    // it has finished opening, not inside the handler.
                    form.BeginInvoke(new Action(() => { proceed.PerformClick(); proceed.PerformClick(); }));
                }
                return null;
            });
            Assert.True(ended);
            // Exactly two: the one shown at start-up and the one opened from the main window.
            Assert.Equal(2, synchronizers.Count);
            // Only rows added during this run; the first one must show admin logged out, with a
            // logout time filled in.
            DataTable login = Query("select active, logouttime from logindetails where loginname = 'admin' and id > " + last);
            Assert.Equal("N", Convert.ToString(login.Rows[0]["active"]));
            Assert.NotEqual("", Convert.ToString(login.Rows[0]["logouttime"]));
        }

        /// <summary>
        /// Saves a first category if the table is empty, then adds a row and changes the first
        /// row's count, saves, reopens the form, and checks that both changes came back from the
        /// database.
        /// </summary>
        [Fact]
        public void LeaveCategoriesAreAddedSavedAndUpdated()
        {
            int before = Ui.Messages.Count;
            Ui.Run(() =>
            {
                ZalreTro.HRAndPayroll.FrmAddLeaveCategory frm = ZalreTro.HRAndPayroll.FrmAddLeaveCategory.Default;
                frm.Show();
                // The form's DataTable field is read directly, and read again after each Save and
                // Add so that the test always uses the table the form currently holds.
                DataTable grid = Ui.Field<DataTable>(frm, "dtLeaveCategoryLoad");
                if (Query("select id from addleavecategory").Rows.Count == 0)
                {
                    // The first category is typed into the placeholder row.
                    grid.Rows[0]["ItemName"] = "Annual Leave";
                    grid.Rows[0]["LeaveCount"] = 10;
                    Ui.Click(frm, "Save");
                    grid = Ui.Field<DataTable>(frm, "dtLeaveCategoryLoad");
                }
                int count = grid.Rows.Count;
                Ui.Click(frm, "Add");
                grid = Ui.Field<DataTable>(frm, "dtLeaveCategoryLoad");
                // Add appends exactly one row, at index count, the first free position.
                Assert.Equal(count + 1, grid.Rows.Count);
                grid.Rows[count]["ItemName"] = "Casual Leave " + count;
                // Row 0 is an existing category, so saving it is an update; its ID is kept so the
                // row can be found after reopening.
                grid.Rows[0]["LeaveCount"] = 12;
                string updated = Convert.ToString(grid.Rows[0]["ID"]);
                Ui.Click(frm, "Save");
                frm.Close();
                // Reopened through Default so that the checks below see what was stored, not the
                // grid that was edited.
                frm = ZalreTro.HRAndPayroll.FrmAddLeaveCategory.Default;
                frm.Show();
                grid = Ui.Field<DataTable>(frm, "dtLeaveCategoryLoad");
                Assert.Equal(count + 1, grid.Rows.Count);
                // DataTable.Select picks the updated row by ID from the reloaded grid.
                Assert.Equal("12", Convert.ToString(grid.Select("ID = " + updated)[0]["LeaveCount"]));
                Assert.Contains(grid.Rows.Cast<DataRow>(), r => Convert.ToString(r["ItemName"]) == "Casual Leave " + count);
                frm.Close();
            }, form => Ui.MessageText(form) != null ? "OK" : null);
            // The update message must appear and the not-saved message must not.
            Assert.Contains("LeaveCategory Update Sucessfully..", Ui.Messages.Skip(before));
            Assert.DoesNotContain("LeaveCategory not Saved Sucessfully..", Ui.Messages.Skip(before));
        }

        /// <summary>
        /// Inserts a client and a two-item invoice directly through BOClientDetails, then asks for
        /// that invoice through the main window's Bill Printing entry and checks the print fields.
        /// </summary>
        [Fact]
        public void BillPrintingPreviewsTheInvoiceAskedFor()
        {
            ZalreTro.BOClientDetails.SpClientDetails("Insert", 0, "Bill Client", "BC01", "1 Main Road", "India", "bc@example.com", "GST01", "044", "98400", "", false, null, "");
            int client = Convert.ToInt32(Query("select id from clientdetails where clientcode = 'BC01' order by id desc").Rows[0][0]);
            // Returns the new invoice's id. The item fields go as parallel pipe-separated lists,
            // one value per item, so each list here has two values.
            int invoice = ZalreTro.BOClientDetails.spInvoiceBill("Insert", 0, "", DateTime.Today, DateTime.Today.AddDays(30), client, 0, 140, 7, 0, 147, false, "Thank you",
                "1|2", "1|1", "Pen|Book", "Blue pen|Note book", "40|100", "2|1", "80|100");
            string invoiceNo = Convert.ToString(Query("select invoiceno from invoicebillmaster where id = " + invoice).Rows[0][0]);
            bool previewed = false;
            // Reset so that only a preview started by this run can set previewed.
            POS_PrintMethod.PrintFlag = 0;
            Ui.Run(() =>
            {
                FrmMainWindow main = FrmMainWindow.Default;
                main.Show();
                Ui.Click(main, "Bill Printing");
                main.Close();
            }, form =>
            {
                // The input box gets the invoice number in its first text box and is then
                // confirmed.
                if (form.Text == "Bill Printing") { Ui.All(form).OfType<TextBox>().First().Text = invoiceNo; return "OK"; }
                // A print preview counts only while PrintFlag is 1, and is then closed.
                if (form is PrintPreviewDialog && POS_PrintMethod.PrintFlag == 1) { previewed = true; return "close"; }
                return Ui.MessageText(form) != null ? "OK" : null;
            });
            Assert.True(previewed);
            // The print fields must describe the invoice that was asked for: its number, id,
            // client id as text, and today's date.
            Assert.Equal(invoiceNo, POS_PrintMethod.BillNo);
            Assert.Equal(invoice, POS_PrintMethod.InvoiceID);
            Assert.Equal(client.ToString(), POS_PrintMethod.ClientCode);
            Assert.Equal(DateTime.Today, Convert.ToDateTime(POS_PrintMethod.BillDate));
        }
    }
}
