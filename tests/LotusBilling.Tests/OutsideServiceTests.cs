/*
 * Drives the program's calls to an SMS gateway, an SMTP server, a print spooler and its password
 * migration, then reads each result back from where it landed: a message log, .eml files, a spool
 * file or the database. Folder picks each output directory from an environment variable, with a
 * default under /tmp. Tag makes every subject, text and key unique, so assertions can search
 * shared logs and tables without matching earlier runs. The migration test rewrites every stored
 * password, runs the conversion, checks the result and restores the original values through the
 * Sql helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using MilaNo;
using SmartAccess;
using TORVEZA.Common;
using Xunit;
using ZalreTro;

namespace LotusBilling.Tests
{
    /// <summary>
    /// The outside services and the password migration, each through the program's own call:
    /// delivered to its stand-in (SMS gateway, SMTP server, spooler, AESCrypt), and read back
    /// where it arrived.
    /// </summary>
    [Collection("Database")]
    public class OutsideServiceTests
    {
        private static string Folder(string variable, string fallback)
        {
            // An unset variable and an empty one both fall back to the default path.
            return string.IsNullOrEmpty(Environment.GetEnvironmentVariable(variable)) ? fallback : Environment.GetEnvironmentVariable(variable);
        }

        /// <summary>
        /// The first 8 hex digits of a fresh GUID; short, but unique enough that text from other
        /// runs never matches.
        /// </summary>
        private static string Tag() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// The gateway appends every message it accepts to this one file, so tests look for their
        /// own tagged line and not for the file's whole content.
        /// </summary>
        private static string SmsLog() { return File.ReadAllText(Path.Combine(Folder("LOTUS_SMS_DIR", "/tmp/sms"), "messages.txt")); }

        [Fact]
        public void SmsReachesTheGateway()
        {
            // SendSMS builds its request from this static field, so it is set before every send;
            // the log line it expects is tab, number, tab, text, newline.
            Data_File.S_HostLink = "http://127.0.0.1:8025/send?mobile=";
            string text = "Bill " + Tag() + " paid, thank you";
            Assert.True(Global.SendSMS("+94771234567", text));
            Assert.Contains("\t+94771234567\t" + text + "\n", SmsLog());
            // '#', '+', '&' and '%' all have a meaning in a query string, so the text must be
            // encoded on the way for it to arrive exactly as sent.
            text = "Bill #" + Tag() + ": 2+1 free & 10% off";
            Assert.True(Global.SendSMS("+94771234567", text));
            Assert.Contains("\t+94771234567\t" + text + "\n", SmsLog());
        }

        [Fact]
        public void SmsRefusedByTheGatewayIsNotSent()
        {
            Data_File.S_HostLink = "http://127.0.0.1:8025/send?mobile=";
            string text = "Refused " + Tag();
            // A number with letters is expected to be rejected, with SendSMS returning false and
            // nothing written to the log.
            Assert.False(Global.SendSMS("12ab", text));
            Assert.DoesNotContain(text, SmsLog());
        }

        [Fact]
        public void MailArrivesAtTheSmtpServer()
        {
            string subject = "Invoice " + Tag();
            CommonMethod.EmailResult result = CommonMethod.sendMail("billing@example.com", "secret", "client@example.com", subject, "Your invoice is attached.");
            // On failure the result's Exception becomes the assertion message, so the SMTP error
            // shows in the test output.
            Assert.True(result.status, Convert.ToString(result.Exception));
            // Single needs exactly one stored mail with this subject, which the tag makes certain
            // even when many runs share the folder.
            string mail = Directory.GetFiles(Folder("LOTUS_SMTP_DIR", "/tmp/smtp"), "*.eml").Select(File.ReadAllText).Single(m => m.Contains("Subject: " + subject));
            Assert.Contains("From: billing@example.com", mail);
            Assert.Contains("To: client@example.com", mail);
            // The blank line (CRLF CRLF) ends the headers, so the body must start right after it.
            Assert.Contains("\r\n\r\nYour invoice is attached.", mail);
        }

        [Fact]
        public void RawTextReachesThePrinterSpool()
        {
            string printer = "Outside " + Tag();
            // The spooler writes each job to a file named after its printer, so a tagged printer
            // name gives a file no other test touches.
            string file = Path.Combine(Folder("LOTUS_SPOOL_DIR", "/tmp/spool"), printer);
            Assert.True(CommonMethod.RawPrinterHelperCap.SendStringToPrinter(printer, "Bill 42\r\nTotal ₹100.00\r\n"));
            // The expected text ends with one NUL character. The '₹' checks that a non-ASCII
            // character comes through unchanged.
            Assert.Equal("Bill 42\r\nTotal ₹100.00\r\n\0", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void MigrationStoresEveryPasswordReencrypted()
        {
            // AESEncrypt is private and static, so it is reached by reflection. It produces the
            // stored form that the migration expects to find.
            Func<string, string> aesEncrypt = text => (string)typeof(AEStoTORVEZAEncrypt).GetMethod("AESEncrypt", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { text });
            string tag = Tag();
            // One row in each of the three tables makes sure every table has a password to
            // migrate, even in an empty database.
            Sql("INSERT INTO UserSetting (ENTID, EMPID, USERNAME, LOGGINNAME, PASSWORD) VALUES (@p1, @p1, @p2, @p2, @p3)", "M" + tag, "mig" + tag, "user-secret");
            Sql("INSERT INTO LocationMaster (LocationCode, LocationName, PASSWORD) VALUES (@p1, @p2, @p3)", "L" + tag, "Branch " + tag, "location-secret");
            Sql("INSERT INTO COMPANYMASTER (companycode, companyname, PASSWORD) VALUES (@p1, @p2, @p3)", "C" + tag, "Company " + tag, "company-secret");
            // Before the migration every stored password is AES-encrypted. Each entry: table, key
            // column, key, stored value to restore afterwards.
            List<string[]> rows = new List<string[]>();
            foreach (string[] t in new[] { new[] { "UserSetting", "ENTID" }, new[] { "LocationMaster", "LocationCode" }, new[] { "COMPANYMASTER", "companycode" } })
                foreach (DataRow row in Sql("SELECT " + t[1] + ", PASSWORD FROM " + t[0] + " WHERE PASSWORD IS NOT NULL").Rows)
                {
                    rows.Add(new[] { t[0], t[1], Convert.ToString(row[0]), Convert.ToString(row[1]) });
                    // Each password becomes AES of "pw " plus its key. The expected plaintext
                    // therefore follows from the key alone, for example key L1a2b3c4d gives "pw
                    // L1a2b3c4d". The original value is kept in rows.
                    Sql("UPDATE " + t[0] + " SET PASSWORD = @p1 WHERE " + t[1] + " = @p2", aesEncrypt("pw " + row[0]), Convert.ToString(row[0]));
                }

            // Convertion rewrites the passwords of all three tables in place, so it must run only
            // after every row holds its AES form.
            AEStoTORVEZAEncrypt.Convertion();

            foreach (string[] p in rows)
            {
                string stored = Convert.ToString(Sql("SELECT PASSWORD FROM " + p[0] + " WHERE " + p[1] + " = @p1", p[2]).Rows[0][0]);
                // The stored value must no longer be the plaintext, yet ConvertDecryptString must
                // give it back. The original value is then written back.
                Assert.NotEqual("pw " + p[2], stored);
                Assert.Equal("pw " + p[2], NORRIVIO.Common.ConvertEncrypt.ConvertDecryptString(stored));
                Sql("UPDATE " + p[0] + " SET PASSWORD = @p1 WHERE " + p[1] + " = @p2", p[3], p[2]);
            }
            // Only the three tagged rows are deleted; every other row got its original password
            // back in the loop above.
            Sql("DELETE FROM UserSetting WHERE ENTID = @p1", "M" + tag);
            Sql("DELETE FROM LocationMaster WHERE LocationCode = @p1", "L" + tag);
            Sql("DELETE FROM COMPANYMASTER WHERE companycode = @p1", "C" + tag);
        }

        private static DataTable Sql(string text, params string[] values)
        {
            using (SqlConnection conn = new SqlConnection(Data_File.dbConn))
            using (SqlCommand cmd = new SqlCommand(text, conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + (i + 1), values[i]);
                DataTable table = new DataTable();
                new SqlDataAdapter(cmd).Fill(table);
                return table;
            }
        }
    }
}
