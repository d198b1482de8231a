/*
 * Opens the four report screens through the main window's buttons and compares what they show,
 * through each pivot's CSV export, with data seeded once per run into March 2031 and today. Open
 * runs a test body on the UI while a second delegate answers every dialog that appears: message
 * boxes get OK, the print preview is closed and file dialogs receive the path held in the shared
 * static file. Pivot and Texts turn a pivot or an exported file into plain cell texts, so exports
 * in six formats can be compared with what the pivot showed. Layout tests save the stored layouts
 * first and write them back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using LBA.DataObjects;
using MilaNo;
using NPOI.SS.UserModel;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using SmartAccess;
using TorneVel;
using Xunit;
using ZalreTro;
using ZalreTro.TORVEZA_CommanForms;

namespace LotusBilling.Tests
{
    /// <summary>
    /// The four report screens as the main window opens them, filled from their procedures, and
    /// the report tools. The data lies in March 2031 (and today for the period buttons and
    /// collections), under its own clients, so other tests' rows do not meet it.
    /// </summary>
    [Collection("Database")]
    public class ReportTests
    {
        /// <summary>
        /// Every export, layout file and pivot CSV goes here, and each test overwrites the same
        /// names.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "lotus-report-tests");
        /// <summary>
        /// Stays 0 until the constructor has seeded the data; being static, it keeps the seeding to
        /// once per run.
        /// </summary>
        static int clientA;
        /// <summary>
        /// The path the dialog handler types into a file dialog, so it must be set before the click
        /// that opens Save or Open.
        /// </summary>
        static string file;
        /// <summary>
        /// Set by the dialog handler when the print preview appears; reset by the test that reads
        /// it.
        /// </summary>
        static bool previewed;

        public ReportTests()
        {
            Directory.CreateDirectory(Dir);
            // xUnit builds a new instance for every test, so the static client ID guards against
            // seeding twice.
            if (clientA != 0) return;
            Data_File df = new Data_File();
            // Two clients give the invoice pivot two column groups plus the grand total.
            BOClientDetails.SpClientDetails("InsertClient", 0, "Rpt Client A", "RPA", "", "", "", "", "", "", "", false, null, "");
            BOClientDetails.SpClientDetails("InsertClient", 0, "Rpt Client B", "RPB", "", "", "", "", "", "", "", false, null, "");
            clientA = Convert.ToInt32(df.GetDataByCommandText("SELECT ID FROM ClientDetails WHERE ClientName='Rpt Client A'").Rows[0][0]);
            int clientB = Convert.ToInt32(df.GetDataByCommandText("SELECT ID FROM ClientDetails WHERE ClientName='Rpt Client B'").Rows[0][0]);
            DateTime d = new DateTime(2031, 3, 10);
            // R-1 holds two items, pipe-separated: rates 10|20, quantities 5|5 and amounts 50|100,
            // which total 150.
            int inv1 = BOClientDetails.spInvoiceBill("Insert", 0, "R-1", d, d.AddDays(30), clientA, 0, 150, 0, 0, 150, false, "", "", "", "Pen|Book", "Blue pen|Note book", "10|20", "5|5", "50|100");
            BOClientDetails.spInvoiceBill("Insert", 0, "R-2", d.AddDays(2), d.AddDays(30), clientB, 0, 300, 0, 0, 300, false, "", "", "", "Pen", "Blue pen", "10", "30", "300");
            // R-3 is dated today so that it falls inside every period button's range.
            BOClientDetails.spInvoiceBill("Insert", 0, "R-3", DateTime.Today, DateTime.Today, clientA, 0, 7, 0, 0, 7, false, "", "", "", "Ink", "Black ink", "7", "1", "7");
            // Both collections go against R-1's total of 150: 100 then 20 in cash, leaving 150 −
            // 120 = 30 on credit.
            BOClientDetails.SpInvoiceCollection("Insert", 0, "", clientA, 150, 0, 100, 50, "", "first", false, inv1);
            BOClientDetails.SpInvoiceCollection("Insert", 0, "", clientA, 150, 0, 20, 30, "CHQ-7", "second", false, inv1);
            BOEmployeeDetails.spDailyAttendance("Insert", 0, "2031-03-10", "E1", "Ann", "09:00", "17:00", "Present", "");
            BOEmployeeDetails.spDailyAttendance("Insert", 0, "2031-03-11", "E1", "Ann", "09:10", "17:00", "Present", "");
            BOEmployeeDetails.spDailyAttendance("Insert", 0, "2031-03-11", "E2", "Bob", "", "", "Absent", "");
            // Two sales on the same day sum to 750 in the cash report. The negative rent falls
            // later, so the as-on date decides whether it shows.
            df.spAccountTransaction("Insert", "RPT-1", "2031-03-10", "Rpt Sale", "500", "", "");
            df.spAccountTransaction("Insert", "RPT-2", "2031-03-10", "Rpt Sale", "250", "", "");
            df.spAccountTransaction("Insert", "RPT-3", "2031-03-20", "Rpt Rent", "-120", "", "");
        }

        /// <summary>Opens a report with the main window's button, runs body on it and returns the
        /// messages shown. Message boxes are answered OK, file dialogs with the path in <c>file</c>,
        /// the print preview is closed.</summary>
        static List<string> Open<T>(string button, Action<T> body) where T : Form
        {
            // Messages are counted first so that only those raised during this call are returned.
            int before = Ui.Messages.Count;
            Ui.Run(() =>
            {
                FrmMainWindow main = FrmMainWindow.Default;
                main.Show();
                Ui.Click(main, button);
                // Single fails unless exactly one form of type T is open, so the button must have
                // opened it and nothing may be left over from an earlier test.
                T frm = Application.OpenForms.OfType<T>().Single();
                try { body(frm); }
                finally { frm.Close(); main.Close(); }
            }, form =>
            {
                // The handler returns the text of the button to press, or null to leave the form
                // alone.
                if (Ui.MessageText(form) != null) return "OK";
                if (form.Text == "Print Preview") { previewed = true; return "close"; }
                // Apart from message boxes and the preview, only the file dialogs (class name
                // DialogForm) are answered.
                if (form.GetType().Name != "DialogForm") return null;
                // The file dialog's only editable combo box is its file name box.
                Ui.All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                // A dialog with a Save button is a save dialog; any other file dialog is answered
                // with Open.
                return Ui.All(form).OfType<Button>().Any(b => b.Text == "Save") ? "Save" : "Open";
            });
            return Ui.Messages.Skip(before).ToList();
        }

        /// <summary>The pivot as its csv export lays it out, one line per row.</summary>
        static string[] Pivot(Form frm, string grid)
        {
            string csv = Path.Combine(Dir, "pivot.csv");
            // The CSV export writes the pivot as displayed, headers and total rows included, so
            // comparing lines checks both the grouping and the sums.
            Ui.Field<PivotGridControl>(frm, grid).ExportToCsv(csv);
            return File.ReadAllLines(csv);
        }

        /// <summary>
        /// Invariant culture keeps the month names in English whatever the machine's culture.
        /// </summary>
        static string Period(DateTime d) { return d.ToString("d MMMM yyyy", CultureInfo.InvariantCulture); }

        [Fact]
        public void InvoiceReportGroupsTheInvoicesOfThePeriod()
        {
            List<string> messages = Open<FrmSalesAnalysisReport>("Invoice Report", frm =>
            {
                // Proceed with no dates must raise "Select Date To Proceed", the only message this
                // test expects.
                Ui.Click(frm, "Proceed");
                // The date editors take day/month/year text.
                Ui.Field<DateEdit>(frm, "dEFromDateSR").Text = "10/03/2031";
                Ui.Field<DateEdit>(frm, "dEToDateSR").Text = "12/03/2031";
                Ui.Click(frm, "Proceed");
                Assert.Equal(" Invoice Report : Period : 10 March 2031 To 12 March 2031", frm.Text);
                string[] pivot = Pivot(frm, "pivGridConSalesReport");
                // R-1's total row adds its items: basic 10 + 20 = 30, quantity 5 + 5 = 10, amount
                // 50 + 100 = 150. The grand total adds R-2: 150 + 300 = 450 and 10 + 30 = 40.
                Assert.Equal(new[]
                {
                    ",,,,,,Client Name,,,,,,,,",
                    ",,,,,,Rpt Client A,,,Rpt Client B,,,Grand Total,,",
                    "Invoice Date,Invoice No,Item,Item Description,Employee Name,Tax Amount,Basic Amount,Quantity,Amount,Basic Amount,Quantity,Amount,Basic Amount,Quantity,Amount",
                    "10/03/2031,R-1,Book,Note book,,0.00,20.00,5.000,100.00,,,,20.00,5.000,100.00",
                    ",,Pen,Blue pen,,0.00,10.00,5.000,50.00,,,,10.00,5.000,50.00",
                    ",R-1 Total,,,,,30.00,10.000,150.00,,,,30.00,10.000,150.00",
                    "12/03/2031,R-2,Pen,Blue pen,,0.00,,,,10.00,30.000,300.00,10.00,30.000,300.00",
                    "Grand Total,,,,,,30.00,10.000,150.00,10.00,30.000,300.00,40.00,40.000,450.00"
                }, pivot);
                foreach (string period in new[] { "Daily", "Weekly", "Monthly", "Quarterly", "Annually" })
                {
                    DateTime from, to;
                    // The button captions equal the FinanceFreqType member names, so Enum.Parse
                    // gives the expected range for today.
                    CommonMethod.GetPeriod((CommonMethod.FinanceFreqType)Enum.Parse(typeof(CommonMethod.FinanceFreqType), period), DateTime.Today, out from, out to);
                    Ui.Click(frm, period);
                    Assert.Equal(from.ToString("dd/MM/yyyy"), Ui.Field<DateEdit>(frm, "dEFromDateSR").Text);
                    Assert.Equal(" Invoice Report : Period : " + Period(from) + " To " + Period(to), frm.Text);
                    // R-3 is dated today, so every period must include it.
                    Assert.Contains(Pivot(frm, "pivGridConSalesReport"), l => l.Contains("R-3,Ink"));
                }
            });
            Assert.Equal(new[] { "Select Date To Proceed" }, messages);
        }

        [Fact]
        public void CashReportSumsTheCashUpToTheDate()
        {
            List<string> messages = Open<FrmCashAnalysisReport>("Cash Report", frm =>
            {
                Ui.Click(frm, "Proceed");
                Ui.Field<DateEdit>(frm, "dEToDateSTR").Text = "15/03/2031";
                Ui.Click(frm, "Proceed");
                Assert.Equal(" OnHand Cash Report : AsOnDate : 15 March 2031", frm.Text);
                string[] pivot = Pivot(frm, "pivGridConStockReport");
                Assert.Equal("Bill Date,Account Type,Balance Cash", pivot[0]);
                // The two sales sum to 500 + 250 = 750 for their day. The rent falls after this
                // as-on date and must not appear.
                Assert.Contains("10/03/2031,Rpt Sale,750.00", pivot);
                Assert.DoesNotContain(pivot, l => l.Contains("Rpt Rent"));
                Assert.StartsWith("Grand Total,,", pivot.Last());
                // Moving the as-on date to the rent's day must bring the negative rent into the
                // report.
                Ui.Field<DateEdit>(frm, "dEToDateSTR").Text = "20/03/2031";
                Ui.Click(frm, "Proceed");
                Assert.Contains("20/03/2031,Rpt Rent,-120.00", Pivot(frm, "pivGridConStockReport"));
            });
            Assert.Equal(new[] { "Select Date To Proceed" }, messages);
        }

        [Fact]
        public void CollectionReportShowsTheClientsCollectionsAndCredit()
        {
            Assert.Empty(Open<FrmCollectionSalesAnalysisReport>("Collection Report", frm =>
            {
                Ui.Field<SearchLookUpEdit>(frm, "schLookUpCustomerNo").Text = "Rpt Client A";
                Ui.Field<DateEdit>(frm, "dtPikToCollectionPOS").Text = DateTime.Today.ToString("dd/MM/yyyy");
                Ui.Click(frm, "Proceed");
                Assert.Equal("Invoice Collection Report Invoice Collection Report : AsOnDate : " + Period(DateTime.Today), frm.Text);
                // 150 invoiced minus 100 + 20 collected gives a credit balance of 30.
                Assert.Equal("30.00", Ui.Field<Label>(frm, "labTotalCreditBalance").Text);
                string today = DateTime.Today.ToString("dd/MM/yyyy");
                // Collection numbers are generated, so every "COL" followed by digits is cut to
                // "COL" before comparing. The second collection shows a sales value of 0 and a
                // credit of −20.
                Assert.Equal(new[]
                {
                    "Client Name,Client Code,Collection Date,Collection No,Remarks,Sales Value,Cash Value,Credit Balance",
                    "Rpt Client A,RPA," + today + ",COL,first,150.00,100.00,50.00",
                    ",,,COL,second,0.00,20.00,-20.00",
                    "Grand Total,,,,,150.00,120.00,30.00"
                }, Pivot(frm, "pivGridConCollectionReport").Select(l => Regex.Replace(l, "COL\\d+", "COL")));
            }));
        }

        [Fact]
        public void AttendanceReportListsTheDaysOfThePeriod()
        {
            Assert.Empty(Open<FrmDailyAttendanceReport>("Attendance Report", frm =>
            {
                Ui.Field<DateEdit>(frm, "dEFromDateSMR").Text = "10/03/2031";
                Ui.Field<DateEdit>(frm, "dEToDateSMR").Text = "11/03/2031";
                Ui.Click(frm, "Proceed");
                Assert.Equal("Daily Attendance Report : Period : 10 March 2031 To 11 March 2031", frm.Text);
                Assert.Equal(new[]
                {
                    "Month,Day Date,Emp ID,Employee Name,Status",
                    "2031-03,10/03/2031,E1,Ann,Present",
                    ",11/03/2031,E1,Ann,Present",
                    ",,E2,Bob,Absent",
                    ",11/03/2031 Total,,,",
                    "2031-03 Total,,,,",
                    "Grand Total,,,,"
                }, Pivot(frm, "pivGridConStockMovementReport"));
                // With an empty from-date the form falls back to its own fixed earliest date, as
                // the title shows.
                Ui.Field<DateEdit>(frm, "dEFromDateSMR").Text = "";
                Ui.Click(frm, "Proceed");
                Assert.Equal("Daily Attendance Report : Period : 19 September 1990 To 11 March 2031", frm.Text);
            }));
        }

        /// <summary>The texts of a file's cells in reading order, whatever the format.</summary>
        static List<string> Texts(string path)
        {
            // The extension decides how the cells are read: .csv splits on commas, .txt on tabs,
            // .html takes the text of each td element, .pdf the string operands of each page, and
            // anything else opens as a workbook.
            string ext = Path.GetExtension(path);
            IEnumerable<string> texts;
            if (ext == ".csv" || ext == ".txt")
                texts = File.ReadAllLines(path).SelectMany(l => l.Split(ext == ".csv" ? ',' : '\t'));
            else if (ext == ".html")
                texts = Regex.Matches(File.ReadAllText(path), "<td[^>]*>(.*?)</td>").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value));
            else if (ext == ".pdf")
                texts = PdfReader.Open(path, PdfDocumentOpenMode.Import).Pages.Cast<PdfSharp.Pdf.PdfPage>().SelectMany(p => PdfStrings(ContentReader.ReadContent(p)));
            else
            {
                // DataFormatter gives a cell's text as displayed, so numbers keep their two
                // decimals as in the pivot.
                DataFormatter format = new DataFormatter();
                texts = WorkbookFactory.Create(path).GetSheetAt(0).Cast<IRow>().SelectMany(r => r.Cells.Select(c => format.FormatCellValue(c)));
            }
            // Empty cells are dropped because formats pad blank cells differently; only the order
            // of non-empty texts is compared.
            return texts.Where(t => t != "").ToList();
        }

        /// <summary>
        /// Walks a page's content tree: a string yields its value, an operator its operands, a
        /// sequence its items, and anything else yields nothing.
        /// </summary>
        static IEnumerable<string> PdfStrings(CObject o)
        {
            CString s = o as CString;
            if (s != null) return new[] { s.Value };
            COperator op = o as COperator;
            IEnumerable<CObject> inner = op != null ? op.Operands : o as CSequence;
            return inner == null ? new string[0] : inner.SelectMany(PdfStrings);
        }

        [Fact]
        public void ExportsReadBackWithThePivotsCells()
        {
            List<string> shown = null;
            Assert.Empty(Open<FrmSalesAnalysisReport>("Invoice Report", frm =>
            {
                Ui.Field<DateEdit>(frm, "dEFromDateSR").Text = "10/03/2031";
                Ui.Field<DateEdit>(frm, "dEToDateSR").Text = "12/03/2031";
                Ui.Click(frm, "Proceed");
                // The pivot's non-empty cells, in reading order, are the reference for every
                // format.
                shown = Pivot(frm, "pivGridConSalesReport").SelectMany(l => l.Split(',')).Where(t => t != "").ToList();
                foreach (string ext in new[] { "xlsx", "xls", "html", "pdf", "csv", "txt" })
                {
                    // Only the file name's extension changes between rounds, so the test expects
                    // the export to choose its format from it.
                    file = Path.Combine(Dir, "export." + ext);
                    // Deleting first ensures that every file read later comes from this run.
                    File.Delete(file);
                    Ui.Click(frm, "Export Excel");
                }
            }));
            // The grand total must be present, so that an empty pivot cannot make every comparison
            // pass.
            Assert.Contains("450.00", shown);
            foreach (string ext in new[] { "xlsx", "xls", "html", "pdf", "csv", "txt" })
                Assert.Equal(shown, Texts(Path.Combine(Dir, "export." + ext)));
        }

        /// <summary>Saves the layout of a report that has none stored yet, on a machine where no
        /// report has written its layout file, and checks the file reached the ReportLayout row.</summary>
        static void SaveFirstLayout<T>(string button, string report, Action<T> change) where T : Form
        {
            // A blank layout and a missing ImportReport.xml in the startup folder stand for a
            // report that has never saved a layout.
            DBTask.ExecuteNonQuery(Data_File.dbConn, CommandType.Text, "UPDATE ReportLayout SET Layout='' WHERE ReportName=@Name", new SqlParameter("@Name", report));
            File.Delete(Path.Combine(Application.StartupPath, "ImportReport.xml"));
            file = Path.Combine(Dir, report + ".xml");
            File.Delete(file);
            Assert.Empty(Open<T>(button, frm => { change(frm); Ui.Click(frm, "Save Layout"); }));
            // Save Layout must write the file to the chosen path and store its exact text in the
            // report's ReportLayout row.
            Assert.Equal(File.ReadAllText(file), new Data_File().GetDataByCommandText("SELECT Layout FROM ReportLayout WHERE ReportName='" + report + "'").Rows[0][0]);
        }

        [Fact]
        public void SavedLayoutIsRestoredOnOpeningAndLoadedFromFile()
        {
            // Every stored layout is read first, so that the finally block can put them all back.
            DataTable saved = new Data_File().GetDataByCommandText("SELECT ReportName, Layout FROM ReportLayout");
            try
            {
                SaveFirstLayout<FrmSalesAnalysisReport>("Invoice Report", "InvoiceReport", frm => { });
                SaveFirstLayout<FrmDailyAttendanceReport>("Attendance Report", "DailyAttendanceReport", frm => { });
                SaveFirstLayout<FrmCollectionSalesAnalysisReport>("Collection Report", "InvoiceCollectionReport", frm => { });
                // Only the cash report saves a change, AccountType moved to the columns, so
                // reopening it shows whether the saved layout was applied.
                SaveFirstLayout<FrmCashAnalysisReport>("Cash Report", "CompanyAccountReport", frm => Ui.Field<PivotGridControl>(frm, "pivGridConStockReport").Fields["AccountType"].Area = PivotArea.ColumnArea);
                Assert.Empty(Open<FrmCashAnalysisReport>("Cash Report", frm =>
                {
                    PivotGridField field = Ui.Field<PivotGridControl>(frm, "pivGridConStockReport").Fields["AccountType"];
                    Assert.Equal(PivotArea.ColumnArea, field.Area);
                    // Moving the field back and loading the file saved earlier (still the path in
                    // file) must bring it back to the columns.
                    field.Area = PivotArea.RowArea;
                    Ui.Click(frm, "Load Layout");
                    Assert.Equal(PivotArea.ColumnArea, field.Area);
                }));
            }
            finally
            {
                // Runs even after a failure, so the other tests see the layouts as they were.
                foreach (DataRow row in saved.Rows)
                    DBTask.ExecuteNonQuery(Data_File.dbConn, CommandType.Text, "UPDATE ReportLayout SET Layout=@Layout WHERE ReportName=@Name", new SqlParameter("@Layout", row["Layout"]), new SqlParameter("@Name", row["ReportName"]));
            }
        }

        [Fact]
        public void DataFileSavesTheLayoutAndLoadsItsData()
        {
            // A .dat name makes Save Layout write the pivot's data file, not an XML layout.
            file = Path.Combine(Dir, "layout.dat");
            File.Delete(file);
            Assert.Empty(Open<FrmDailyAttendanceReport>("Attendance Report", frm =>
            {
                PivotGridControl grid = Ui.Field<PivotGridControl>(frm, "pivGridConStockMovementReport");
                Ui.Field<DateEdit>(frm, "dEFromDateSMR").Text = "10/03/2031";
                Ui.Field<DateEdit>(frm, "dEToDateSMR").Text = "11/03/2031";
                Ui.Click(frm, "Proceed");
                string[] shown = Pivot(frm, "pivGridConStockMovementReport");
                Ui.Click(frm, "Save Layout");
                // The file must hold the three attendance rows seeded for these two days.
                Assert.Equal(3, new PivotFileDataSource(file).Count);
                // With the data source cleared, whatever the pivot shows after loading can only
                // come from the file.
                grid.DataSource = null;
                Ui.Click(frm, "Load Layout");
                Assert.Equal(shown, Pivot(frm, "pivGridConStockMovementReport"));
            }));
        }

        [Fact]
        public void FieldListMovesAField()
        {
            Assert.Empty(Open<FrmCollectionSalesAnalysisReport>("Collection Report", frm =>
            {
                PivotGridControl grid = Ui.Field<PivotGridControl>(frm, "pivGridConCollectionReport");
                Ui.Field<SearchLookUpEdit>(frm, "schLookUpCustomerNo").Text = "Rpt Client A";
                Ui.Field<DateEdit>(frm, "dtPikToCollectionPOS").Text = DateTime.Today.ToString("dd/MM/yyyy");
                Ui.Click(frm, "Proceed");
                Ui.Click(frm, "Tag Field");
                Form list = grid.CustomizationForm;
                // The list box holding "Remarks" is the one that lists the fields not yet placed.
                ListBox rows = Ui.All(list).OfType<ListBox>().Single(l => l.Items.Cast<object>().Any(i => i.ToString() == "Remarks"));
                rows.SelectedIndex = rows.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("Remarks");
                Ui.Click(list, "To Columns");
                Assert.Equal(PivotArea.ColumnArea, grid.Fields["Remarks"].Area);
                // The remarks "first" and "second" become column headers, each over its own value
                // columns, followed by the grand total.
                Assert.Contains(",,,,first,,,second,,,Grand Total,,", Pivot(frm, "pivGridConCollectionReport"));
            }));
        }

        [Fact]
        public void PrintPreviewOpens()
        {
            // previewed is static and shared, so it is reset before the test.
            previewed = false;
            Assert.Empty(Open<FrmCashAnalysisReport>("Cash Report", frm =>
            {
                Ui.Field<DateEdit>(frm, "dEToDateSTR").Text = "15/03/2031";
                Ui.Click(frm, "Proceed");
                Ui.Click(frm, "Print Preview");
            }));
            Assert.True(previewed);
        }
    }
}
