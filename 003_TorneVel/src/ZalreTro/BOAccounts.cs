/*
 * Each method sends its arguments to a stored procedure of the same name through the shared
 * connection, turns the scalar result into an int, and on any exception logs the message and
 * returns 0.
 */
#region

using System;

#endregion

namespace ZalreTro
{
    internal class BOAccounts 
    {
        #region Methods
        public static int SpExpenses(string Type, int ID, string ExpensesName, string ExpensesType, decimal ExpensesAmount, string Remarks, Boolean Extinct)
        {
            int returnValue = 0;

            try
            {
                // A null scalar converts to 0, while DBNull throws and ends up in the catch block,
                // so callers also get 0.
                returnValue = Convert.ToInt32(LBA.DataObjects.DBTask.ExecuteScalar(SmartAccess.Data_File.dbConn, "SpExpenses", Type, ID, ExpensesName, ExpensesType, ExpensesAmount, Remarks, Extinct));
            }
            catch (Exception ex)
            {
                // Only the message is logged, so callers cannot tell a failure from a genuine 0
                // result.
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOAccounts : SpExpenses", ex.Message);
            }

            return returnValue;
        }
        public static int SpSalary(string Type, int ID, string EmployeeName, string EmployeeMonth, string PayHead, decimal Amount, string Remarks, Boolean Extinct)
        {
            int returnValue = 0;

            try
            {
                returnValue = Convert.ToInt32(LBA.DataObjects.DBTask.ExecuteScalar(SmartAccess.Data_File.dbConn, "SpSalary", Type, ID, EmployeeName, EmployeeMonth, PayHead, Amount, Remarks, Extinct));
            }
            catch (Exception ex)
            {
                // As in SpExpenses, a failure is logged and reported to the caller only as 0.
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOAccounts : SpSalary", ex.Message);
            }

            return returnValue;
        }
        #endregion
    }
}
