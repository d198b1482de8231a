/*
 * Saves one company record by sending every field to the SpCompanyCreation stored procedure on a
 * fresh connection built from SmartAccess.Data_File.dbConn, and reports the outcome as the text
 * "Saved" or "Failed". Any exception is logged to SmartAccess.Data_File.errorFile and not
 * rethrown, so callers learn of a failure only through the returned string.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ZalreTro
{
    internal class BOCompanyCreation
    {

        public static string SpCompanyCreation(string Type,int CompanyCode,string CompanyName,string Initial, string InstitutionCode,string Address1,string Address2,string PhoneNo,string FaxNo,string Location,string Email,string GSTNo,string SetDefault,string Pincode,byte[] Photo,string PhotoPath,string AccountDetails)
        {
            string _Strmsg = "";
            try
            {
                DataSet ds = new DataSet();
                // The using block disposes the connection, which closes it on both the success and
                // the exception path.
                using (SqlConnection DBCon = new SqlConnection(SmartAccess.Data_File.dbConn))
                {
                    DBCon.Open();
                    SqlCommand Cmd = new SqlCommand("SpCompanyCreation", DBCon);
                    Cmd.Parameters.Add("@Type", SqlDbType.VarChar, 150).Value = Type;
                    // CompanyCode arrives as an int but is declared VarChar, so it reaches the
                    // server as text.
                    Cmd.Parameters.Add("@CompanyCode", SqlDbType.VarChar, 250).Value = CompanyCode;
                    Cmd.Parameters.Add("@CompanyName", SqlDbType.NVarChar, 250).Value = CompanyName;
                    Cmd.Parameters.Add("@Initial", SqlDbType.VarChar, 20).Value = Initial;
                    Cmd.Parameters.Add("@InstitutionCode", SqlDbType.VarChar, 100).Value = InstitutionCode;
                    // Size -1 declares nvarchar(max), so address text has no fixed length cap.
                    Cmd.Parameters.Add("@Address1", SqlDbType.NVarChar, -1).Value = Address1;
                    Cmd.Parameters.Add("@Address2", SqlDbType.NVarChar, -1).Value = Address2;
                    Cmd.Parameters.Add("@PhoneNo", SqlDbType.VarChar, 50).Value = PhoneNo;
                    Cmd.Parameters.Add("@FaxNo", SqlDbType.VarChar, 50).Value = FaxNo;
                    Cmd.Parameters.Add("@Location", SqlDbType.NVarChar, 80).Value = Location;
                    Cmd.Parameters.Add("@Email", SqlDbType.VarChar, 150).Value = Email;
                    Cmd.Parameters.Add("@GSTNo", SqlDbType.VarChar, 150).Value = GSTNo;
                    Cmd.Parameters.Add("@SetDefault", SqlDbType.VarChar, 1).Value = SetDefault;
                    Cmd.Parameters.Add("@Pincode", SqlDbType.VarChar, 50).Value = Pincode;
                    // The image bytes and their path are sent as separate parameters.
                    Cmd.Parameters.Add("@Photo", SqlDbType.Image).Value = Photo;
                    Cmd.Parameters.Add("@PhotoPath", SqlDbType.VarChar, 250).Value = PhotoPath;
                    Cmd.Parameters.Add("@AccountDetails", SqlDbType.NVarChar, -1).Value = AccountDetails;


                    Cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter Dadp = new SqlDataAdapter(Cmd);
                    // Fill runs the procedure and the DataSet is not read afterwards, so "Saved"
                    // means only that no exception occurred, not that a row changed.
                    Dadp.Fill(ds);

                    _Strmsg = "Saved";

                }
            }
            catch (Exception EMCmsg)
            {
                // Only the exception message is written, under a label naming the class and
                // method.
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOCompanyCreation :SpCompanyCreation", EMCmsg.Message);
                _Strmsg ="Failed";

            }
            return _Strmsg;
        }
    }
}
