using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using WinNest.EncryptData;

namespace Lotus.Data
{
    /// <summary>
    /// Program-wide names and licence values, and the connection settings read from
    /// TORVEZA_ConfigFile\TORVEZA.Data.config beside the executable.
    /// </summary>
    public static class Global_Data
    {
        public static string AppName = "LotusBilling";
        public static string RegFileName = "LotusBilling.reg";
        /// <summary>
        /// Name of the hidden trial file; a licence row replaces it with its own (HFN).
        /// </summary>
        public static string HideFileName = "LotusBilling.hdn";
        public static string infoDiplay = "Lotus Billing is running on a trial licence.";
        /// <summary>
        /// Trial length in days, and the number of runs allowed (0 = not limited by runs).
        /// </summary>
        public static int ExpDays = 30;
        public static int AppRun = 0;
        public static int Global_NOLC = 1;
        public static string EncKey = "LotusBilling";
        /// <summary>
        /// Password of the DB synchroniser's .dat package, and its file name beside the exe.
        /// </summary>
        public static string HiddenDBCKey = "LotusBilling";
        public static string App_Client_DBConfigFileName = "DBSynchronizer.dat";

        public static NameValueCollection connConfig = LoadConnConfig();

        private static NameValueCollection LoadConnConfig()
        {
            try
            {
                return Utility.Configuration.CreateNameValueCollection(Application.StartupPath + "\\TORVEZA_ConfigFile\\TORVEZA.Data.config", "connection");
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "Global_Data : LoadConnConfig", ex.Message);
                return new NameValueCollection();
            }
        }

        /// <summary>
        /// Decrypts the connection string stored under the given name.
        /// </summary>
        public static string DecryptConnection(string Name)
        {
            return Encryption.Decrypt(connConfig[Name]);
        }

        /// <summary>
        /// True when a connection can be opened with the given string.
        /// </summary>
        public static bool CheckDbConn(string ConnectionString)
        {
            return TORVEZA.Common.Global.IsServerConnected(ConnectionString);
        }

        /// <summary>
        /// A licence count is stored encrypted; an empty or unreadable value counts as 0.
        /// </summary>
        public static int GetLicenseCount(string EncryptedCount)
        {
            int count = 0;
            try
            {
                if (EncryptedCount != "")
                    int.TryParse(Encryption.Decrypt(EncryptedCount), out count);
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "Global_Data : GetLicenseCount", ex.Message);
            }
            return count;
        }
    }
}
