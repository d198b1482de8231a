/*
 * Runs the startup licence check and the check that the executable's version matches the database.
 * LicenseCheck shows the licence dialog and records the days left and the trial state in Program's
 * static fields. Version_Check asks the database whether the given version is accepted. If it is
 * not, the user decides whether to continue, and may be shown the database synchroniser. Both
 * methods catch every exception, so the caller never sees a throw, only the flags or the return
 * value.
 */
#region Using Directives
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using LBA.DataObjects;
using Lotus.Data;
using TORVEZA;
using TORVEZA.Common;
using AlriTra.License;
using DBSynchronizer;
using DevExpress.XtraEditors;
using Utility;
using SmartAccess;
using ZalreTro.TORVEZA_CommanForms;
using MilaNo;
#endregion
namespace LotusBillingLogin
{
   class TORVEZAModuleDependForm
    {

       /// <summary>
       /// Exceptions are sorted by their message text. A missing path and a denied path each get
       /// their own dialog, and anything else goes to the error log. If the TrialMaker constructor
       /// or its dialog throws, Days_Left and is_Trial keep whatever they held before.
       /// </summary>
       public static void LicenseCheck()
       {

           try
           {
               // Cleared before anything can fail, so the flag reads false after any exception
               // below.
               Program.is_Registered = false;
               // The second path points into the Windows system folder, which is why an
               // access-denied failure is answered with a run-as-administrator message.
               TrialMaker tm_license = new TrialMaker(Global_Data.AppName, Application.StartupPath + "\\" + Global_Data.RegFileName, Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\" + Global_Data.HideFileName, Global_Data.infoDiplay, Global_Data.ExpDays, Global_Data.AppRun, Global_Data.EncKey);
               byte[] key = new byte[24]; // set the 24-byte licence key here
               tm_license.TripleDESKey = key;
               // Blocks until the user closes the licence dialog; DaysLeft is read only after it
               // returns.
               TrialMaker.RunTypes type = tm_license.ShowDialog();
               Program.Days_Left = tm_license.DaysLeft;

               string Run_Times = tm_license.Run_Times.ToString();
               // Any positive day count marks a trial: 12 days left gives is_Trial true, while 0
               // or a negative count gives false.
               if (Convert.ToInt32(Program.Days_Left) > 0)
                   Program.is_Trial = true;
               else
                   Program.is_Trial = false;
           }
           catch (Exception ex)
           {
               // These branches match the exception's text, not its type, so they depend on the
               // framework's exact message wording.
               if(ex.Message.Contains("Could not find a part of the path"))
               {  MessageBox.Show("Please Contact Administrator , Could Not Find License Info. ", "AlriTra Alert", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);}
               else if (ex.Message.Contains("Access to the path"))
               {  MessageBox.Show("Run the Application as Administrator.", "AlriTra Alert", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);  }
               else
                   ErrorLog.WriteToFile(Data_File.errorFile, "TORVEZAModuleDependForm : ReportLayOutFix()", ex.Message, ex.StackTrace);
           }
       }


       /// <summary>
       /// Returns true when the database accepts CurrentVersion, or when the user chooses to
       /// continue despite a mismatch. Returns false when the user declines or an exception is
       /// logged.
       /// </summary>
       public static bool Version_Check(string CurrentVersion)
       {
           bool RetValue = false;
           try
           {
               string DBVersion = "";
               // The stored procedure receives the executable's version and answers with a status
               // row, which may also carry a DBVersion column.
               System.Data.DataSet DS = DBTask.ExecuteDataset(SmartAccess.Data_File.dbConn, "EXE_DB_Validate", CurrentVersion);

               if (DS != null)
               {
                   if (DS.Tables.Count > 0)
                   {
                       if (DS.Tables[0].Rows.Count>0)
                       {
                           // This is an exact, case-sensitive comparison, so only the text "True"
                           // counts as a match. A match returns at once, with no dialog.
                           if (DS.Tables[0].Rows[0]["status"].ToString() == "True")
                           {
                               if (DS.Tables[0].Columns.Contains("DBVersion"))
                               DBVersion = CommonMethod.isnull(Convert.ToString(DS.Tables[0].Rows[0]["DBVersion"]),"");

                               return true;
                           }
                           else
                           {
                               // Read only so it can be shown in the mismatch message below.
                               if (DS.Tables[0].Columns.Contains("DBVersion"))
                               DBVersion = CommonMethod.isnull(Convert.ToString(DS.Tables[0].Rows[0]["DBVersion"]), "");

                               RetValue = false;
                           }

                          
                       }
                            
                   }
               }

               DialogResult result = MessageBox.Show("DB & EXE Version was Mismatched [ DB Version = " + CommonMethod.isnull(DBVersion, "1.0.0.0") + " EXE Version =  " + TORVEZA.Common.Global.Global_Version + " ] , Please Contact Administrator. Any way Do you want to Continue?", "AlriTra Alert", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button2);
               if (result == DialogResult.No)
               {
                   // POS logins skip the synchroniser. Other logins get it as a modal dialog, with
                   // the executable version passed in through the static VersionString before it
                   // opens.
                   if (!FrmLogin.IsPOSLogin)
                   {
                       FrmDBSynchronizer.VersionString = TORVEZA.Common.Global.Global_Version;
                       FrmDBSynchronizer.Default.ShowDialog();

                   }
                  
                   RetValue = false;
                  }
               else if (result == DialogResult.Yes)
                   RetValue = true;
           }
           catch (Exception ex)
           {
               // RetValue is still false at this point, so an exception tells the caller not to
               // continue.
               ErrorLog.WriteToFile(Data_File.errorFile, "TORVEZAModuleDependForm : Version_Check()", ex.Message);
           }
           return RetValue;
       
       }

 }
}
