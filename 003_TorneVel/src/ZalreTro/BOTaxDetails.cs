/*
 * Runs the SpTaxDetails stored procedure with the given tax fields and reports the outcome as
 * "Saved" or "Failed". Any exception is logged to the error file rather than rethrown.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ZalreTro
{
    class BOTaxDetails
    {
        public static string SpTaxDetails(string Type, int ID, string TaxName, string TaxType,decimal TaxValue,bool Extinct)
        {
            string result = "";
            DataSet Ds = new DataSet();
            try
            {
                // The using block closes the connection whether the call finishes or throws.
                using (SqlConnection con = new SqlConnection(SmartAccess.Data_File.dbConn))
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand("SpTaxDetails", con);
                    cmd.Parameters.Add("@Type", SqlDbType.VarChar, 150).Value = Type;
                    cmd.Parameters.Add("@ID", SqlDbType.Int).Value= ID;
                    cmd.Parameters.Add("@TaxName", SqlDbType.NVarChar, 250).Value = TaxName;
                    cmd.Parameters.Add("@TaxType", SqlDbType.VarChar, 150).Value = TaxType;
                    cmd.Parameters.Add("@TaxValue", SqlDbType.Decimal).Value = TaxValue;
                    cmd.Parameters.Add("@Extinct", SqlDbType.Bit).Value = Extinct;

                    // Without StoredProcedure, the name would be sent as plain SQL text.
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    sda.Fill(Ds);
                    // "Saved" only means no exception was thrown, and the filled DataSet is not
                    // inspected.
                    result = "Saved";
                }
            }
            catch (Exception exx)
            {
                // Only the exception message is logged, tagged with the class and method name.
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOTaxDetails :SpTaxDetails", exx.Message);
                result = "Failed";

            }
            return result;
        }
    }
}
