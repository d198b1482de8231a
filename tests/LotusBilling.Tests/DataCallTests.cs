/*
 * Exercises the billing data layer against a live database. Each test saves records through a
 * static business-object wrapper or a Data_File method, then reads them back through the matching
 * select calls and compares pipe-joined column text with expected strings. The Select, Row and
 * Text helpers reduce every read to one row or one string, so one assertion can cover several
 * columns at once. Each instance records the error log's length when it is created, and Dispose
 * fails the test if anything was appended after that. Tests that change shared state, such as
 * settings, licence globals or print layout rows, restore it in finally blocks.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Data.CommonClass;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using LBA.DataObjects;
using Lotus.Data;
using LotusBillingLogin.Privacy;
using MilaNo;
using SmartAccess;
using TORVEZA.Common;
using WinNest.EncryptData;
using Xunit;
using ZalreTro;

namespace LotusBilling.Tests
{
    /// <summary>
    /// The data calls and the utilities that need the database: each call saves through its wrapper
    /// and is read back through the wrappers that read it. No call may leave anything in the
    /// error log, where the wrappers put the failures they swallow.
    /// </summary>
    [Collection("Database")]
    public class DataCallTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this initializer takes the log length
        /// just before each test runs. Only bytes written after this point are blamed on the test.
        /// </summary>
        private readonly long logStart = LogLength();

        /// <summary>
        /// A missing log counts as length 0, so a log first created during the test is checked from
        /// its start.
        /// </summary>
        private static long LogLength() { return File.Exists(Data_File.errorFile) ? new FileInfo(Data_File.errorFile).Length : 0; }

        public void Dispose()
        {
            // Reads the whole log as raw bytes so its length can be compared with the byte count
            // taken at construction.
            byte[] log = File.Exists(Data_File.errorFile) ? File.ReadAllBytes(Data_File.errorFile) : new byte[0];
            // Decodes only the bytes added since construction. With logStart 100 and a 130-byte
            // log, it decodes bytes 100 to 129. If the log shrank to 50 bytes, the start clamps to
            // 50 and the count to 0, so the string is empty and the check passes.
            Assert.Equal("", System.Text.Encoding.UTF8.GetString(log, (int)Math.Min(logStart, log.Length), Math.Max(0, log.Length - (int)logStart)));
        }

        /// <summary>
        /// Wraps the shared invoice select call and fills every unused argument with an empty
        /// string or "0.00". Convert.ToString lets callers pass either an int id or an empty string
        /// as passCode6.
        /// </summary>
        private static DataTable Select(string type, string passCode1, object passCode6)
        {
            // The first passcode carries a client or company code or id. The sixth carries an
            // invoice or client id.
            return BOClientDetails.spSelectInvoiceBill(type, passCode1, "", "", "", "", Convert.ToString(passCode6), "0.00", "");
        }

        /// <summary>
        /// Single throws unless the filter matches exactly one row, so every caller relies on the
        /// value it filters by being unique in the table.
        /// </summary>
        private static DataRow Row(string table, string filter)
        {
            // Reads the whole table and filters it in memory with DataTable.Select syntax.
            return new Data_File().GetTableSearch(table).Select(filter).Single();
        }

        private static string Text(DataRow row, params string[] columns)
        {
            // Convert.ToString turns DBNull into an empty string and formats decimals and dates
            // with the current culture. The expected date texts put the day first, so they hold
            // only under a day/month culture.
            return string.Join("|", columns.Select(c => Convert.ToString(row[c])));
        }

        [Fact]
        public void ClientsInvoicesAndCollections()
        {
            // The insert takes id 0 and returns the text "Saved" rather than the new id, so the id
            // is read back next.
            Assert.Equal("Saved", BOClientDetails.SpClientDetails("InsertClient", 0, "Old Name", "DC01", "1 Road", "India", "d@c.in", "GST9", "11", "22", "Bank", false, new byte[] { 1, 2 }, "d.png"));
            int clientId = Convert.ToInt32(Select("GetPOS_PrintClientDetails", "DC01", "").Rows[0]["ID"]);
            // The update passes a null photo and an empty file name while it changes the name and
            // address.
            Assert.Equal("Saved", BOClientDetails.SpClientDetails("UpdateClient", clientId, "Dhan Traders", "DC01", "2 Road", "India", "d@c.in", "GST9", "11", "22", "Bank", false, null, ""));
            Assert.Equal("Dhan Traders|2 Road|GST9", Text(Select("GetPOS_PrintClientDetails", clientId.ToString(), "").Rows[0], "ClientName", "Address", "GSTNo"));

            DateTime day = new DateTime(2026, 12, 14);
            // The invoice lines go in as parallel "|"-separated lists: the nth element of each
            // list forms line n, giving two lines here. The net totals are passed separately from
            // the lines.
            int invoiceId = BOClientDetails.spInvoiceBill("InsertInvoice", 0, "", day, day.AddDays(30), clientId, 0, 160.50m, 9m, 0.5m, 169m, false, "Thank you",
                "1|2", "E1|E2", "Pen|Book", "Blue pen|Note book", "10.50|20", "2|7", "21|140");
            Assert.True(invoiceId > 0);
            // The invoice id travels as the sixth passcode.
            DataTable lines = Select("GetPOS_PrintInvoiceDetails", "", invoiceId);
            // Amounts come back with two decimals, so "20" is stored as 20.00 and 2 × 10.50
            // appears as 21.00.
            Assert.Equal(new[] { "1|E1|Pen|Blue pen|10.50|2|21.00", "2|E2|Book|Note book|20.00|7|140.00" },
                lines.Rows.Cast<DataRow>().Select(r => Text(r, "SerialNo", "EmpID", "Item", "ItemDescription", "BasicAmount", "Qty", "NetAmount")));
            // The net figures return exactly as they were passed to the insert.
            Assert.Equal("160.50|9.00|0.50|169.00|Thank you", Text(Select("GetPOS_InvoiceNetDetails", "", invoiceId).Rows[0], "NetBasicAmount", "NetTaxAmount", "NetDiscount", "NetTotalPrice", "OtherText"));
            // An update replaces the invoice's lines.
            Assert.Equal(invoiceId, BOClientDetails.spInvoiceBill("UpdateInvoice", invoiceId, "", day, day.AddDays(30), clientId, 0, 140m, 0m, 0m, 140m, false, "",
                "1", "E2", "Book", "Note book", "20", "7", "140"));
            // Single fails if the first line survived the update, which shows the old lines are
            // removed rather than merged.
            Assert.Equal("Book", Select("GetPOS_PrintInvoiceDetails", "", invoiceId).Rows.Cast<DataRow>().Single()["Item"]);

            // The collection is tied to both the client and the invoice; 140 splits into 100 cash
            // and 40 credit here. The insert returns the new id.
            int collectionId = BOClientDetails.SpInvoiceCollection("InsertCollection", 0, "", clientId, 140m, 40m, 100m, 40m, "CHQ7", "part paid", false, invoiceId);
            Assert.True(collectionId > 0);
            // ClientName is read from the collection row, and it reflects the name after the
            // update.
            Assert.Equal("Dhan Traders|100.00|40.00|CHQ7", Text(Row("InvoiceCollection", "id=" + collectionId), "ClientName", "CashAmount", "CreditValue", "ChequeNo"));
            // TotalCredit is queried by client id. This client has one collection, so the total
            // equals its 40 credit.
            Assert.Equal("40.00", Select("GetPOS_InvoiceCredit", "", clientId).Rows[0]["TotalCredit"]);
        }

        [Fact]
        public void EmployeesAndHr()
        {
            // Returns "Saved" rather than an id, so the row is found by its EmpID value.
            Assert.Equal("Saved", BOEmployeeDetails.spEmployeeDetails("InsertEmployee", 0, "EMP77", "Ravi Kumar", "RK77", "Male", "Sales", "Permanent", new DateTime(2020, 1, 2),
                "Manager", "MBA", new DateTime(1990, 5, 6), "P123", "5 years", new DateTime(2027, 1, 1), "E-1", "INS1", "Star", "999", 25000.50m, "r@k.in", "888",
                "1 Lane", "India", new byte[] { 9 }, "r.png", false));
            DataRow employee = Row("EmployeeDetails", "empid='EMP77'");
            // Dates keep a midnight time part, and the salary keeps its two decimals.
            Assert.Equal("Ravi Kumar|RK77|Sales|Manager|06/05/1990 00:00:00|25000.50|Star|1 Lane", Text(employee, "EmpName", "EmpCode", "Department", "Designation", "DOB", "SalaryAmount", "InsuranceName", "Address"));
            // The update is keyed by the numeric id, not by EmpID.
            int id = Convert.ToInt32(employee["id"]);
            Assert.Equal("Saved", BOEmployeeDetails.spEmployeeDetails("UpdateEmployee", id, "EMP77", "Ravi K", "RK77", "Male", "Sales", "Permanent", new DateTime(2020, 1, 2),
                "Manager", "MBA", new DateTime(1990, 5, 6), "P123", "5 years", new DateTime(2027, 1, 1), "E-1", "INS1", "Star", "999", 26000m, "r@k.in", "888",
                "1 Lane", "India", null, "", false));
            // A whole amount passed as 26000m reads back as 26000.00.
            Assert.Equal("Ravi K|26000.00", Text(Row("EmployeeDetails", "id=" + id), "EmpName", "SalaryAmount"));

            // Each add call returns the full list of items, so Contains checks that the new entry
            // appears among them.
            Assert.Contains(BOEmployeeDetails.spAddDepartment("InsertDepartment", "Stores", false, 0).Rows.Cast<DataRow>(), r => (string)r["ItemName"] == "Stores");
            Assert.Contains(BOEmployeeDetails.spAddDesignation("InsertDesignation", "Cashier", false, 0).Rows.Cast<DataRow>(), r => (string)r["ItemName"] == "Cashier");
            Assert.Contains(BOEmployeeDetails.spAddEmployeeType("InsertEmployeeType", "Contract", false, 0).Rows.Cast<DataRow>(), r => (string)r["ItemName"] == "Contract");
            // The leave category insert also returns the list, and the new row's ID is taken from
            // it for the update.
            DataRow category = BOEmployeeDetails.spAddLeaveCategory("InsertLeaveCategory", "Sick Leave", 12, false, 0).Select("ItemName='Sick Leave'").Single();
            // The update changes the count from 12 to 10 and sets the Extinct flag, and it returns
            // the refreshed list.
            category = BOEmployeeDetails.spAddLeaveCategory("UpdateLeaveCategory", "Sick Leave", 10, true, Convert.ToInt32(category["ID"])).Select("ItemName='Sick Leave'").Single();
            Assert.Equal("10|True", Text(category, "LeaveCount", "Extinct"));

            // The leave row is tied to the employee by name, and it is read back by that name.
            Assert.Equal("Saved", BOEmployeeDetails.spLeaveApplication("InsertLeave", 0, "Sick Leave", "Ravi K", new DateTime(2026, 12, 1), new DateTime(2026, 12, 3), "Fever", false));
            Assert.Equal("Sick Leave|01/12/2026 00:00:00|03/12/2026 00:00:00|Fever", Text(Row("LeaveApplication", "employeename='Ravi K'"), "LeaveCategory", "FromDate", "ToDate", "Reason"));

            // The attendance date is passed as day-first text. The insert returns the new id.
            int attendance = BOEmployeeDetails.spDailyAttendance("InsertAttendance", 0, "14/12/2026", "EMP77", "Ravi K", "09:00", "17:30", "Present", "");
            Assert.True(attendance > 0);
            // The update returns the same id it was given.
            Assert.Equal(attendance, BOEmployeeDetails.spDailyAttendance("UpdateAttendance", attendance, "15/12/2026", "EMP77", "Ravi K", "09:10", "17:30", "Late", ""));
            // The date text is stored as a date, so it reads back with a midnight time part.
            Assert.Equal("15/12/2026 00:00:00|09:10|17:30|Late", Text(Row("DailyAttendance", "id=" + attendance), "AttendanceDate", "LoginTime", "LogoffTime", "Status"));
        }

        [Fact]
        public void CompanyTaxAndTerminals()
        {
            // Eight bytes, so PhotoLength can be checked against a known count.
            byte[] logo = { 1, 2, 3, 4, 5, 6, 7, 8 };
            // The insert returns "Saved", so the generated company code is looked up by name.
            Assert.Equal("Saved", BOCompanyCreation.SpCompanyCreation("InsertCompany", 0, "Second Co", "SC", "7", "4 Hill Road", "Chennai", "044", "045", "Guindy", "s@c.in", "GST2", "N", "600001", logo, "logo.png", "Acct 2"));
            string code = (string)Row("COMPANYMASTER", "companyname='Second Co'")["companycode"];
            // The company details are queried by that code through the first passcode.
            Assert.Equal("Second Co|4 Hill Road|Guindy|600001|045|Acct 2", Text(Select("GetPOS_PrintCompanyDetails", code, "").Rows[0], "CompanyName", "Address1", "Location", "Pincode", "FaxNo", "AccountDetails"));
            DataRow photo = Select("GetCompanyLogo", code, "").Rows[0];
            // The stored length matches the byte count, and the next assert compares the bytes one
            // for one.
            Assert.Equal(8L, Convert.ToInt64(photo["PhotoLength"]));
            Assert.Equal(logo, (byte[])photo["Photo"]);
            // The numeric company code doubles as the id for the update.
            Assert.Equal("Saved", BOCompanyCreation.SpCompanyCreation("UpdateCompany", Convert.ToInt32(code), "Second Company", "SC", "7", "4 Hill Road", "Chennai", "044", "045", "Guindy", "s@c.in", "GST2", "N", "600001", null, "", "Acct 2"));
            Assert.Equal("Second Company", Select("GetPOS_PrintCompanyDetails", code, "").Rows[0]["CompanyName"]);
            // Updating with a null logo leaves a stored length of 0.
            Assert.Equal(0L, Convert.ToInt64(Select("GetCompanyLogo", code, "").Rows[0]["PhotoLength"]));

            Assert.Equal("Saved", BOTaxDetails.SpTaxDetails("InsertTax", 0, "VAT 12.5", "Percent", 12.5m, false));
            DataRow tax = Row("TaxDetails", "taxname='VAT 12.5'");
            // TaxValue reads back with four decimals.
            Assert.Equal("Percent|12.5000", Text(tax, "TaxType", "TaxValue"));
            Assert.Equal("Saved", BOTaxDetails.SpTaxDetails("UpdateTax", Convert.ToInt32(tax["id"]), "VAT 13", "Percent", 13m, true));
            Assert.Equal("13.0000|True", Text(Row("TaxDetails", "id=" + tax["id"]), "TaxValue", "Extinct"));

            // Terminals are keyed by name rather than id. The last argument is the extinct flag as
            // text.
            Assert.Equal("Saved", BOTerminalMaster.spTerminalMaster("InsertTerminal", "POS-7", "P7", "Thermal", "Demo Company", "1"));
            Assert.Equal("Saved", BOTerminalMaster.spTerminalMaster("UpdateTerminal", "POS-7", "Q7", "A4", "Demo Company", "0"));
            // Single also shows the update did not add a second row for the same terminal name.
            Assert.Equal("Q7|A4|Demo Company|0", Text(BOTerminalMaster.spSelectTerminal("GetTerminal", "POS-7", "").Rows.Cast<DataRow>().Single(), "Prefix", "PrintType", "CompanyName", "Extinct"));
        }

        [Fact]
        public void SettingsAndPrivacy()
        {
            // The setting's id is found by key so the change can be undone in finally.
            int id = Convert.ToInt32(BOPrivacy.spSelectPrivacy("GetSettings", 0, false, "").Select("key='Report_BackColour'").Single()["SettingsID"]);
            try
            {
                // The update call returns the updated row, so its values are checked without a
                // second query.
                DataRow saved = BOPrivacy.spSelectPrivacy("UpdateSettings", id, true, "Blue").Rows.Cast<DataRow>().Single();
                Assert.Equal("Report_BackColour|True|Blue", Text(saved, "key", "Value", "ValueSting"));
                // Without the reload, the readers below would still see the cached values.
                ReloadSettings();
                // The string reader yields "True", the text of the Value flag, not the "Blue" held
                // in ValueSting.
                Assert.True(CommonMethod.GetSettingBooleanValue("Report_BackColour", false));
                Assert.Equal("True", CommonMethod.GetSettingStringValue("Report_BackColour", "x"));
                Assert.False(CommonMethod.GetSettingBooleanValue("NoSuchKey", true));
            }
            finally
            {
                // Restores the flag and text so later tests start with the setting off, then
                // reloads the cache to match.
                BOPrivacy.spSelectPrivacy("UpdateSettings", id, false, "");
                ReloadSettings();
            }
        }

        /// <summary>BOSettings loads the settings once per process; a test that changes one reloads them.</summary>
        private static void ReloadSettings()
        {
            // An empty table is stored, not null. The field name must match exactly, or GetField
            // returns null and SetValue throws.
            typeof(BOSettings).GetField("_StaticSettingsTable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, new DataTable());
        }

        [Fact]
        public void LicenceIsSavedEncryptedAndReadBackDecrypted()
        {
            // Saves the licence globals, because GetLicenceInfo overwrites this shared static
            // state.
            string hideFile = Global_Data.HideFileName;
            int days = Global_Data.ExpDays, count = Global_Data.Global_NOLC;
            try
            {
                // The file name, day count and licence count are saved encrypted; the flags and
                // company go in plain.
                DataTable saved = new Data_File().spSaveLicenseGenerator("SaveLicense", "True", "False", Encryption.Encrypt("Licensed.hdn"), Encryption.Encrypt("45"), Encryption.Encrypt("3"), "True", "Demo Company");
                Assert.Equal("True|False|True", Text(saved.Rows[0], "WTL", "WLL", "LBL"));
                // Reads the licence back and decrypts it into the Global_Data fields.
                Global.GetLicenceInfo(false, "");
                Assert.Equal("Licensed.hdn|45|3", Global_Data.HideFileName + "|" + Global_Data.ExpDays + "|" + Global_Data.Global_NOLC);
                // Clears the file name so the next call must fill it again through its own path.
                Global_Data.HideFileName = "";
                Global.GetLicenceInfo(true, "1");
                Assert.Equal("Licensed.hdn", Global_Data.HideFileName);
                // Asking by location "999" returns no licence rows.
                Assert.Equal(0, Global.LicenseData("GetHFandEDCLocationBase", "999", "").Rows.Count);
            }
            finally
            {
                // Deletes the saved licence and puts back the globals recorded before the test.
                new Data_File().spSaveLicenseGenerator("DeleteLicense", "False", "False", "", "", "", "False", "Demo Company");
                Global_Data.HideFileName = hideFile;
                Global_Data.ExpDays = days;
                Global_Data.Global_NOLC = count;
            }
            // Runs only when the try block passed, and checks that the delete left no licence
            // rows.
            Assert.Equal(0, Global.LicenseData("GetHFandEDC", "", "").Rows.Count);
        }

        [Fact]
        public void AccountsExpensesSalaryAndTransactions()
        {
            // The expenses insert returns the new id, and the update returns the same id.
            int expense = BOAccounts.SpExpenses("InsertExpenses", 0, "Rent", "Office", 1200.75m, "December", false);
            Assert.True(expense > 0);
            Assert.Equal(expense, BOAccounts.SpExpenses("UpdateExpenses", expense, "Rent", "Office", 1300m, "December", false));
            Assert.Equal("Rent|Office|1300.00|December", Text(Row("Expenses", "id=" + expense), "ExpensesName", "ExpensesType", "ExpensesAmount", "Remarks"));

            // Both dates use today, so the payment report below can be asked for today.
            Assert.Equal("Saved", BOEmployeeDetails.spEmployeeDetails("InsertEmployee", 0, "EMP88", "Mala Devi", "MD88", "Female", "Accounts", "Permanent", DateTime.Today,
                "Clerk", "BCom", new DateTime(1995, 1, 1), "", "", DateTime.Today, "", "", "", "", 18000m, "", "", "", "India", null, "", false));
            // The salary is saved under the employee's name, not the EmpID. The report, asked by
            // EmpID, still returns it with the name, so the report links the two by name.
            Assert.True(BOAccounts.SpSalary("InsertSalary", 0, "Mala Devi", "Dec-2026", "Basic", 18000m, "paid", false) > 0);
            DataRow paid = new Data_File().GetEmployeePaymentReport("EMP88", DateTime.Today).Rows.Cast<DataRow>().Single();
            Assert.Equal("EMP88|Mala Devi|Dec-2026|Basic|18000.00", Text(paid, "EmpID", "EmployeeName", "EmployeeMonth", "PayHead", "Amount"));

            Data_File df = new Data_File();
            // The date and amount travel as text. The negative amount keeps its sign and its two
            // decimals.
            DataRow moved = df.spAccountTransaction("InsertTransaction", "TR-1", "10/12/2026", "Bank Deposit", "-500.25", "to bank", "").Rows[0];
            Assert.Equal("TR-1|10/12/2026 00:00:00|Bank Deposit|-500.25", Text(moved, "BillNo", "BillDate", "AccountType", "Amount"));
            // From and to are the same day, so only transactions on that day are listed.
            Assert.Equal(new[] { "TR-1" }, df.spAccountTransaction("GetTransactions", "10/12/2026", "10/12/2026", "", "", "", "").Rows.Cast<DataRow>().Select(r => (string)r["BillNo"]));
            // The delete takes the row id as its first passcode.
            df.spAccountTransaction("DeleteTransaction", Convert.ToString(moved["ID"]), "", "", "", "", "");
            Assert.Equal(0, df.spAccountTransaction("GetTransactions", "10/12/2026", "10/12/2026", "", "", "", "").Rows.Count);
        }

        [Fact]
        public void DataFileUtilityProcedures()
        {
            Data_File df = new Data_File();
            // Each call advances the counter for that key, giving 1 and then 2 for a new key.
            Assert.Equal(1, Convert.ToInt32(df.GETAUTONUMBER("TestNo", "T1").Rows[0]["AutoNumber"]));
            Assert.Equal(2, Convert.ToInt32(df.GETAUTONUMBER("TestNo", "T1").Rows[0]["AutoNumber"]));
            Assert.Equal(4, df.GETTableName("ReportLayout", "T1").Rows.Count);
            // The table name is given in lower case and still matches, with the same four rows.
            Assert.Equal(4, df.GetTableSearch("reportlayout").Rows.Count);

            // Raw SQL goes through the same command call used for queries. The barcode then finds
            // the item.
            df.GetDataByCommandText("INSERT INTO ItemMaster (Barcode, ItemName, BasicAmount) VALUES ('8901234', 'Gel Pen', 10.5)");
            Assert.Equal("Gel Pen|10.50", Text(df.getItemDetails("8901234").Rows.Cast<DataRow>().Single(), "ItemName", "BasicAmount"));

            Assert.Equal("Saved", df.ADD_LoginDetails("tester", "T9"));
            // The update sets the terminal and active flag and stamps a logout time, which is
            // checked just below.
            Assert.Equal("Updated", df.Update_LoginDetails("tester", "T9", "N"));
            DataRow login = Row("LoginDetails", "loginname='tester'");
            Assert.Equal("T9|N", Text(login, "Terminal", "Active"));
            Assert.NotEqual(DBNull.Value, login["logouttime"]);

            // The history insert returns the row it wrote.
            Assert.Equal("Print|INV1|2", Text(df.InsertTransactionHistory("Print", "INV1", "2", "", "", "", "").Rows[0], "Type", "PassCode1", "PassCode2"));
            Assert.Equal("Demo Company", df.spMainWindow("Summary", "", "", "", "").Rows[0]["CompanyName"]);

            DataTable layout = df.spPOSPrintMethod("GetAll", "", "", "", "", "");
            // The layout starts with 74 rows, and exactly one of them has the field type Line5.
            Assert.Equal(74, layout.Rows.Count);
            DataRow line5 = layout.Select("FieldType='Line5'").Single();
            int id = Convert.ToInt32(line5["ID"]);
            try
            {
                // The Y position 18.6 is stored as 19. The three colour parts give R, G and B, and
                // alpha comes back as 255.
                DataRow changed = df.spUpdatePOSPrintSettings(id, "Note", "", 25, 18.6f, "Courier New", 11, "***", true, true, "10,20,30").Rows[0];
                Assert.Equal("Note|25|19|Courier New|11|***|True|True|10|20|30|255", Text(changed, "FieldName", "Xaxis", "Yaxis", "FontName", "FontSize", "TagName", "Extinct", "Default", "R", "G", "B", "A"));
            }
            finally
            {
                // Restores the row's defaults with an explicit four-part colour.
                df.spUpdatePOSPrintSettings(id, "", "", 20, 18, "Arial", 8, "", false, true, "0,0,0,255");
            }
        }

        [Fact]
        public void AutoCodeAndLookUpSearch()
        {
            Assert.Equal("Saved", BOClientDetails.SpClientDetails("InsertClient", 0, "Lookup One", "CU999999", "", "", "", "", "", "", "", false, null, ""));
            Assert.Equal("Saved", BOClientDetails.SpClientDetails("InsertClient", 0, "Lookup Two", "CU1000000", "", "", "", "", "", "", "", false, null, ""));
            // The longest code ranks first, so CU1000000 is the top code though CU999999 sorts after it as text.
            Assert.Equal("CU1000001", CommonMethod.autocode("ClientDetails", "ClientCode", "CU", "", 2));
            Assert.True(Global.IsServerConnected(Data_File.dbConn));

            // The lookup is built without a form, so only its properties and view are exercised.
            SearchLookUpEdit edit = new SearchLookUpEdit();
            GridView view = edit.Properties.View;
            edit.Properties.DataSource = new Data_File().GetDataByCommandText("SELECT ID, ClientName, ClientCode FROM ClientDetails WHERE ClientCode LIKE 'CU%'");
            edit.Properties.DisplayMember = "ClientName";
            view.Columns["ID"].Visible = false;
            // The filter matches only the client whose name contains 1000000.
            view.DataController.FilterCriteria = new FunctionOperator(FunctionOperatorType.Contains, new OperandProperty("ClientName"), new ConstantValue("1000000"));
            // No row is focused before search_LookUp runs.
            Assert.Null(view.GetFocusedRowCellValue(view.Columns["ClientName"]));
            CommonMethod.search_LookUp(edit, view);
            Assert.Equal(PopupFilterMode.Contains, edit.Properties.PopupFilterMode);
            // After the call, the popup filters with Contains and focus sits on the one row that
            // passes the filter.
            Assert.Equal("Lookup Two", view.GetFocusedRowCellValue(view.Columns["ClientName"]));
        }

        [Fact]
        public void DBTaskBindsValuesInTheProcedureOrder()
        {
            // spSelectSettings(Type, PassCode): the second value is the key asked for.
            DataTable one = DBTask.ExecuteDataset(Data_File.dbConn, "spSelectSettings", "GetSettingsStaticTable", "PeopleCountShow").Tables[0];
            // Single shows the key value selected exactly one setting.
            Assert.Equal("PeopleCountShow", one.Rows.Cast<DataRow>().Single()["key"]);
            // Too few values for the procedure's parameters throws instead of running the call.
            Assert.Throws<ArgumentException>(() => DBTask.ExecuteDataset(Data_File.dbConn, "spSelectSettings", "GetSettingsStaticTable"));
            // A call with fewer values than the procedure's parameters throws in the same way.
            Assert.Throws<ArgumentException>(() => DBTask.ExecuteScalar(Data_File.dbConn, "SpExpenses", "Insert", 0, "Rent"));
        }
    }
}
