/*
 * Reads and saves terminal settings through two SQL Server stored procedures on the
 * SmartAccess.Data_File.dbConn connection. spSelectTerminal returns the rows as a DataTable, or an
 * empty table after logging an error. spTerminalMaster returns "Saved" or "Failed". Each call
 * opens and disposes its own connection, so no state is shared between them.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using Utility;
using System.Windows.Forms;

namespace ZalreTro
{
    class BOTerminalMaster
    {
        /// <summary>
        /// Filters on Type and two strings and fills a DataTable from the procedure's first result
        /// set.
        /// </summary>
        public static DataTable spSelectTerminal(string Type, string PassCode1, string PassCode2)
        {
            DataTable Result = new DataTable();
            try
            {
                using (SqlConnection con = new System.Data.SqlClient.SqlConnection(SmartAccess.Data_File.dbConn))
                {
                    con.Open();
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("spSelectTerminal", con);
                    cmd.Parameters.Add("@Type", System.Data.SqlDbType.VarChar, 50).Value = Type;
                    // The filters go as varchar, not nvarchar, so characters outside the server's
                    // code page may not survive the round trip.
                    cmd.Parameters.Add("@PassCode1", System.Data.SqlDbType.VarChar, 250).Value = PassCode1;
                    cmd.Parameters.Add("@PassCode2", System.Data.SqlDbType.VarChar, 250).Value = PassCode2;
                    cmd.CommandType = CommandType.StoredProcedure;
                    System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    da.Fill(Result);
                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed after logging, and the empty table created above is
                // returned.
                ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOTerminalMaster : spSelectTerminal", ex.Message);
            }

            return Result;
        }
        /// <summary>
        /// Saves one terminal record keyed by the given name, prefix, print type and company, and
        /// reports only success or failure as a string.
        /// </summary>
        public static string spTerminalMaster(string Type, string TerminalName, string Prefix, string PrintType, string CompanyName, string Extinct)
        {
            string Result = "";
            DataSet ds = new DataSet();

            try
            {
                using (SqlConnection con = new SqlConnection(SmartAccess.Data_File.dbConn))
                {
                    con.Open();

                    SqlCommand cmd = new SqlCommand("spTerminalMaster", con);
                    cmd.Parameters.Add("@Type", SqlDbType.VarChar, 100).Value = Type;
                    cmd.Parameters.Add("@TerminalName", SqlDbType.NVarChar, 150).Value = TerminalName;
                    cmd.Parameters.Add("@Prefix", SqlDbType.VarChar, 10).Value = Prefix;
                    cmd.Parameters.Add("@PrintType", SqlDbType.VarChar, 50).Value = PrintType;
                    cmd.Parameters.Add("@CompanyName", SqlDbType.VarChar, 250).Value = CompanyName;
                    // Extinct is a one-character varchar string here, unlike the bool bit flag in
                    // BOClientDetails, and longer values are cut to their first character.
                    cmd.Parameters.Add("@Extinct", SqlDbType.VarChar, 1).Value = Extinct;

                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(ds);
                    // This line is reached only when Fill completed without an exception; the
                    // result sets filled into ds are never inspected.
                    Result = "Saved";
                }

            }
            catch (Exception ex)
            {
                ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOTerminalMaster :spTerminalMaster", ex.Message);
                Result = "Failed";
            }
            return Result;
        }
    }
}
