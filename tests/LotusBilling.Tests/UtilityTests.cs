/*
 * Tests CommonMethod helpers, the SmartAccess converter, string encryption and connection failure,
 * none of which needs the shared database collection. Message boxes are answered through Ui.Run,
 * as in the other test classes. The unreachable-server test swaps the static Data_File.dbConn and
 * restores it in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MilaNo;
using Xunit;

namespace LotusBilling.Tests
{
    /// <summary>
    /// The utilities that need no database.
    /// </summary>
    public class UtilityTests
    {
        public UtilityTests()
        {
            // Runs in the constructor, so it runs before every test, since xUnit makes a new
            // instance for each.
            Install.Here();
        }

        [Fact]
        public void AmountInWordsUsesIndianGroups()
        {
            CommonMethod cm = new CommonMethod();
            // Indian grouping: 1,23,45,678 reads as one crore, twenty-three lakh, forty-five
            // thousand, six hundred and seventy-eight. "and" comes before the last part, and
            // follows the thousands directly when there are no hundreds, as in 1005.
            Assert.Equal("One Crore Twenty Three Lakh Forty Five Thousand Six Hundred and Seventy Eight", cm.ConvertAmountToWords(12345678));
            Assert.Equal("One Thousand and Five", cm.ConvertAmountToWords(1005));
            // Negatives are prefixed with Minus, and zero gives Zero rather than empty text.
            Assert.Equal("Minus Forty Two", cm.ConvertAmountToWords(-42));
            Assert.Equal("Zero", cm.ConvertAmountToWords(0));
        }

        [Fact]
        public void PeriodsFollowTheFinancialCalendar()
        {
            DateTime from, to;
            // The financial year runs from April to March, so a February date belongs to the year
            // that began the previous April.
            CommonMethod.GetPeriod(CommonMethod.FinanceFreqType.Annually, new DateTime(2021, 2, 10), out from, out to);
            Assert.Equal(new DateTime(2020, 4, 1), from);
            Assert.Equal(new DateTime(2021, 3, 31), to);
            // Quarters follow the calendar quarters: an August date falls in July to September.
            CommonMethod.GetPeriod(CommonMethod.FinanceFreqType.Quarterly, new DateTime(2026, 8, 14), out from, out to);
            Assert.Equal(new DateTime(2026, 7, 1), from);
            Assert.Equal(new DateTime(2026, 9, 30), to);
            // Weeks run Sunday to Saturday: Wednesday the 16th gives Sunday the 13th to Saturday
            // the 19th.
            CommonMethod.GetPeriod(CommonMethod.FinanceFreqType.Weekly, new DateTime(2026, 12, 16), out from, out to);
            Assert.Equal(new DateTime(2026, 12, 13), from);
            Assert.Equal(new DateTime(2026, 12, 19), to);
            // Months end on their last day: 28 for a February outside a leap year.
            CommonMethod.GetPeriod(CommonMethod.FinanceFreqType.Monthly, new DateTime(2026, 2, 14), out from, out to);
            Assert.Equal(new DateTime(2026, 2, 1), from);
            Assert.Equal(new DateTime(2026, 2, 28), to);
            DevExpress.XtraEditors.DateEdit fromEdit = new DevExpress.XtraEditors.DateEdit(), toEdit = new DevExpress.XtraEditors.DateEdit();
            // Daily fills both editors with today's date in dd/MM/yyyy and returns true.
            Assert.True(CommonMethod.FinancePeriodWiseReportsDateRun(CommonMethod.FinanceFreqType.Daily, fromEdit, toEdit));
            Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), fromEdit.Text);
            Assert.Equal(fromEdit.Text, toEdit.Text);
        }

        [Fact]
        public void TextHelpersKeepWhatTheyPromise()
        {
            // split keeps only digits and commas: spaces and letters are removed, so "1, 2a,3"
            // becomes "1,2,3".
            Assert.Equal("1,2,3", CommonMethod.split("1, 2a,3"));
            // isnull treats a string of spaces as empty but not a tab.
            Assert.Equal("x", CommonMethod.isnull("   ", "x"));
            Assert.Equal("\t", CommonMethod.isnull("\t", "x"));
            // datesign reads the day first, with either / or - as separator, and returns
            // DateTime.ToString in the current culture; a year-first date throws FormatException.
            Assert.Equal(new DateTime(2026, 12, 14).ToString(), CommonMethod.datesign("14/12/2026"));
            Assert.Equal(new DateTime(2026, 12, 14).ToString(), CommonMethod.datesign("14-12-2026"));
            Assert.Throws<FormatException>(() => CommonMethod.datesign("2026/12/14"));
        }

        [Fact]
        public void KeyFiltersBlockWhatTheyShould()
        {
            TextBox box = new TextBox();
            KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('5'), back = new KeyPressEventArgs('\b');
            // Handled set to true means the key is blocked: letters are blocked, while digits and
            // backspace pass.
            CommonMethod.CheckNumericwithoutdot(box, letter);
            CommonMethod.CheckNumericwithoutdot(box, digit);
            CommonMethod.CheckNumericwithoutdot(box, back);
            Assert.True(letter.Handled);
            Assert.False(digit.Handled);
            Assert.False(back.Handled);
            KeyPressEventArgs comma = new KeyPressEventArgs(','), space = new KeyPressEventArgs(' ');
            // Without_Punctuation blocks a comma but lets a space through.
            CommonMethod.Without_Punctuation(box, comma);
            CommonMethod.Without_Punctuation(box, space);
            Assert.True(comma.Handled);
            Assert.False(space.Handled);
            KeyPressEventArgs dot = new KeyPressEventArgs('.'), secondDot = new KeyPressEventArgs('.');
            // CheckNumeric allows one dot: a second dot is blocked once the box already holds one.
            CommonMethod.CheckNumeric(new TextBox { Text = "12" }, dot);
            CommonMethod.CheckNumeric(new TextBox { Text = "1.5" }, secondDot);
            Assert.False(dot.Handled);
            Assert.True(secondDot.Handled);
        }

        [Fact]
        public void ClearAllEmptiesNestedEditorsButNotReadOnlyNames()
        {
            Form form = new Form();
            GroupBox group = new GroupBox();
            // The light blue back colour marks a name box that ClearAll leaves alone; controls
            // nested in the group box are cleared too.
            TextBox plain = new TextBox { Text = "a" }, name = new TextBox { Text = "b", BackColor = System.Drawing.Color.LightBlue };
            CheckBox check = new CheckBox { Checked = true };
            group.Controls.AddRange(new Control[] { plain, name, check });
            form.Controls.Add(group);
            CommonMethod.ClearAll(form);
            Assert.Equal("", plain.Text);
            Assert.Equal("b", name.Text);
            Assert.False(check.Checked);
        }

        [Fact]
        public void DateTypedWithoutSlashesGetsThem()
        {
            TextBox box = new TextBox { Text = "14122026" };
            // Eight digits become dd/MM/yyyy.
            CommonMethod.DateFormatForAutoSlass(box);
            Assert.Equal("14/12/2026", box.Text);
            // Letters, a lone separator or a day the month lacks get the message, not a crash.
            foreach (string typed in new[] { "ab/cd/2026", "14/122026", "300224" })
            {
                TextBox typedBox = new TextBox { Text = typed };
                int before = Ui.Messages.Count;
                // Each bad entry gives exactly one message and empties the box.
                Ui.Run(() => CommonMethod.DateFormatForAutoSlass(typedBox), form => Ui.MessageText(form) != null ? "OK" : null);
                Assert.Equal(new[] { "Invalid date! Please enter a valid date" }, Ui.Messages.Skip(before));
                Assert.Equal("", typedBox.Text);
            }
        }

        [Fact]
        public void ConverterBuildsColumnsFromTheFirstItem()
        {
            // The second item has null in every property.
            var items = new List<Item> { new Item { Name = "a", Count = 1, Price = 2.5m }, new Item { Name = null, Count = null } };
            var table = SmartAccess.Converter.GetDataTableFromIEnumerable(items);
            // Nullable properties become columns of their underlying types.
            Assert.Equal(typeof(int), table.Columns["Count"].DataType);
            Assert.Equal(typeof(decimal), table.Columns["Price"].DataType);
            Assert.Equal(2, table.Rows.Count);
            // A null string becomes empty text, and null numbers become DBNull.
            Assert.Equal("", table.Rows[1]["Name"]);
            Assert.Equal(DBNull.Value, table.Rows[1]["Count"]);
            Assert.Equal(DBNull.Value, table.Rows[1]["Price"]);
            // An empty list has no first item to take columns from, so the table has no columns.
            Assert.Empty(SmartAccess.Converter.GetDataTableFromIEnumerable(new List<Item>()).Columns);
        }

        [Fact]
        public void EncryptedTextRoundTrips()
        {
            // Encrypting must change the text, and decrypting must give back exactly the input.
            string secret = NORRIVIO.Common.ConvertEncrypt.ConvertEncryptString("Server=x;password=y");
            Assert.NotEqual("Server=x;password=y", secret);
            Assert.Equal("Server=x;password=y", NORRIVIO.Common.ConvertEncrypt.ConvertDecryptString(secret));
        }

        [Fact]
        public void UnreachableServerIsNotConnected()
        {
            // A loopback address with a three-second timeout, so the connection attempt fails
            // quickly.
            Assert.False(TORVEZA.Common.Global.IsServerConnected("Server=127.0.0.1,9;database=x;user id=a;password=b;Connect Timeout=3"));
            // The failure is logged and an empty table comes back, as Data_File promises.
            SmartAccess.Data_File df = new SmartAccess.Data_File();
            string conn = SmartAccess.Data_File.dbConn;
            // dbConn is static and shared by every Data_File, so it is swapped here and restored
            // in finally.
            SmartAccess.Data_File.dbConn = "Server=127.0.0.1,9;database=x;user id=a;password=b;Connect Timeout=3";
            try
            {
                Assert.Equal(0, df.GETAUTONUMBER("TestNo", "T1").Rows.Count);
                Assert.Equal(0, df.GETTableName("ReportLayout", "T1").Rows.Count);
            }
            finally
            {
                SmartAccess.Data_File.dbConn = conn;
            }
        }

        public class Item
        {
            public string Name { get; set; }
            public int? Count { get; set; }
            public decimal? Price { get; set; }
        }
    }
}
