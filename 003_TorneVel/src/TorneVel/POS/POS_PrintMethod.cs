/*
 * Keeps the bill number, bill date and due date as process-wide static strings.
 */
using DBSynchronizer;

namespace TorneVel.POS
{
    partial class POS_PrintMethod
    {
        /// <summary>
        /// Null until assigned, and each assignment replaces the value for every reader.
        /// </summary>
        public static string BillNo;
        public static string BillDate;
        public static string DueDate;
    }
}
