/*
 * Wraps the program's SQL Server access behind one class. Each database method opens a new
 * connection from the shared static connection string, runs one stored procedure or text command,
 * copies the result into a DataTable and disposes the connection when its using block ends. The
 * constructor calls InitConnection to load that string, so every new instance refreshes the static
 * dbConn and DB_GLOBALCONNECTION that all instances then read. No database method lets an
 * exception escape: each one logs the message under a tag to a file beside the executable. It then
 * returns an empty or partly filled table, or "Failed" for the two login methods.
 */
#region Using

using Microsoft.VisualBasic;
using System;
using DevExpress;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
#endregion

namespace SmartAccess
{
    /// <summary>
    /// An instance's own fields play no part in the queries. Every query method reads only the
    /// static dbConn, so any two instances reach the same database with the same string.
    /// </summary>
    public class Data_File
    {


        /// <summary>
        /// Built once from the executable's startup folder when the class is first touched. Every
        /// catch block passes this path to Utility.ErrorLog.WriteToFile, tagged with a method or
        /// procedure name.
        /// </summary>
        public static string errorFile = System.Windows.Forms.Application.StartupPath + @"\LBA.ErrorLog.txt";
        /// <summary>
        /// These static session values start empty and are shared by the whole process. Nothing in
        /// this class reads or writes them, so they hold only what other code stores in them.
        /// </summary>
        public static string S_TERMINAL = "", S_LOCCODE = "", S_COMPANY_EMAIL = "", S_EMPID = "", S_LOGIN_DATETIME = "", S_TrialDaysLeft = "", S_LOGNAME = "", S_COMPANYNAME = "";

        /// <summary>
        /// DB_GLOBALCONNECTION is written only by a successful InitConnection and then equals
        /// dbConn. The other strings keep the literal defaults shown until other code assigns them.
        /// </summary>
        public static string DB_GLOBALCONNECTION = "", S_HostLink = "", S_SenderID = "SENDER_ID", S_UserName = "SMS_USER", S_SMSPassword = "SMS_PASSWORD";
        public static int S_BOLoyaltyID = 0;
        private static System.Collections.Specialized.NameValueCollection connConfig;
        /// <summary>
        /// Static, so each InitConnection call replaces it for every instance and every later
        /// query. It stays null until the first successful decryption.
        /// </summary>
        public static string dbConn;
        private string retval;
        public Data_File()
        {
            // Each construction repeats the decryption. Creating many instances therefore calls
            // DecryptConnection once per instance.
            InitConnection();
        }
        /// <summary>
        /// Returns whatever dbConn holds after the attempt, including an older value or null if
        /// decryption failed.
        /// </summary>
        public string InitConnection()
        {

            try
            {
                // "DataBaseERP" is the entry name handed to DecryptConnection, and the returned
                // string is used as-is as the connection string.
                dbConn = Lotus.Data.Global_Data.DecryptConnection("DataBaseERP");
                // This runs only after DecryptConnection returns, so a throwing call leaves
                // DB_GLOBALCONNECTION at its previous value.
                DB_GLOBALCONNECTION = dbConn;

            }
            catch (Exception ex)
            {

                // After a failure both statics keep their earlier values. On a first run dbConn
                // stays null, every later query then fails when opening its connection, and that
                // failure is logged in turn.
                Utility.ErrorLog.WriteToFile(errorFile, "InitConnection", ex.Message);
            }
            return dbConn;
        }


        #region Global Functions

        /// <summary>
        /// Builds a decimal parameter with the given precision and scale. For example, precision 10
        /// and scale 2 allow up to eight digits before the point, such as 12345678.90. The
        /// parameter is returned rather than placed in cmd.Parameters, so it reaches a command only
        /// once the caller adds it there.
        /// </summary>
        public SqlParameter addsqlparameter(string input_p, decimal input_v, SqlCommand cmd, byte precision, byte scale)
        {
            SqlParameter param = new SqlParameter(input_p, SqlDbType.Decimal);
            param.Precision = precision;
            param.Scale = scale;
            param.Value = input_v;
            return param;

        }

        private delegate DataTable ReportDataLoadMethod(DataTable ReportData);



        /// <summary>
        /// Runs the caller's full SQL text as-is, with no parameters, and returns its first result
        /// set. The returned table is always non-null.
        /// </summary>
        public DataTable GetDataByCommandText(string EnterCommandText)
        {

            DataTable reportData = new DataTable();

            try
            {

                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();

                    SqlCommand cmd = new SqlCommand("", conn);
                    cmd.CommandText = EnterCommandText;
                    cmd.CommandType = CommandType.Text;
                    // CommandTimeout is in seconds, so this value leaves long report queries
                    // practically unlimited by the client.
                    cmd.CommandTimeout = 1200000;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    // Filling a DataTable loads only the first result set. Any further result sets
                    // the text returns are not kept.
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {

                // On failure the table is returned as it stood when the exception occurred. If
                // opening or executing failed, that table is empty.
                Utility.ErrorLog.WriteToFile(errorFile, "GetDataByCommandText", ex.Message);
            }
            return reportData;
        }

        #endregion

        /// <summary>
        /// Only Name reaches the GETAUTONUMBER procedure; terminalname is accepted but not sent.
        /// </summary>
        public DataTable GETAUTONUMBER(string Name, string terminalname)
        {
            DataSet reportData = new DataSet();

            try
            {

                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();

                    SqlCommand cmd = new SqlCommand("GETAUTONUMBER", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // With a declared size of 20, longer strings are cut to their first 20
                    // characters before they are sent. For example, a 25-character name arrives as
                    // its first 20 characters.
                    cmd.Parameters.Add("@Name", SqlDbType.VarChar, 20).Value = Name;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    // Filling a DataSet creates one table per result set, and a procedure that
                    // returns none leaves the DataSet with zero tables.
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "GETAUTONUMBER", ex.Message);
            }
            // This guard turns the no-result-set case, and any failure before Fill, into an empty
            // table instead of an index exception on Tables[0].
            return reportData.Tables.Count > 0 ? reportData.Tables[0] : new DataTable();
        }



        public DataTable GetTableSearch(string Tablename)
        {

            DataTable reportData = new DataTable();

            try
            {

                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("get_modify", conn);
                    cmd.Parameters.Add("@tablename", SqlDbType.VarChar, 20).Value = Tablename;
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "GetTableSearch", ex.Message);
            }


            return reportData;
        }

        /// <summary>
        /// Looks up through the getItem procedure by a barcode of up to 50 characters. The log tag
        /// is the procedure name, not this method's name.
        /// </summary>
        public DataTable getItemDetails(string Barcode)
        {

            DataTable reportData = new DataTable();

            try
            {

                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("getItem", conn);
                    cmd.Parameters.Add("@barcode", SqlDbType.VarChar, 50).Value = Barcode;
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);
                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "getItem", ex.Message);
            }


            return reportData;
        }
        /// <summary>
        /// Same DataSet-and-guard pattern as GETAUTONUMBER, calling get_table; only tablename is
        /// sent to the procedure.
        /// </summary>
        public DataTable GETTableName(string tablename, string terminalname)
        {
            DataSet reportData = new DataSet();

            try
            {
                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("get_table", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@tablename", SqlDbType.VarChar, 20).Value = tablename;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "get_table", ex.Message);
            }

            return reportData.Tables.Count > 0 ? reportData.Tables[0] : new DataTable();
        }

        /// <summary>
        /// Runs ADD_LoginDetails and discards any rows it returns. Callers only get the status
        /// string.
        /// </summary>
        public string ADD_LoginDetails(string LoginName, string Terminal)
        {
            string lresult = "";
            DataSet reportData = new DataSet();

            try
            {
                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("ADD_LoginDetails", conn);
                    cmd.Parameters.Add("@LoginName", SqlDbType.VarChar, 50).Value = LoginName;
                    cmd.Parameters.Add("@Terminal", SqlDbType.VarChar, 50).Value = Terminal;
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);
                    // Reached only when Fill completes without throwing, so the method returns
                    // exactly "Saved" or "Failed", never the initial empty string.
                    lresult = "Saved";
                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "Data_File :ADD_LoginDetails", ex.Message);
                lresult = "Failed";
            }

            return lresult;
        }

        /// <summary>
        /// Same pattern as ADD_LoginDetails, but it returns "Updated" on success and "Failed" on
        /// any exception.
        /// </summary>
        public string Update_LoginDetails(string LoginName, string Terminal, string DeActive)
        {
            string lresult = "";
            DataSet reportData = new DataSet();

            try
            {
                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("Update_LoginDetails", conn);
                    cmd.Parameters.Add("@LoginName", SqlDbType.VarChar, 50).Value = LoginName;
                    cmd.Parameters.Add("@Terminal", SqlDbType.VarChar, 50).Value = Terminal;
                    // The DeActive argument is sent as the @Active parameter. Its meaning comes
                    // from the procedure.
                    cmd.Parameters.Add("@Active", SqlDbType.VarChar, 50).Value = DeActive;
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);
                    lresult = "Updated";
                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "Data_File :Update_LoginDetails", ex.Message);
                lresult = "Failed";
            }

            return lresult;
        }

        /// <summary>
        /// Passes Type and six positional PassCode strings, each capped at 50 characters, to
        /// InsertTransactionHistory and returns its first result set. What each PassCode carries
        /// depends on the procedure.
        /// </summary>
        public DataTable InsertTransactionHistory(string Type, string PassCode1, string PassCode2, string PassCode3, string PassCode4, string PassCode5, string PassCode6)
        {
            DataTable reportData = new DataTable();
            try
            {
                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("InsertTransactionHistory", conn);
                    cmd.Parameters.Add("@Type", SqlDbType.VarChar, 50).Value = Type;
                    cmd.Parameters.Add("@PassCode1", SqlDbType.VarChar, 50).Value = PassCode1;
                    cmd.Parameters.Add("@PassCode2", SqlDbType.VarChar, 50).Value = PassCode2;
                    cmd.Parameters.Add("@PassCode3", SqlDbType.VarChar, 50).Value = PassCode3;
                    cmd.Parameters.Add("@PassCode4", SqlDbType.VarChar, 50).Value = PassCode4;
                    cmd.Parameters.Add("@PassCode5", SqlDbType.VarChar, 50).Value = PassCode5;
                    cmd.Parameters.Add("@PassCode6", SqlDbType.VarChar, 50).Value = PassCode6;
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "InsertTransactionHistory", ex.Message);
            }
            return reportData;
        }

        /// <summary>
        /// Sends the license fields to spSaveLicenseGenerator, and the VarChar fields are capped at
        /// 100 characters each.
        /// </summary>
        public DataTable spSaveLicenseGenerator(string Type, string WTL, string WLL, string HFN, string EDC, string NOLC, string LBL, string CompanyName)
        {
            DataTable reportData = new DataTable();
            try
            {
                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("spSaveLicenseGenerator", conn);
                    cmd.Parameters.Add("@Type", SqlDbType.VarChar, 100).Value = Type;
                    // WTL, WLL and LBL arrive as strings but are typed Bit. SqlClient converts
                    // them when the command executes, so each must be convertible to a boolean.
                    // Otherwise the exception is logged and an empty table is returned.
                    cmd.Parameters.Add("@WTL", SqlDbType.Bit).Value = WTL;
                    cmd.Parameters.Add("@WLL", SqlDbType.Bit).Value = WLL;
                    cmd.Parameters.Add("@HFN", SqlDbType.VarChar, 100).Value = HFN;
                    cmd.Parameters.Add("@EDC", SqlDbType.VarChar, 100).Value = EDC;
                    cmd.Parameters.Add("@NOLC", SqlDbType.VarChar, 100).Value = NOLC;
                    cmd.Parameters.Add("@LBL", SqlDbType.Bit).Value = LBL;
                    cmd.Parameters.Add("@CompanyName", SqlDbType.VarChar, 100).Value = CompanyName;
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "spSaveLicenseGenerator", ex.Message);
            }
            return reportData;
        }

        /// <summary>
        /// Generic call to spMainWindow: Type plus four PassCode strings of at most 50 characters
        /// each. The result is the procedure's first result set.
        /// </summary>
        public DataTable spMainWindow(string Type, string PassCode1, string PassCode2, string PassCode3, string PassCode4)
        {
            DataTable reportData = new DataTable();
            try
            {
                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("spMainWindow", conn);
                    cmd.Parameters.Add("@Type", SqlDbType.VarChar, 50).Value = Type;
                    cmd.Parameters.Add("@PassCode1", SqlDbType.VarChar, 50).Value = PassCode1;
                    cmd.Parameters.Add("@PassCode2", SqlDbType.VarChar, 50).Value = PassCode2;
                    cmd.Parameters.Add("@PassCode3", SqlDbType.VarChar, 50).Value = PassCode3;
                    cmd.Parameters.Add("@PassCode4", SqlDbType.VarChar, 50).Value = PassCode4;

                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "spMainWindow", ex.Message);
            }
            return reportData;
        }

        /// <summary>
        /// Like spMainWindow, but with five PassCode values. These are allowed up to 250 characters
        /// each, while Type stays at 50.
        /// </summary>
        public DataTable spPOSPrintMethod(string Type, string PassCode1, string PassCode2, string PassCode3, string PassCode4, string PassCode5)
        {
            DataTable reportData = new DataTable();
            try
            {
                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("spPOSPrintMethod", conn);

                    cmd.Parameters.Add("@Type", SqlDbType.VarChar, 50).Value = Type;
                    cmd.Parameters.Add("@PassCode1", SqlDbType.VarChar, 250).Value = PassCode1;
                    cmd.Parameters.Add("@PassCode2", SqlDbType.VarChar, 250).Value = PassCode2;
                    cmd.Parameters.Add("@PassCode3", SqlDbType.VarChar, 250).Value = PassCode3;
                    cmd.Parameters.Add("@PassCode4", SqlDbType.VarChar, 250).Value = PassCode4;
                    cmd.Parameters.Add("@PassCode5", SqlDbType.VarChar, 250).Value = PassCode5;
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(errorFile, "spPOSPrintMethod", ex.Message);
            }
            return reportData;
        }

        /// <summary>
        /// Saves one print-field layout row through spUpdatePOSPrintSettings. ID, position, font
        /// and flags go as typed parameters, not strings.
        /// </summary>
        public DataTable spUpdatePOSPrintSettings(int ID, string FieldName, string TerminalName, int Xaxis, float Yaxis, string FontName, int FontSize, string TagName, bool Extinct, bool Default, string FontColor)
        {
            DataTable reportData = new DataTable();
            try
            {
                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("spUpdatePOSPrintSettings", conn);
                    cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
                    cmd.Parameters.Add("@FieldName", SqlDbType.NVarChar, 300).Value = FieldName;
                    cmd.Parameters.Add("@TerminalName", SqlDbType.VarChar, 150).Value = TerminalName;
                    cmd.Parameters.Add("@Xaxis", SqlDbType.Int).Value = Xaxis;
                    // Yaxis is a float in C#, but SqlDbType.Float is SQL's 8-byte float, so the
                    // value widens without loss on the way out.
                    cmd.Parameters.Add("@Yaxis", SqlDbType.Float).Value = Yaxis;
                    cmd.Parameters.Add("@FontName", SqlDbType.VarChar, 150).Value = FontName;
                    cmd.Parameters.Add("@FontSize", SqlDbType.Int).Value = FontSize;
                    // A size of -1 declares NVARCHAR(MAX), so TagName is sent whole with no length
                    // cut.
                    cmd.Parameters.Add("@TagName", SqlDbType.NVarChar, -1).Value = TagName;
                    cmd.Parameters.Add("@Extinct", SqlDbType.Bit).Value = Extinct;
                    cmd.Parameters.Add("@Default", SqlDbType.Bit).Value = Default;
                    cmd.Parameters.Add("@FontColor", SqlDbType.VarChar, 150).Value = FontColor;

                    cmd.CommandType = CommandType.StoredProcedure;
                    // Also in seconds, like the report timeouts, but shorter than them.
                    cmd.CommandTimeout = 60000;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);
                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(errorFile, "spUpdatePOSPrintSettings", ex.Message);
            }
            return reportData;
        }

        /// <summary>
        /// Generic call to spAccountTransaction with six PassCode values. Unlike the other PassCode
        /// methods these are NVarChar, so non-ASCII text keeps its characters, up to 150 each.
        /// </summary>
        public DataTable spAccountTransaction(string Type, string PassCode1, string PassCode2, string PassCode3, string PassCode4, string PassCode5, string PassCode6)
        {
            DataTable reportData = new DataTable();
            try
            {
                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("spAccountTransaction", conn);

                    cmd.Parameters.Add("@Type", SqlDbType.VarChar, 50).Value = Type;
                    cmd.Parameters.Add("@PassCode1", SqlDbType.NVarChar, 150).Value = PassCode1;
                    cmd.Parameters.Add("@PassCode2", SqlDbType.NVarChar, 150).Value = PassCode2;
                    cmd.Parameters.Add("@PassCode3", SqlDbType.NVarChar, 150).Value = PassCode3;
                    cmd.Parameters.Add("@PassCode4", SqlDbType.NVarChar, 150).Value = PassCode4;
                    cmd.Parameters.Add("@PassCode5", SqlDbType.NVarChar, 150).Value = PassCode5;
                    cmd.Parameters.Add("@PassCode6", SqlDbType.NVarChar, 150).Value = PassCode6;
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(errorFile, "spAccountTransaction", ex.Message);
            }
            return reportData;
        }




        /// <summary>
        /// Sends a date range to GetSalesReport with the long report timeout and returns the first
        /// result set.
        /// </summary>
        public DataTable GetSalesReport(DateTime FROMDATE, DateTime TODATE)
        {
            DataTable reportData = new DataTable();

            try
            {

                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("GetSalesReport", conn);
                    // SqlDbType.Date carries only the calendar date, so any time of day in the
                    // DateTime arguments is dropped. For example, 15:30 on a given day is sent as
                    // that day alone.
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = FROMDATE;
                    cmd.Parameters.Add("@TODATE", SqlDbType.Date, 50).Value = TODATE;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 1200000;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "GetSalesReport", ex.Message);
            }
            return reportData;
        }
        /// <summary>
        /// Filters GetCollectionAnalysisReport by a client code of up to 250 Unicode characters and
        /// a date-only end date.
        /// </summary>
        public DataTable GetCollectionAnalysisReport(string ClientCode, DateTime TODATE)
        {
            DataTable reportData = new DataTable();

            try
            {

                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("GetCollectionAnalysisReport", conn);
                    cmd.Parameters.Add("@ClientCode", SqlDbType.NVarChar, 250).Value = ClientCode;

                    cmd.Parameters.Add("@TODATE", SqlDbType.Date, 50).Value = TODATE;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 1200000;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "GetCollectionAnalysisReport", ex.Message);
            }
            return reportData;
        }

        public DataTable GetCashHandReport(DateTime AsOnDate)
        {
            DataTable reportData = new DataTable();

            try
            {

                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("GetCashHandReport", conn);
                    cmd.Parameters.Add("@ASD", SqlDbType.Date, 50).Value = AsOnDate;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 1200000;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "GetCashHandReport", ex.Message);
            }
            return reportData;
        }
        /// <summary>
        /// Same shape as the collection report, with an employee identifier in place of the client
        /// code, sent to GetEmployeePaymentReport.
        /// </summary>
        public DataTable GetEmployeePaymentReport(string EmployeeID, DateTime TODATE)
        {
            DataTable reportData = new DataTable();

            try
            {

                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("GetEmployeePaymentReport", conn);
                    cmd.Parameters.Add("@EmployeeID", SqlDbType.NVarChar, 250).Value = EmployeeID;

                    cmd.Parameters.Add("@TODATE", SqlDbType.Date, 50).Value = TODATE;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 1200000;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "GetEmployeePaymentReport", ex.Message);
            }
            return reportData;
        }




        /// <summary>
        /// Same date-range pattern and timeout as GetSalesReport, calling DailyAttendanceReport.
        /// Errors are logged under that procedure's name.
        /// </summary>
        public DataTable DailyAttendanceReport(DateTime FROMDATE, DateTime TODATE)
        {

            DataTable reportData = new DataTable();

            try
            {
                using (SqlConnection conn = new SqlConnection(dbConn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("DailyAttendanceReport", conn);
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = FROMDATE;
                    cmd.Parameters.Add("@TODATE", SqlDbType.Date, 50).Value = TODATE;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 1200000;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(reportData);

                }
            }
            catch (Exception ex)
            {

                Utility.ErrorLog.WriteToFile(errorFile, "DailyAttendanceReport", ex.Message);
            }
            return reportData;
        }





    }
}
