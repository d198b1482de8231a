/*
 * Saves client records, invoices and invoice collections to a SQL Server database, and reads
 * invoice data back, by calling one stored procedure per method on the connection string in
 * SmartAccess.Data_File.dbConn. SpClientDetails and spSelectInvoiceBill build typed SqlCommand
 * parameters and run them through a SqlDataAdapter. spInvoiceBill and SpInvoiceCollection instead
 * hand an ordered object array to DBTask.ExecuteScalar and return the scalar as an int. No method
 * lets an exception escape: each logs the message to SmartAccess.Data_File.errorFile and returns a
 * fallback, which is "Failed", 0 or an empty table.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using Utility;
using System.Windows.Forms;
using LBA.DataObjects;

namespace ZalreTro
{
    /// <summary>
    /// Stateless holder of static calls, so methods can be called in any order and each opens and
    /// disposes its own connection.
    /// </summary>
    class BOClientDetails
    {
        /// <summary>
        /// Returns "Saved" when the procedure ran without throwing and "Failed" otherwise, so
        /// callers learn nothing about rows affected or returned.
        /// </summary>
        public static string SpClientDetails(string Type, int ID, string ClientName, string ClientCode, string Address, string Country, string Email, string GSTNo, string PhoneNo, string MobileNo, string AccountDetails, bool Extinct, Byte[] Photo, string PhotoPath)
        {
            string Result = "";
            DataSet ds = new DataSet();

            try
            {
                // The using block closes the connection even when Fill throws, before the catch
                // block runs.
                using (SqlConnection con = new SqlConnection(SmartAccess.Data_File.dbConn))
                {
                    con.Open();

                    SqlCommand cmd = new SqlCommand("SpClientDetails", con);
                    // Type is passed through unchanged, and the stored procedure decides what it
                    // means.
                    cmd.Parameters.Add("@Type", SqlDbType.VarChar, 150).Value = Type;
                    cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
                    cmd.Parameters.Add("@ClientName", SqlDbType.NVarChar, 250).Value = ClientName;
                    cmd.Parameters.Add("@ClientCode", SqlDbType.NVarChar, 150).Value = ClientCode;
                    // A size of -1 maps to nvarchar(max), so Address and AccountDetails are not
                    // cut to a fixed length; for the sized string parameters, longer values are
                    // truncated to that size when sent.
                    cmd.Parameters.Add("@Address", SqlDbType.NVarChar, -1).Value = Address;
                    cmd.Parameters.Add("@Country", SqlDbType.NVarChar, 80).Value = Country;
                    cmd.Parameters.Add("@Email", SqlDbType.NVarChar, 150).Value = Email;
                    cmd.Parameters.Add("@GSTNo", SqlDbType.NVarChar, 150).Value = GSTNo;
                    cmd.Parameters.Add("@PhoneNo", SqlDbType.NVarChar, 50).Value = PhoneNo;
                    cmd.Parameters.Add("@MobileNo", SqlDbType.NVarChar, 50).Value = MobileNo;
                    cmd.Parameters.Add("@AccountDetails", SqlDbType.NVarChar, -1).Value = AccountDetails;
                    cmd.Parameters.Add("@Extinct", SqlDbType.Bit).Value = Extinct;
                    // The photo bytes go as the legacy image type, alongside a separate path
                    // string, and both are stored exactly as supplied.
                    cmd.Parameters.Add("@Photo", SqlDbType.Image).Value = Photo;
                    cmd.Parameters.Add("@PhotoPath", SqlDbType.NVarChar, 250).Value = PhotoPath;

                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // Fill runs the procedure; the DataSet receives any result sets but nothing
                    // here reads them.
                    da.Fill(ds);
                    Result = "Saved";
                }

            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, so the stack trace and inner exceptions are lost.
                ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOClientDetails :SpClientDetails", ex.Message);
                Result = "Failed";
            }
            return Result;
        }

        /// <summary>
        /// Returns the first column of the first row the procedure yields, converted to int, or 0
        /// when any step throws.
        /// </summary>
        public static int spInvoiceBill(string Type, int ID, string invoiceNo, DateTime InvoiceDate, DateTime DueDate, int ClientID, int TaxID,decimal BasicAmount, 
            decimal TaxAmount,decimal Discount,decimal NetAmount,bool Extinct,string OtherText, string DT_SerialNo, string DT_EmpID, string DT_Item,
            string DT_ItemDescription, string DT_BasicAmount, string DT_Qty, string DT_NetAmount)
        {
            var Result = 0;

            try
            {
                string ConnectString = SmartAccess.Data_File.dbConn;
                string procedureName = "spInvoiceBill";
                // The values carry no parameter names, so their order in this array is all that
                // ties each one to a procedure parameter; adding or reordering an argument means
                // changing this array to match.
                var Parameter = new object[] {
                Type,
                ID,
                invoiceNo,
                InvoiceDate,
                DueDate,
                ClientID,
                TaxID,
                BasicAmount,
                TaxAmount,
                Discount,
                NetAmount,
                Extinct,
                OtherText,
                DT_SerialNo,
                DT_EmpID,
                DT_Item,
                DT_ItemDescription,
                DT_BasicAmount,
                DT_Qty,
                DT_NetAmount
            };

                // Convert.ToInt32 turns a null scalar into 0, while DBNull.Value throws
                // InvalidCastException, which the catch turns into 0 as well; either way 0 cannot
                // be told apart from a real 0 result.
                Result = Convert.ToInt32(DBTask.ExecuteScalar(ConnectString, procedureName,
                Parameter));

            }
            catch (Exception ex)
            {
                ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOClientDetails : spInvoiceBill", ex.Message);
            }
            return Result;

        }
        /// <summary>
        /// Returns whatever rows the procedure yields for the given Type and eight filter strings,
        /// each sent as nvarchar(150).
        /// </summary>
        public static DataTable spSelectInvoiceBill(string Type, string PassCode1, string PassCode2, string PassCode3, string PassCode4, string PassCode5, string PassCode6,
            string PassCode7,string PassCode8)
        {
            // Created up front so a failure returns an empty table rather than null; callers
            // therefore see "no rows" on error.
            DataTable Result = new DataTable();
            try
            {
                using (SqlConnection con = new System.Data.SqlClient.SqlConnection(SmartAccess.Data_File.dbConn))
                {
                    con.Open();
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("spSelectInvoiceBill", con);
                    cmd.Parameters.Add("@Type", System.Data.SqlDbType.VarChar, 150).Value = Type;
                    cmd.Parameters.Add("@PassCode1", System.Data.SqlDbType.NVarChar, 150).Value = PassCode1;
                    cmd.Parameters.Add("@PassCode2", System.Data.SqlDbType.NVarChar, 150).Value = PassCode2;
                    cmd.Parameters.Add("@PassCode3", System.Data.SqlDbType.NVarChar, 150).Value = PassCode3;
                    cmd.Parameters.Add("@PassCode4", System.Data.SqlDbType.NVarChar, 150).Value = PassCode4;
                    cmd.Parameters.Add("@PassCode5", System.Data.SqlDbType.NVarChar, 150).Value = PassCode5;
                    cmd.Parameters.Add("@PassCode6", System.Data.SqlDbType.NVarChar, 150).Value = PassCode6;
                    cmd.Parameters.Add("@PassCode7", System.Data.SqlDbType.NVarChar, 150).Value = PassCode7;
                    cmd.Parameters.Add("@PassCode8", System.Data.SqlDbType.NVarChar, 150).Value = PassCode8;
                    cmd.CommandType = CommandType.StoredProcedure;
                    System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    da.Fill(Result);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "spSelectInvoiceBill", ex.Message);
            }

            return Result;
        }
        /// <summary>
        /// Same positional ExecuteScalar pattern as spInvoiceBill, returning the int scalar or 0 on
        /// any failure.
        /// </summary>
        public static int SpInvoiceCollection(string Type, int ID, string ClientName, int ClientID, decimal NetAmount, decimal CreditValue, decimal CashAmount, 
            decimal BalanceAmount,string ChequeNo,string Remarks,bool Extinct,int InvoiceID)
        {
            var Result = 0;

            try
            {
                string ConnectString = SmartAccess.Data_File.dbConn;
                string procedureName = "SpInvoiceCollection";
                var Parameter = new object[] {
                Type,
                ID,
                ClientName,
                ClientID,
                NetAmount,
                CreditValue,
                CashAmount,
                BalanceAmount,
                ChequeNo,
                Remarks,
                Extinct,
                InvoiceID
            };

                Result = Convert.ToInt32(DBTask.ExecuteScalar(ConnectString, procedureName,
                Parameter));

            }
            catch (Exception ex)
            {
                // The failure is only logged, and the method falls through to return 0.
                ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOClientDetails : SpInvoiceCollection", ex.Message);
            }
            return Result;

        }
    }
}
