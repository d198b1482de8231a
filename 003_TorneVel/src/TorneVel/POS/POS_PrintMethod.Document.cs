/*
 * Keeps print state in static fields, one shared PrintDocument and preview dialog plus client,
 * company, flag and invoice values, so every instance sees the same copy.
 */
using System;
using System.Data.SqlClient;
using Utility;
using System.Windows;
using System.Windows.Forms;

namespace TorneVel.POS
{
    partial class POS_PrintMethod
    {
        public POS_PrintMethod()
        {
        }

        /// <summary>
        /// Created once when the type initializes and reused, so anything attached to it stays in
        /// place between print jobs.
        /// </summary>
        public static System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
        public static PrintPreviewDialog PrintPreDialog = new PrintPreviewDialog();

        public static String ClientCode = "";
        public static String CompanyCode = "0";
        public static int PrintFlag = 0;

        public static int InvoiceID = 0;
    }
}
