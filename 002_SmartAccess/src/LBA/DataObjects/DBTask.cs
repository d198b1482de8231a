/*
 * Runs stored procedures and text commands on SQL Server, opening a new connection for each call
 * and closing it when the call returns. The three positional overloads call GetSpParameters, which
 * asks the server once for the procedure's parameter list, caches it in paramCache, and returns
 * fresh clones holding the caller's values. They then pass those clones to the SqlParameter
 * overloads. Those overloads build the command in PrepareCommand, which fills unset input values
 * with DBNull before running the command.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace LBA.DataObjects
{
    /// <summary>
    /// Runs stored procedures and text commands. The positional overloads bind their values, in
    /// order, to the procedure's own parameters as the server declares them (found once with
    /// DeriveParameters and cached per connection string and procedure).
    /// </summary>
    public class DBTask
    {
        public static SqlConnection Trans_conn;
        /// <summary>
        /// Cached parameter templates, keyed by connection string and procedure name, so the same
        /// procedure on two databases is derived separately. The synchronized wrapper serialises
        /// writes. If two threads miss at once, both derive the list and the later assignment
        /// stays.
        /// </summary>
        private static Hashtable paramCache = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// The values bind by position, so they must follow the procedure's declared parameter
        /// order and match its count. A count mismatch throws ArgumentException before the
        /// procedure runs.
        /// </summary>
        public static DataSet ExecuteDataset(string ConnectionString, string SpName, params object[] ParameterValues)
        {
            return ExecuteDataset(ConnectionString, CommandType.StoredProcedure, SpName, GetSpParameters(ConnectionString, SpName, ParameterValues));
        }

        public static object ExecuteScalar(string ConnectionString, string SpName, params object[] ParameterValues)
        {
            return ExecuteScalar(ConnectionString, CommandType.StoredProcedure, SpName, GetSpParameters(ConnectionString, SpName, ParameterValues));
        }

        public static int ExecuteNonQuery(string ConnectionString, string SpName, params object[] ParameterValues)
        {
            return ExecuteNonQuery(ConnectionString, CommandType.StoredProcedure, SpName, GetSpParameters(ConnectionString, SpName, ParameterValues));
        }

        public static DataSet ExecuteDataset(string ConnectionString, CommandType CommandType, string CommandText, params SqlParameter[] Parameters)
        {
            // The using block disposes the connection even when the command throws. The DataSet is
            // still usable afterwards because Fill has already copied the rows into memory.
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                DataSet ds = new DataSet();
                // Fill adds one table per result set the command returns. A procedure that returns
                // no result set therefore yields a DataSet with no tables.
                new SqlDataAdapter(PrepareCommand(conn, CommandType, CommandText, Parameters)).Fill(ds);
                return ds;
            }
        }

        public static object ExecuteScalar(string ConnectionString, CommandType CommandType, string CommandText, params SqlParameter[] Parameters)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                // Returns the first column of the first row, null when there are no rows, or
                // DBNull when that value is SQL NULL.
                return PrepareCommand(conn, CommandType, CommandText, Parameters).ExecuteScalar();
            }
        }

        public static int ExecuteNonQuery(string ConnectionString, CommandType CommandType, string CommandText, params SqlParameter[] Parameters)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                // Returns the count of rows affected, or -1 when the statement reports none.
                return PrepareCommand(conn, CommandType, CommandText, Parameters).ExecuteNonQuery();
            }
        }

        private static SqlCommand PrepareCommand(SqlConnection Conn, CommandType CommandType, string CommandText, SqlParameter[] Parameters)
        {
            SqlCommand cmd = new SqlCommand(CommandText, Conn);
            cmd.CommandType = CommandType;
            if (Parameters != null)
            {
                foreach (SqlParameter p in Parameters)
                {
                    // An input parameter whose Value is null is not sent to the server, so the
                    // command would fail with a missing-parameter error. Output parameters are
                    // left unset for the server to fill.
                    if (p.Value == null && (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput))
                        p.Value = DBNull.Value;
                    // A SqlParameter can belong to only one command at a time, which is why the
                    // positional path always passes clones.
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }

        /// <summary>
        /// Copies of the procedure's parameters with the values assigned by position. The number
        /// of values must equal the number of parameters.
        /// </summary>
        private static SqlParameter[] GetSpParameters(string ConnectionString, string SpName, object[] ParameterValues)
        {
            // For example, a connection string "Server=a;Database=b" and procedure "GetUser" give
            // the key "Server=a;Database=b:GetUser".
            string key = ConnectionString + ":" + SpName;
            SqlParameter[] cached = (SqlParameter[])paramCache[key];
            if (cached == null)
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand(SpName, conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    // A round trip to the server that fills the command with every declared
                    // parameter, with the return value placed first.
                    SqlCommandBuilder.DeriveParameters(cmd);
                    // The first parameter found is the procedure's return value, which is not bound.
                    cmd.Parameters.RemoveAt(0);
                    cached = new SqlParameter[cmd.Parameters.Count];
                    cmd.Parameters.CopyTo(cached, 0);
                    // Clearing detaches the copied parameters from this command, so the cached
                    // templates are not owned by any collection.
                    cmd.Parameters.Clear();
                }
                paramCache[key] = cached;
            }
            // A null array counts as no values, so a procedure without parameters can be called
            // with none.
            object[] values = ParameterValues ?? new object[0];
            // The list is derived and cached before this check. A procedure with three parameters
            // called with two values still fills the cache, then throws.
            if (values.Length != cached.Length)
                throw new ArgumentException("Parameter count does not match Parameter Value count.");
            SqlParameter[] parameters = new SqlParameter[cached.Length];
            for (int i = 0; i < cached.Length; i++)
            {
                // Each call gets new objects, so the cached templates never receive values and
                // never join a command.
                parameters[i] = (SqlParameter)((ICloneable)cached[i]).Clone();
                parameters[i].Value = values[i] ?? DBNull.Value;
            }
            return parameters;
        }
    }
}
