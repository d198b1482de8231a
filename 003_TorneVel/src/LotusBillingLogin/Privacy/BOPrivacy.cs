/*
 * Runs the spSelectPrivacy stored procedure with four filter values and returns its rows as a
 * DataTable, logging any failure instead of throwing it to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SmartAccess;

namespace LotusBillingLogin.Privacy
{
    class BOPrivacy
    {
        public static DataTable spSelectPrivacy(string Type, int SettingID, bool Value, string ValueString)
        {
            // Created before the try so that on any error the caller gets this empty table and
            // cannot tell a failure from a query with no rows.
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection cn = new SqlConnection(Data_File.dbConn))
                {
                    cn.Open();

                    SqlCommand cm = new SqlCommand("spSelectPrivacy", cn);

                    cm.Parameters.Add("@Type", SqlDbType.NVarChar, 100).Value = Type;
                    cm.Parameters.Add("@SettingsID", SqlDbType.Int).Value = SettingID;
                    cm.Parameters.Add("@Value", SqlDbType.Bit).Value = Value;
                    cm.Parameters.Add("@ValueSting", SqlDbType.NVarChar, 100).Value = ValueString;

                    cm.CommandType = CommandType.StoredProcedure;
                    // CommandTimeout is counted in seconds, so this allows a very long wait.
                    cm.CommandTimeout = 60000;

                    SqlDataAdapter da = new SqlDataAdapter(cm);
                    da.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is written, with the procedure name as the source
                // label.
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "spSelectPrivacy", ex.Message);
            }
            return dt;
        }

    }
}
