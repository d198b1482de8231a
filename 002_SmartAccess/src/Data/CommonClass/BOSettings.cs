/*
 * Looks up boolean settings by key in a settings table loaded through the stored procedure
 * spSelectSettings, and keeps that table in a static field. GetSettingsValue must be called before
 * reading Value, because Value only holds the result of the most recent lookup.
 */
using System;
using System.Data;
using MilaNo;
using SmartAccess;
using LBA.DataObjects;
namespace Data.CommonClass
{
    public class BOSettings
    {
        static bool _Value = false;
        /// <summary>
        /// Cached settings table. It is reloaded on every lookup while it has no rows, so an empty
        /// database result is queried again each time.
        /// </summary>
        static DataTable _StaticSettingsTable = new DataTable();
        public static bool Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }

        /// <summary>
        /// Returns an empty table when the query fails or yields no tables. Errors are logged, not
        /// thrown.
        /// </summary>
        public static DataTable spSelectSettings(string Type, string PassCode)
        {
            DataTable dt = new DataTable();
            try
            {
                DataSet DS = DBTask.ExecuteDataset(Data_File.dbConn, "spSelectSettings", Type, PassCode);
                if (DS != null)
                {
                    if (DS.Tables.Count > 0)
                        dt = DS.Tables[0];
                }
            }
            catch (System.Exception eException)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "spSelectSettings()", eException.Message);
            }
            return dt;
        }
        public static void GetSettingsValue(string PassKey)
        {
            // Reset first so a missing key or any failure leaves Value false.
            _Value = false;
            try
            {
                // Load the settings table the first time it is needed
                if (_StaticSettingsTable.Rows.Count == 0)
                    _StaticSettingsTable = spSelectSettings("GetSettingsStaticTable", "");


                // An empty table from a failed load has no "key" column, so filtering it would
                // throw.
                if (_StaticSettingsTable.Columns.Count > 0)
                {
                    // Single quotes are doubled so the key cannot break the filter expression,
                    // e.g. O'Brien becomes key='O''Brien'. A null key becomes an empty key.
                    DataView myView = new DataView(_StaticSettingsTable, "key='" + (PassKey ?? "").Replace("'", "''") + "'", "", DataViewRowState.CurrentRows);
                    // Text in the first match's Value field that is not a boolean throws, and the
                    // catch below leaves Value false.
                    if (myView.Count > 0)
                        _Value = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(myView[0]["Value"]), ""));
                }
            }
            catch (System.Exception eException)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "BOSettings : GetSettingsValue()", eException.Message);
            }
        }
    }
}
