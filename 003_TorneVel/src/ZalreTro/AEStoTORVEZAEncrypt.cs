/*
 * Migrates stored passwords from the format handled by AESCrypt.dll to the format produced by
 * NORRIVIO.Common.ConvertEncrypt. A stored procedure returns the rows to convert as up to three
 * result tables. Each non-empty password is decrypted through the native DLL, re-encrypted, and
 * written back to UserSetting, LocationMaster or COMPANYMASTER, depending on which table it came
 * from. Errors are logged, not thrown.
 */
using System;
using LBA.DataObjects;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraBars;
using DBSynchronizer;
using SmartAccess;
using System.Windows.Forms;
using TORVEZA.Common;
using Utility;
using MilaNo;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;

namespace ZalreTro
{
    public class AEStoTORVEZAEncrypt
    {

        /// <summary>
        /// Native entry points: the runtime marshals the string in and the string back, with no
        /// other handling.
        /// </summary>
        [DllImport("AESCrypt.dll", EntryPoint = "Encrypt")]
        public static extern string Encrypt(string inputString);
        [DllImport("AESCrypt.dll", EntryPoint = "Decrypt")]
        public static extern string Decrypt(string inputString);

        /// <summary>
        /// Thin wrapper that returns the native Encrypt result unchanged.
        /// </summary>
        private static string AESEncrypt(string InputString)
        {
            string EncryptStr = null;


            EncryptStr = Encrypt(InputString);

            return EncryptStr;
        }

        /// <summary>
        /// Thin wrapper that returns whatever the native Decrypt gives back, including null.
        /// </summary>
        private static string AESDecrypt(string InputString)
        {
            string DecryptStr = null;


            DecryptStr = Decrypt(InputString);

            return DecryptStr;
        }

       
        /// <summary>
        /// There is no enclosing transaction, and each row is updated by its own statement. If an
        /// exception occurs, rows already updated stay in the new format and the rest keep the old
        /// one.
        /// </summary>
        public static void Convertion()
        {
            try
            {

                // Result tables are told apart only by position: table 0 holds UserSetting rows, 1
                // LocationMaster rows and 2 COMPANYMASTER rows. Any further tables are walked but
                // match no branch. Every table is read for a PASSWORD column, so a table without
                // one throws and ends the whole run.
                DataSet DS = DBTask.ExecuteDataset(Data_File.dbConn, "spGetforMigration", "AEStoiCubeEncrypt");

                if (DS != null)
                {
                    if (DS.Tables.Count > 0)
                    {
                        for (int i = 0; i < DS.Tables.Count; i++)
                        {
                            if (DS.Tables[i] != null)
                            {
                                if (DS.Tables[i].Rows.Count > 0)
                                {
                                    for (int j=0;j<DS.Tables[i].Rows.Count;j++)
                                    {
                                        // Skips passwords that are empty or hold the literal text
                                        // "NULL". For example, a row whose PASSWORD is "NULL"
                                        // leaves its target row untouched.
                                        if (MilaNo.CommonMethod.isnull(Convert.ToString(DS.Tables[i].Rows[j]["PASSWORD"]), "") != "" && MilaNo.CommonMethod.isnull(Convert.ToString(DS.Tables[i].Rows[j]["PASSWORD"]), "") != "NULL")
                                        {
                                            if (i == 0)
                                            {
                                                // The old value is decrypted first so the plain text
                                                // can be passed to ConvertEncryptString, and a null
                                                // result becomes an empty string first. The four
                                                // identifying columns form the WHERE clause, so a
                                                // row is updated only when all four still match.
                                                string PDecrypt = AESDecrypt(MilaNo.CommonMethod.isnull(Convert.ToString(DS.Tables[i].Rows[j]["PASSWORD"]), ""));
                                                string ENTID = MilaNo.CommonMethod.isnull(Convert.ToString(DS.Tables[i].Rows[j]["ENTID"]), "");
                                                string EMPID = MilaNo.CommonMethod.isnull(Convert.ToString(DS.Tables[i].Rows[j]["EMPID"]), "");
                                                string USERNAME = MilaNo.CommonMethod.isnull(Convert.ToString(DS.Tables[i].Rows[j]["USERNAME"]), "");
                                                string LOGGINNAME = MilaNo.CommonMethod.isnull(Convert.ToString(DS.Tables[i].Rows[j]["LOGGINNAME"]), "");

                                                int Retval = DBTask.ExecuteNonQuery(Data_File.dbConn, System.Data.CommandType.Text, "update UserSetting set [PASSWORD] = @PASSWORD where ENTID= @ENTID and EMPID= @EMPID  and USERNAME = @USERNAME and LOGGINNAME = @LOGGINNAME",
                                                    new SqlParameter[] { new SqlParameter("@PASSWORD", NORRIVIO.Common.ConvertEncrypt.ConvertEncryptString(PDecrypt ?? "")), new SqlParameter("@ENTID", ENTID), new SqlParameter("@EMPID", EMPID), new SqlParameter("@USERNAME", USERNAME), new SqlParameter("@LOGGINNAME", LOGGINNAME) });

                                            }
                                            else if (i == 1)
                                            {
                                                string PDecrypt = AESDecrypt(MilaNo.CommonMethod.isnull(Convert.ToString(DS.Tables[i].Rows[j]["PASSWORD"]), ""));
                                                // A missing code defaults to "0" and a missing name
                                                // to an empty string before either is used as a
                                                // match key.
                                                string LocationCode = MilaNo.CommonMethod.isnull(Convert.ToString(DS.Tables[i].Rows[j]["LocationCode"]), "0");
                                                string LocationName = MilaNo.CommonMethod.isnull(Convert.ToString(DS.Tables[i].Rows[j]["LocationName"]), "");

                                                // Worked through: results with 2 user rows, 0
                                                // location rows and 1 company row, all with real
                                                // passwords, produce three updates, one per row.
                                                int Retval = DBTask.ExecuteNonQuery(Data_File.dbConn, System.Data.CommandType.Text, "update LocationMaster set [PASSWORD] = @PASSWORD where LocationCode = @LocationCode and LocationName = @LocationName",
                                                    new SqlParameter[] { new SqlParameter("@PASSWORD", NORRIVIO.Common.ConvertEncrypt.ConvertEncryptString(PDecrypt ?? "")), new SqlParameter("@LocationCode", LocationCode), new SqlParameter("@LocationName", LocationName) });

                                            }
                                            else if (i == 2)
                                            {
                                                string PDecrypt = AESDecrypt(MilaNo.CommonMethod.isnull(Convert.ToString(DS.Tables[i].Rows[j]["PASSWORD"]), ""));
                                                // Same pattern as the location branch: the code
                                                // defaults to "0" and the name to an empty string,
                                                // and both must match for the update to apply.
                                                string companycode = MilaNo.CommonMethod.isnull(Convert.ToString(DS.Tables[i].Rows[j]["companycode"]), "0");
                                                string companyname = MilaNo.CommonMethod.isnull(Convert.ToString(DS.Tables[i].Rows[j]["companyname"]), "");

                                                int Retval = DBTask.ExecuteNonQuery(Data_File.dbConn, System.Data.CommandType.Text, "update COMPANYMASTER set [PASSWORD] = @PASSWORD where companycode = @companycode and companyname = @companyname",
                                                    new SqlParameter[] { new SqlParameter("@PASSWORD", NORRIVIO.Common.ConvertEncrypt.ConvertEncryptString(PDecrypt ?? "")), new SqlParameter("@companycode", companycode), new SqlParameter("@companyname", companyname) });

                                            }
                                        }

                                    }
                                    
                                }
                            }
                            
                        }                       

                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, under this method's name. The method then returns
                // normally, so the caller cannot tell whether the run finished.
                ErrorLog.WriteToFile(Data_File.errorFile, "AEStoTORVEZAEncrypt : Convertion", ex.Message);
            }
        }
        
    }
}
