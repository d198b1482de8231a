/*
 * Holds process-wide static state: licence switches, log file paths, a settings-based flag, the
 * assembly version and a SqlConnection built from Data_File.dbConn. Static fields initialise in
 * textual order when the class is first used, so that first use triggers a settings lookup and a
 * version read. LicenseData runs the licence stored procedure and always returns a table.
 * GetLicenceInfo reads the first row of that table into Global_Data. Every helper catches its own
 * exceptions, logs them to Data_File.errorFile and returns a default value instead of throwing.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Utility;

using MilaNo;
using System.Net;
using System.Reflection;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using LBA.DataObjects;
using Lotus.Data;
using System.Data.SqlClient;
using SmartAccess;
using Data.CommonClass;

namespace TORVEZA.Common
{
    public static class Global
    {
        /// <summary>
        /// These licence switches start false and nothing in this class assigns them.
        /// </summary>
        public static bool IsCashMemoLicensed;
        public static bool IsReturnMemoLicensed;
        public static bool IsCustomerCreationLicensed;
        public static bool IsLRoutLicensed;
        public static bool IsEventSMSLicensed;
        public static bool IsPOSSalesRptLicensed;
        public static bool IsPOSReturnRptLicensed;
        public static bool IsPurchaseRptLicensed;
        public static bool IsHandOverRptLicensed;
        public static bool IsCancelMemoRptLicensed;
        public static bool IsLogginAlretLicensed;

        public static SmartAccess.Data_File df = new SmartAccess.Data_File();
        public static string errorFile = Application.StartupPath + "\\LBA.ErrorLog.txt";

        public static string DebugLog = Application.StartupPath + "\\Debug.Log.txt";
        public static string Print_text = Application.StartupPath + "\\PrintBarcodeText.txt";

        public static bool isAppBrokerConnect = false;
        public static bool isUnique_Barcode = false;
        public static bool isMRPDiffValidate = false;
        /// <summary>
        /// The connection is created when the type initialises but is not opened here.
        /// </summary>
        public static SqlConnection connection = new SqlConnection(SmartAccess.Data_File.dbConn);
        /// <summary>
        /// This is evaluated once during type initialisation; a failed settings lookup leaves it
        /// false.
        /// </summary>
        public static bool isTrialDaysShow = Global_GetSettingBooleanValue("PeopleCountShow");

        public static bool POSIsCallFromHome = false;
        public static string Global_Version = GetVersion();

        private static string GetVersion()
        {
            // This default is returned when reading the executing assembly's version throws.
            string versions = "1.0.0.0";
            try
            {
                versions = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch (Exception ex)
            {
                ErrorLog.WriteToFile(Data_File.errorFile, "Global : GetVersion", ex.Message, ex.StackTrace);
            }
            return versions;
        }

        //Check Server Connection
        public static bool IsServerConnected(string connectionString)
        {
            using (SqlConnection cn = new SqlConnection(connectionString))
            {
                try
                {
                    // True means only that a connection could be opened; the using block closes it
                    // again when the method returns.
                    cn.Open();
                    return true;
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // SQL errors and all other errors are handled alike: the message and stack
                    // trace are logged as two entries, and the method returns false.
                    Utility.ErrorLog.WriteToFile(Data_File.errorFile, "Global : IsServerConnected", ex.Message);
                    Utility.ErrorLog.WriteToFile(Data_File.errorFile, "Global : IsServerConnected", ex.StackTrace);
                    return false;

                }
                catch (Exception ex)
                { 
                    Utility.ErrorLog.WriteToFile(Data_File.errorFile, "Global : IsServerConnected", ex.Message);
                    Utility.ErrorLog.WriteToFile(Data_File.errorFile, "Global : IsServerConnected", ex.StackTrace);
                    return false;
                }

               
            }
        }
      
        public static DataTable LicenseData(string Type, string Terminal, string UserName)
        {
            DataTable dt = new DataTable();
            try
            {
                // The procedure name and the three arguments are passed to DBTask.ExecuteDataset
                // in this order.
                DataSet ds = DBTask.ExecuteDataset(Data_File.dbConn, "spLicenseCheck", Type, Terminal, UserName);
                // The caller always gets a table, which is empty with no columns when the dataset
                // is null, has no tables or the call throws.
                if (ds != null)
                {
                    if (ds.Tables.Count>0)
                    {
                        dt =ds.Tables[0];
                    }
                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "Global : LicenseData()", ex.Message);
            }
            return dt;
        }
        public static void GetLicenceInfo(bool isLocationBasedicense, string PassLoccode)
        {
            try
            {
                DataTable dt = new DataTable();
                // The flag chooses between a lookup without location and one that passes the
                // location code in the Terminal position.
                if (!isLocationBasedicense)
                    dt = LicenseData("GetHFandEDC", "", "");
                else if (isLocationBasedicense)
                    dt = LicenseData("GetHFandEDCLocationBase", PassLoccode, "");
                
                
                // Only the first row is used; with no rows Global_Data keeps its previous values.
                if (dt.Rows.Count > 0)
                {
                    string HFN = CommonMethod.isnull(dt.Rows[0]["HFN"].ToString(), "");
                    string EDC = CommonMethod.isnull(dt.Rows[0]["EDC"].ToString(), "");
                    string NOLC = CommonMethod.isnull(dt.Rows[0]["NOLC"].ToString(), "");

                    // The EDC and NOLC texts are turned into counts by
                    // Global_Data.GetLicenseCount. HFN is decrypted with the same Encryption class
                    // that ConvertEncrypt wraps.
                    Global_Data.ExpDays = Global_Data.GetLicenseCount(EDC);
                    Global_Data.Global_NOLC = Global_Data.GetLicenseCount(NOLC);
                    Global_Data.HideFileName = WinNest.EncryptData.Encryption.Decrypt(HFN);
                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "Global : GetLicenceInfo()", ex.Message);
            }
        }
        private static bool Global_GetSettingBooleanValue(string PassKey)
        {
            bool flag = false;
            try
            {
                // This call loads BOSettings.Value, which the next line reads, so the two calls
                // must stay in this order.
                BOSettings.GetSettingsValue(PassKey);
                // Any text other than true or false, in any case, makes Convert.ToBoolean throw;
                // the error is logged and the method returns false.
                flag = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(BOSettings.Value), "False"));
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "Global : Global_GetSettingBooleanValue()", ex.Message);
            }
            return flag;
        }
        public static bool SendSMS(string MobileNo, string Message)
        {
            bool flag = false;
            try
            {
                // The mobile number is appended to the host link as given and the message URL
                // encoded, so the host link must end just before the number's value.
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(Data_File.S_HostLink+MobileNo+ "&msg=" + Uri.EscapeDataString(Message));
                // GetResponse throws for HTTP error statuses, so those responses reach the catch
                // and give false.
                System.Net.HttpWebResponse myResp = (HttpWebResponse)myReq.GetResponse();
                using (System.IO.Stream respStream = myResp.GetResponseStream())
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(respStream, System.Text.Encoding.UTF8))
                    {
                        string result = sr.ReadToEnd();
                        // Success is judged only by the start of the body: a body such as "100
                        // sent" gives true, and anything else gives false.
                        if (result.StartsWith("100"))
                        {
                            return flag = true;
                        }
                        else
                        {
                            return flag = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "Global : SendSMS()", ex.Message);
            }
            return flag;
        }
    }
}
