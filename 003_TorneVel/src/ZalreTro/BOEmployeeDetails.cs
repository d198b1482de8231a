/*
 * Wraps the employee-related stored procedures, each call opening its own connection from
 * SmartAccess.Data_File.dbConn and logging any exception to SmartAccess.Data_File.errorFile
 * instead of throwing. The employee and leave-application saves report only the text "Saved" or
 * "Failed". The lookup procedures for departments, designations, employee types and leave
 * categories share one shape (Type, ItemName, Extinct, ID) and return their result rows as a
 * DataTable. Daily attendance goes through DBTask.ExecuteScalar instead and yields an int. The
 * methods share no state beyond those two settings and can be called in any order.
 */
using LBA.DataObjects;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ZalreTro
{
   internal class BOEmployeeDetails
    {
        public static string spEmployeeDetails(string Type, int ID, string EmpId, string EmpName, string EmpCode, string Gender, string Department, string EmpType, DateTime JoiningDate, string Designation, string Qualification, DateTime DOB, string PassportNo, string Experience, DateTime VisaValidity, string EmiratesID, string InsuranceNo, string InsuranceName, string MobileNo, decimal SalaryAmount, string EmailID, string HomeContact, string Address, string Country, byte[] Photo, string PhotoPath, bool Extinct)
        {
            string _Strmsg = "";
            DataSet ds = new DataSet();
            try
            {
                using (SqlConnection DBCon = new SqlConnection(SmartAccess.Data_File.dbConn))
                {
                    // Open runs inside the try, so an unreachable server is also logged and
                    // reported as "Failed".
                    DBCon.Open();
                    SqlCommand Cmd = new SqlCommand("spEmployeeDetails", DBCon);
                    Cmd.Parameters.Add("@Type", SqlDbType.VarChar, 150).Value = Type;
                    Cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
                    Cmd.Parameters.Add("@EmpId", SqlDbType.VarChar, 150).Value = EmpId;
                    Cmd.Parameters.Add("@EmpName", SqlDbType.NVarChar, 250).Value = EmpName;
                    Cmd.Parameters.Add("@EmpCode", SqlDbType.NVarChar, 150).Value = EmpCode;
                    Cmd.Parameters.Add("@Gender", SqlDbType.VarChar, 50).Value = Gender;
                    Cmd.Parameters.Add("@Department", SqlDbType.NVarChar, 250).Value = Department;
                    Cmd.Parameters.Add("@EmpType", SqlDbType.VarChar, 50).Value = EmpType;
                    // SqlDbType.Date keeps only the calendar day, so any time of day in
                    // JoiningDate, DOB or VisaValidity is dropped.
                    Cmd.Parameters.Add("@JoiningDate", SqlDbType.Date).Value = JoiningDate;
                    Cmd.Parameters.Add("@Designation", SqlDbType.NVarChar, 150).Value = Designation;
                    Cmd.Parameters.Add("@Qualification", SqlDbType.NVarChar, 150).Value = Qualification;
                    Cmd.Parameters.Add("@DOB", SqlDbType.Date).Value = DOB;
                    Cmd.Parameters.Add("@PassportNo", SqlDbType.NVarChar, 150).Value = PassportNo;
                    Cmd.Parameters.Add("@Experience", SqlDbType.NVarChar, 150).Value = Experience;
                    Cmd.Parameters.Add("@VisaValidity", SqlDbType.Date).Value = VisaValidity;
                    Cmd.Parameters.Add("@EmiratesID", SqlDbType.NVarChar, 150).Value = EmiratesID;
                    Cmd.Parameters.Add("@InsuranceNo", SqlDbType.NVarChar, 150).Value = InsuranceNo;
                    Cmd.Parameters.Add("@InsuranceName", SqlDbType.NVarChar, 250).Value = InsuranceName;
                    Cmd.Parameters.Add("@MobileNo", SqlDbType.NVarChar, 150).Value = MobileNo;
                    Cmd.Parameters.Add("@SalaryAmount", SqlDbType.Decimal).Value = SalaryAmount;
                    Cmd.Parameters.Add("@EmailID", SqlDbType.NVarChar, 150).Value = EmailID;
                    Cmd.Parameters.Add("@HomeContact", SqlDbType.NVarChar, 150).Value = HomeContact;
                    Cmd.Parameters.Add("@Address", SqlDbType.NVarChar, -1).Value = Address;
                    Cmd.Parameters.Add("@Country", SqlDbType.NVarChar, 150).Value = Country;
                    Cmd.Parameters.Add("@Photo", SqlDbType.Image).Value = Photo;
                    Cmd.Parameters.Add("@PhotoPath", SqlDbType.VarChar, 250).Value = PhotoPath;
                    // Extinct is sent as a bit: true becomes 1 and false becomes 0.
                    Cmd.Parameters.Add("@Extinct", SqlDbType.Bit).Value = Extinct;

                    Cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter Dadp = new SqlDataAdapter(Cmd);
                    // Rows the procedure may return go into ds and are not read, so success is
                    // judged only by the absence of an exception.
                    Dadp.Fill(ds);

                    _Strmsg = "Saved";
                }
            }
            catch (Exception EMCmsg)
            {
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOEmployeeDetails :spEmployeeDetails", EMCmsg.Message);
                // Callers must compare against the literal "Failed", because the exception itself
                // is not passed on.
                _Strmsg = "Failed";
            }
            return _Strmsg;

        }
        /// <summary>
        /// Returns whatever result set spAddDepartment produces for the given Type. On any
        /// exception it returns the table created above, which holds no rows if the failure came
        /// before reading began.
        /// </summary>
        public static DataTable spAddDepartment(string Type, string ItemName, bool Extinct, int ID)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection DBCon = new SqlConnection(SmartAccess.Data_File.dbConn))
                {
                    DBCon.Open();
                    SqlCommand Cmd = new SqlCommand("spAddDepartment", DBCon);
                    Cmd.Parameters.Add("@Type", SqlDbType.VarChar, 50).Value = Type;
                    Cmd.Parameters.Add("@ItemName", SqlDbType.NVarChar, 100).Value = ItemName;
                    Cmd.Parameters.Add("@Extinct", SqlDbType.Bit).Value = Extinct;
                    Cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
                    Cmd.CommandType = CommandType.StoredProcedure;
                    // CommandTimeout is in seconds, so 60000 lets the call run for about 16.7
                    // hours (60000 / 3600) before the client gives up.
                    Cmd.CommandTimeout = 60000;
                    SqlDataAdapter da = new SqlDataAdapter(Cmd);
                    // The connection is already open, so Fill uses it as it is and leaves it open
                    // for the using block to close.
                    da.Fill(dt);
                }

            }
            catch (Exception Ex)
            {

                // Unlike the string-returning saves, this method signals no failure, so callers
                // cannot tell an error from an empty result.
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOEmployeeDetails : spAddDepartment", Ex.Message);
            }
            return dt;
        }
        /// <summary>
        /// Follows the same pattern as spAddDepartment against spAddDesignation; after an exception
        /// it returns the table as it stood when the error occurred.
        /// </summary>
        public static DataTable spAddDesignation(string Type, string ItemName, bool Extinct, int ID)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection DBCon = new SqlConnection(SmartAccess.Data_File.dbConn))
                {
                    DBCon.Open();
                    SqlCommand Cmd = new SqlCommand("spAddDesignation", DBCon);
                    Cmd.Parameters.Add("@Type", SqlDbType.VarChar, 50).Value = Type;
                    Cmd.Parameters.Add("@ItemName", SqlDbType.NVarChar, 100).Value = ItemName;
                    Cmd.Parameters.Add("@Extinct", SqlDbType.Bit).Value = Extinct;
                    Cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.CommandTimeout = 60000;
                    SqlDataAdapter da = new SqlDataAdapter(Cmd);
                    da.Fill(dt);
                }

            }
            catch (Exception Ex)
            {

                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOEmployeeDetails : spAddDesignation", Ex.Message);
            }
            return dt;
        }
        /// <summary>
        /// Same shape for employee types; every argument is bound on every call whatever Type is,
        /// so each one must be supplied.
        /// </summary>
        public static DataTable spAddEmployeeType(string Type, string ItemName, bool Extinct, int ID)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection DBCon = new SqlConnection(SmartAccess.Data_File.dbConn))
                {
                    DBCon.Open();
                    SqlCommand Cmd = new SqlCommand("spAddEmployeeType", DBCon);
                    Cmd.Parameters.Add("@Type", SqlDbType.VarChar, 50).Value = Type;
                    Cmd.Parameters.Add("@ItemName", SqlDbType.NVarChar, 100).Value = ItemName;
                    Cmd.Parameters.Add("@Extinct", SqlDbType.Bit).Value = Extinct;
                    Cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.CommandTimeout = 60000;
                    SqlDataAdapter da = new SqlDataAdapter(Cmd);
                    da.Fill(dt);
                }

            }
            catch (Exception Ex)
            {

                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOEmployeeDetails : spAddEmployeeType", Ex.Message);
            }
            return dt;
        }
        public static DataTable spAddLeaveCategory(string Type, string ItemName, int LeaveCount, bool Extinct, int ID)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection DBCon = new SqlConnection(SmartAccess.Data_File.dbConn))
                {
                    DBCon.Open();
                    SqlCommand Cmd = new SqlCommand("spAddLeaveCategory", DBCon);
                    Cmd.Parameters.Add("@Type", SqlDbType.VarChar, 50).Value = Type;
                    Cmd.Parameters.Add("@ItemName", SqlDbType.NVarChar, 100).Value = ItemName;
                    Cmd.Parameters.Add("@LeaveCount", SqlDbType.Int).Value = LeaveCount;
                    Cmd.Parameters.Add("@Extinct", SqlDbType.Bit).Value = Extinct;
                    Cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.CommandTimeout = 60000;
                    SqlDataAdapter da = new SqlDataAdapter(Cmd);
                    da.Fill(dt);

                }

            }
            catch (Exception Ex)
            {

                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOEmployeeDetails : spAddLeaveCategory", Ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Saves a leave request and reports "Saved" or "Failed" the same way as spEmployeeDetails;
        /// LeaveCategory and EmployeeName are passed as text.
        /// </summary>
        public static string spLeaveApplication(string Type, int ID, string LeaveCategory, string EmployeeName, DateTime FromDate, DateTime ToDate, string Reason, bool Extinct)
        {
            string _Strmsg = "";
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection DBCon = new SqlConnection(SmartAccess.Data_File.dbConn))
                {
                    DBCon.Open();
                    SqlCommand Cmd = new SqlCommand("spLeaveApplication", DBCon);
                    Cmd.Parameters.Add("@Type", SqlDbType.VarChar, 50).Value = Type;
                    Cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
                    Cmd.Parameters.Add("@LeaveCategory", SqlDbType.NVarChar, 150).Value = LeaveCategory;
                    Cmd.Parameters.Add("@EmployeeName", SqlDbType.NVarChar, 150).Value = EmployeeName;
                    // Both dates are sent as SqlDbType.Date, so their time parts are dropped;
                    // nothing here checks that FromDate is not after ToDate.
                    Cmd.Parameters.Add("@FromDate", SqlDbType.Date).Value = FromDate;
                    Cmd.Parameters.Add("@ToDate", SqlDbType.Date).Value = ToDate;
                    Cmd.Parameters.Add("@Reason", SqlDbType.NVarChar, -1).Value = Reason;
                    Cmd.Parameters.Add("@Extinct", SqlDbType.Bit).Value = Extinct;

                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.CommandTimeout = 60000;
                    SqlDataAdapter Dadp = new SqlDataAdapter(Cmd);
                    // dt is filled and then ignored; the returned string reflects only whether an
                    // exception occurred.
                    Dadp.Fill(dt);

                    _Strmsg = "Saved";
                }

            }
            catch (Exception Ex)
            {

                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOEmployeeDetails : spLeaveApplication", Ex.Message);
                _Strmsg = "Failed";
            }

            return _Strmsg;
        }
        /// <summary>
        /// Unlike the other methods, no parameter names or SQL types are given here: the nine
        /// values, with Date and the login and logoff times as strings, go to DBTask.ExecuteScalar
        /// in this order, and that order is the only mapping this call supplies.
        /// </summary>
        public static int spDailyAttendance(string Type, int ID, string Date, string EmpID, string EmployeeName, string LoginTime, string LogoffTime, string Status, string MasterID)
        {
            int Id = 0;
            try
            {
                // Convert.ToInt32 turns a null scalar into 0, parses a numeric string, and throws
                // on DBNull or non-numeric text; any such throw is logged and Id stays 0.
                Id = Convert.ToInt32(DBTask.ExecuteScalar(SmartAccess.Data_File.dbConn,
                                       "spDailyAttendance", Type, ID, Date, EmpID, EmployeeName, LoginTime, LogoffTime, Status, MasterID));

            }
            catch (Exception Ex)
            {

                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "BOEmployeeDetails : spDailyAttendance", Ex.Message);
            }
            // A returned 0 stands both for a failed call and for a procedure that returned nothing
            // or zero, so callers cannot tell these cases apart.
            return Id;
        }
    }
}
