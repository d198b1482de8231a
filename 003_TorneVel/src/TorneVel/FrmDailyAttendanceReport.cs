/*
 * Shows daily attendance rows for a chosen date range in a DevExpress pivot grid, and lets the
 * user export, print, and save or restore the grid layout. Proceed reads the two date editors and
 * asks Data_File for the rows, plus a pair of long-form dates for the window title. The Load event
 * pulls a stored layout from the ReportLayout table, and Save Layout writes one back under the
 * same report name. A static accessor keeps one open instance, and a static flag read at
 * construction decides whether exports are forced to black on white. A nested DockManager subclass
 * swaps in a caption-hover helper that limits which dock panels show captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data.PivotGrid;
using DevExpress.XtraPivotGrid;
using System.IO;
using DBSynchronizer;
using System.Globalization;
using SmartAccess;
using DevExpress.XtraSplashScreen;
using LotusBillingLogin;


namespace TorneVel
{
    /// <summary>
    /// Borderless form that the constructor stretches over the primary screen's working area; one
    /// Data_File instance serves every query its handlers run.
    /// </summary>
    public class FrmDailyAttendanceReport : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared by all instances and read by the three export handlers, so the value from the
        /// most recently constructed form applies to every open one.
        /// </summary>
        public static bool isAnalysis_Report_Color = false;

        #region DECLARATION
        /// <summary>
        /// Backing field for Default; null until first access, and null again after that instance
        /// closes.
        /// </summary>
        private static FrmDailyAttendanceReport defaultInstance;

        #region SINGLETON FORM
        public FrmDailyAttendanceReport()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it replaces the designer's 1071x702 client size
            // with the working area, which leaves the taskbar uncovered.
            this.Left = this.Top = 0;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            // Read again on every construction with false passed as the default, so a changed
            // setting takes effect the next time a new form is built.
            isAnalysis_Report_Color = MilaNo.CommonMethod.GetSettingBooleanValue("Report_BackColour", false);
        }
        #endregion
        #endregion

        /// <summary>
        /// Checks the right-side auto-hide container. Returns false when no such container exists.
        /// </summary>
        private bool IsPanelAutoHiddenRight(DevExpress.XtraBars.Docking.DockPanel panel)
        {
            DevExpress.XtraBars.Docking.AutoHideContainer autoHideRight = panel.DockManager.AutoHideContainers[DevExpress.XtraBars.Docking.DockingStyle.Right];
            return (autoHideRight == null) ? false : autoHideRight.Contains(panel);
        }

        #region METHODS
        /// <summary>
        /// Returns the open instance or creates one. The FormClosed handler clears the field, so
        /// after a close the next access builds a fresh form, with a fresh grid and a reloaded
        /// layout, instead of reusing the closed one.
        /// </summary>
        public static FrmDailyAttendanceReport Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FrmDailyAttendanceReport();
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }

                return defaultInstance;
            }
        }

        static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        /// <summary>
        /// Data access object used for the attendance query, the title-date query and both
        /// ReportLayout statements.
        /// </summary>
        Data_File df = new Data_File();
        /// <summary>
        /// Only read, in both Proceed branches; a table with rows would put its second column into
        /// the window title, which the period title then replaces.
        /// </summary>
        System.Data.DataTable dt1 = null;
        #endregion

        #region CONTROL METHODS
        private string errorFile;
        DataTable sample = new DataTable();
        /// <summary>
        /// Returns str2 when str1 is empty or holds only spaces, and str1 unchanged otherwise; only
        /// the space character is stripped, so a tab counts as content, and a null str1 throws.
        /// Proceed uses it both to pick the editor that decides the date format and to supply
        /// fallback dates.
        /// </summary>
        string isnull(string str1, string str2)
        {
            if (str1.Replace(" ", "") == "")
                return str2;
            else
                return str1;
        }
        /// <summary>
        /// Loads the attendance rows for the range into the grid and titles the window with the
        /// period. At least one editor must hold text: an empty To date becomes today, and an empty
        /// From date becomes a fixed early date, so a single date still gives an open range.
        /// Because the editors' mask is dd/MM/yyyy, the '/' branch is the usual path. Example: From
        /// empty and To holding a slash date, so isnull yields the To text, the '/' branch runs,
        /// fDate takes the fixed fallback and tDate parses the To text.
        /// </summary>
        private void btnProceedSMR_Click(object sender, EventArgs e)
        {
            try
            {
                #region OLD CODE 28AUG13
                // The wait form is only shown if it is not already visible; each exit path below
                // closes it again.
                if (!splashScreenManager1.IsSplashFormVisible)
                            splashScreenManager1.ShowWaitForm();
                        splashScreenManager1.SetWaitFormCaption("Loading Data...");
                // Either editor may be empty, but not both.
                if (dEFromDateSMR.Text != "" || dEToDateSMR.Text != "")
                {
                    // Cleared before any parsing or querying, so a parse or query failure leaves
                    // the grid empty rather than showing the previous range.
                    pivGridConStockMovementReport.DataSource = null;
                    DataTable dt = null;
                    // The branch is picked by the separator in the From text, or in the To text
                    // when From is empty. "-" is parsed as dd-MM-yyyy and "/" as dd/MM/yyyy. Text
                    // with neither loads nothing, but the wait form still closes below.
                    if (isnull(dEFromDateSMR.Text, dEToDateSMR.Text).Contains('-'))
                    {

                        DateTime fDate = DateTime.ParseExact(isnull(dEFromDateSMR.Text, "19-09-1990"), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        DateTime tDate = DateTime.ParseExact(isnull(dEToDateSMR.Text, DateTime.Today.Date.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture)), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        dt = df.DailyAttendanceReport(fDate, tDate);
                        pivGridConStockMovementReport.DataSource = dt;
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            this.Text = "";
                            this.Text = Convert.ToString(dt1.Rows[0][1]);
                        }
                        //time analysis
                        DataTable periodDate = df.GetDataByCommandText("declare @Date1 DateTime set @Date1='" + fDate.ToString("yyyyMMdd") + "' declare @Date2 DateTime set @Date2='" + tDate.ToString("yyyyMMdd") + "' select DATENAME(day,@Date1)+' '+   DATENAME(mm, @Date1) +' '+DATENAME(YY,@Date1), DATENAME(day,@Date2)+' '+   DATENAME(mm, @Date2) +' '+DATENAME(YY,@Date2)");
                        // Row 0 holds each date as day, month name and year, built by SQL Server
                        // DATENAME in the server's language. The dates go in as yyyyMMdd, a form
                        // SQL Server reads the same under any date setting.
                        this.Text = " Daily Attendance Report : Period : " + (Convert.ToString(periodDate.Rows[0][0])) + " To " + (Convert.ToString(periodDate.Rows[0][1]));
                        //time analysis
                    }
                    if (isnull(dEFromDateSMR.Text, dEToDateSMR.Text).Contains('/'))
                    {
                        DateTime fDate = DateTime.ParseExact(isnull(dEFromDateSMR.Text, "19/09/1990"), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        DateTime tDate = DateTime.ParseExact(isnull(dEToDateSMR.Text, DateTime.Today.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        dt = df.DailyAttendanceReport(fDate, tDate);
                        pivGridConStockMovementReport.DataSource = dt;
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            this.Text = "";
                            this.Text = Convert.ToString(dt1.Rows[0][1]);
                        }
                        //time analysis
                        DataTable periodDate = df.GetDataByCommandText("declare @Date1 DateTime set @Date1='" + fDate.ToString("yyyyMMdd") + "' declare @Date2 DateTime set @Date2='" + tDate.ToString("yyyyMMdd") + "' select DATENAME(day,@Date1)+' '+   DATENAME(mm, @Date1) +' '+DATENAME(YY,@Date1), DATENAME(day,@Date2)+' '+   DATENAME(mm, @Date2) +' '+DATENAME(YY,@Date2)");
                        this.Text = "Daily Attendance Report : Period : " + (Convert.ToString(periodDate.Rows[0][0])) + " To " + (Convert.ToString(periodDate.Rows[0][1]));
                        //time analysis

                    }

                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();
                }
                else
                {
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();

                    MessageBox.Show("Select Date To Proceed", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Focus returns to the From editor so the user can type a date straight away.
                    dEFromDateSMR.Focus();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The wait form is closed here so it cannot stay on screen after a failure.
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "btnProceedSMR_Click", ex.Message);
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                MessageBox.Show(ex.Message, "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the grid's field list at a fixed desktop spot and size, so the user can drag
        /// fields between areas. FieldsCustomization makes the CustomizationForm that the next
        /// lines adjust. Errors are only logged; the user sees no message.
        /// </summary>
        private void btnTagFieldSMR_Click(object sender, EventArgs e)
        {
            try
            {
                pivGridConStockMovementReport.FieldsCustomization();
                pivGridConStockMovementReport.CustomizationForm.SetDesktopLocation(700, 20);
                pivGridConStockMovementReport.CustomizationForm.Width = 350;
                pivGridConStockMovementReport.CustomizationForm.Height = 650;
                pivGridConStockMovementReport.CustomizationForm.Show();
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "btnTagFieldSMR_Click", ex.Message);
            }
        }

        /// <summary>
        /// Exports the grid in the format picked by the chosen file name. The grid is disabled
        /// while the dialog is open and re-enabled afterwards, including after an error.
        /// </summary>
        private void btnExportExcelSMR_Click(object sender, EventArgs e)
        {
            try
            {
                pivGridConStockMovementReport.Enabled = true;
                pivGridConStockMovementReport.Enabled = false;
                SaveFileDialog file = new SaveFileDialog();
                file.InitialDirectory = Application.StartupPath + "\\Reports";
                file.Filter = "Excel(xlsx) (*.xlsx)|*.xlsx|Excel(xls) (*.xls)|*.xls|HTML (*.html)|*.html|PDF (*.pdf)|*.pdf|Text (*.txt)|*.txt|CSV (*.csv)|*.csv";
                if (file.ShowDialog() == DialogResult.OK && file.FileName.Length > 0)
                {
                    // WYSIWYG export keeps the grid's on-screen arrangement and appearance in the
                    // workbook.
                    DevExpress.XtraPrinting.XlsxExportOptionsEx opts = new DevExpress.XtraPrinting.XlsxExportOptionsEx { ExportType = DevExpress.Export.ExportType.WYSIWYG };
                    DevExpress.XtraPrinting.XlsExportOptionsEx opts1 = new DevExpress.XtraPrinting.XlsExportOptionsEx { ExportType = DevExpress.Export.ExportType.WYSIWYG };
                    // Order matters here: '.xlsx' is tested before '.xls' because a name ending in
                    // .xlsx also contains '.xls', so for 'att.xlsx' the first test wins. The tests
                    // use Contains, so an extension-like fragment earlier in the path can also
                    // match, and a name matching none of the six writes nothing.
                    if (file.FileName.Contains(".xlsx"))
                        pivGridConStockMovementReport.ExportToXlsx(file.FileName, opts);
                    else if (file.FileName.Contains(".xls"))
                        pivGridConStockMovementReport.ExportToXls(file.FileName, opts1);
                    else if (file.FileName.Contains(".html"))
                        pivGridConStockMovementReport.ExportToHtml(file.FileName);
                    else if (file.FileName.Contains(".pdf"))
                        pivGridConStockMovementReport.ExportToPdf(file.FileName);
                    else if (file.FileName.Contains(".csv"))
                        pivGridConStockMovementReport.ExportToCsv(file.FileName);
                    else if (file.FileName.Contains(".txt"))
                        pivGridConStockMovementReport.ExportToText(file.FileName);
                }
                pivGridConStockMovementReport.Enabled = true;
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
                pivGridConStockMovementReport.Enabled = true;
            }
        }

        /// <summary>
        /// Saves the current grid layout to the chosen file. For .xml it also stores the file text
        /// in the ReportLayout row named DailyAttendanceReport, the same row Load reads when the
        /// form opens.
        /// </summary>
        private void btnSaveLayoutSMR_Click(object sender, EventArgs e)
        {
            try
            {
                btnSaveLayoutSMR.Enabled = true;
                btnSaveLayoutSMR.Enabled = false;
                SaveFileDialog file = new SaveFileDialog();
                file.Filter = "Stock Movement Report|*.xml";
                file.InitialDirectory = Application.StartupPath + "\\Reports";
                if (file.ShowDialog() == DialogResult.OK && file.FileName.Length > 0)
                {
                    string ReportName = "DailyAttendanceReport";
                    string s = "";
                    string filePath1 = Application.StartupPath + "\\ImportReport.xml";
                    // ImportReport.xml is missing until a stored layout has been opened.
                    s = File.Exists(filePath1) ? File.ReadAllText(filePath1) : "";
                    if (file.FileName.Contains(".dat"))
                    {
                        // The file holds the report rows as well as the layout.
                        pivGridConStockMovementReport.SavePivotGridToFile(file.FileName);
                    }
                    if (file.FileName.Contains(".xml"))
                    {
                        // Clearing DataSource empties the grid, so after saving a layout the user
                        // must press Proceed again to see data.
                        pivGridConStockMovementReport.DataSource = null;
                        pivGridConStockMovementReport.SaveLayoutToXml(file.FileName, DevExpress.Utils.OptionsLayoutBase.FullLayout);

                        String filePath = file.FileName;
                        string data = "";
                        data = File.ReadAllText(filePath);
                        // Single quotes are doubled so the XML fits inside the N'...' literal; the
                        // server stores them single again.
                        data = data.Replace("'", "''");
                        // UPDATE changes no rows when no row has this ReportName, so this only
                        // replaces an existing stored layout and never creates one.
                        DataTable dt4 = df.GetDataByCommandText("UPDATE ReportLayout SET Layout= N'" + data + "' WHERE ReportName='" + ReportName + "'");
                    }
                }
                btnSaveLayoutSMR.Enabled = true;
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
                btnSaveLayoutSMR.Enabled = true;
            }

        }

        /// <summary>
        /// Opens a file saved by Save Layout. A .dat file replaces the grid's data with its stored
        /// rows, but only when it holds at least one record; an .xml file only rearranges fields
        /// and keeps the current data. Failures are logged without a message to the user.
        /// </summary>
        private void btnLoadLayoutSMR_Click(object sender, EventArgs e)
        {
            try
            {
                openFile.Filter = ("Daily Attendance Report|*.xml");
                openFile.InitialDirectory = Application.StartupPath + "\\Reports";
                DialogResult result = openFile.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string LayoutFile = "";
                    LayoutFile = openFile.FileName;
                    if (LayoutFile.Contains(".dat"))
                    {
                        PivotFileDataSource ds = new PivotFileDataSource(openFile.OpenFile());
                        if (ds.Count > 0)
                        {
                            pivGridConStockMovementReport.DataSource = ds;
                        }
                    }
                    if (LayoutFile.Contains(".xml"))
                    {
                        pivGridConStockMovementReport.RestoreLayoutFromXml(LayoutFile);
                    }
                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "btnLoadLayoutSMR_Click", ex.Message);
            }
        }

        private void btnExitSMR_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs when the form first loads: fetches the stored layout for DailyAttendanceReport and
        /// applies it before any data is loaded. No row, or an empty Layout, keeps the designer
        /// layout.
        /// </summary>
        private void FrmDailyAttendanceReport_Load(object sender, EventArgs e)
        {
            try
            {
                string ReportName = "DailyAttendanceReport";
                System.Data.DataTable dt = df.GetDataByCommandText("SELECT Layout FROM ReportLayout  WHERE ReportName='" + ReportName + "'");
                // Set before the restore so they govern it: fields absent from the stored XML are
                // dropped, and format rules held in the XML are restored as well.
                pivGridConStockMovementReport.OptionsLayout.Columns.RemoveOldColumns = true;
                pivGridConStockMovementReport.OptionsLayout.StoreFormatRules = true;
                // This file in the startup folder is overwritten on every load; Save Layout reads
                // it later if it exists.
                string filePath = Application.StartupPath + "\\ImportReport.xml";
                if (dt.Rows.Count > 0)
                {
                    string layout = Convert.ToString(dt.Rows[0]["Layout"]);
                    if (layout != "")
                    {
                        // The stored text is written to ImportReport.xml, because the restore
                        // reads from a file path.
                        File.WriteAllText(filePath, layout);
                        pivGridConStockMovementReport.RestoreLayoutFromXml(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "FrmDailyAttendanceReport : FrmDailyAttendanceReport_Load", ex.Message);
            }
        }

        /// <summary>
        /// Runs for each exported data cell; when the flag is set, each cell is written white with
        /// black text, overriding the grid skin's colours. The two handlers below do the same for
        /// field values and headers.
        /// </summary>
        private void pivGridConStockMovementReport_CustomExportCell(object sender, CustomExportCellEventArgs e)
        {
            if (isAnalysis_Report_Color)
            {
                e.Appearance.BackColor = Color.White;
                e.Appearance.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Same override for the row and column field values.
        /// </summary>
        private void pivGridConStockMovementReport_CustomExportFieldValue(object sender, CustomExportFieldValueEventArgs e)
        {
            if (isAnalysis_Report_Color)
            {
                e.Appearance.BackColor = Color.White;
                e.Appearance.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Same override for field headers.
        /// </summary>
        private void pivGridConStockMovementReport_CustomExportHeader(object sender, CustomExportHeaderEventArgs e)
        {
            if (isAnalysis_Report_Color)
            {
                e.Appearance.BackColor = Color.White;
                e.Appearance.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Opens a ribbon print preview of the grid as currently laid out; errors are logged only.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {

            try
            {
                pivGridConStockMovementReport.ShowRibbonPrintPreview();
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "FrmDailyAttendanceReport : btnPrintPreview_Click", ex.Message);
            }
        }

        #region DESIGNER
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the components registered in the container, which include the dock manager,
        /// before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the UI. Month, Day Date, Emp ID, Employee Name and Status sit in the row area in
        /// that order, login and logout times get no explicit area, and the company fields are
        /// hidden in the column area under a Company folder. Both date editors use a dd/MM/yyyy
        /// mask, which is what Proceed's '/' branch parses. The grid's three CustomExport events
        /// are wired to the handlers above, and the two top dock panels are managed by the nested
        /// DockManager.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDailyAttendanceReport));
            this.pivGridConStockMovementReport = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.PIVSMDayDate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSMMonth = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSMEmpID = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSMEmployeeName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSMLoginTime = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSMLogoffTime = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSMStatus = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSMCompanyName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSMCSTNo = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSMLocation = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSMAddress1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSMAddress2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.panel4 = new System.Windows.Forms.Panel();
            this.FloLayPanButtonGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.btnProceedSMR = new DevExpress.XtraEditors.SimpleButton();
            this.btnTagFieldSMR = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportExcelSMR = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveLayoutSMR = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoadLayoutSMR = new DevExpress.XtraEditors.SimpleButton();
            this.btnExitSMR = new DevExpress.XtraEditors.SimpleButton();
            this.dEFromDateSMR = new DevExpress.XtraEditors.DateEdit();
            this.dEToDateSMR = new DevExpress.XtraEditors.DateEdit();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.GCInventoryMovementAnalysis = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DocManInventoryMovementReport = new FrmDailyAttendanceReport.DockManager(this.components);
            this.dockPanelInventoryMovementTop = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelInventoryMovementGroupButton = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DBSynchronizer.ERP_Application.WaitForm1), true, true);
            ((System.ComponentModel.ISupportInitialize)(this.pivGridConStockMovementReport)).BeginInit();
            this.panel4.SuspendLayout();
            this.FloLayPanButtonGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dEFromDateSMR.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEFromDateSMR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEToDateSMR.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEToDateSMR.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DocManInventoryMovementReport)).BeginInit();
            this.dockPanelInventoryMovementTop.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.dockPanelInventoryMovementGroupButton.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // pivGridConStockMovementReport
            // 
            this.pivGridConStockMovementReport.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.Cell.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.ColumnHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.ColumnHeaderArea.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.CustomTotalCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.CustomTotalCell.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.DataHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.DataHeaderArea.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.pivGridConStockMovementReport.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.Empty.Options.UseBackColor = true;
            this.pivGridConStockMovementReport.Appearance.Empty.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.ExpandButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.ExpandButton.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.FieldHeader.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.FieldHeader.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.FieldValue.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.FieldValue.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.FieldValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.FieldValueGrandTotal.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.FieldValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.FieldValueTotal.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.FilterHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.FilterHeaderArea.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.FilterSeparator.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.FilterSeparator.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.FocusedCell.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.GrandTotalCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.GrandTotalCell.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.HeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.HeaderArea.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.HeaderFilterButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.HeaderFilterButton.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.HeaderFilterButtonActive.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.HeaderFilterButtonActive.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.HeaderGroupLine.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.HeaderGroupLine.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.Lines.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.Lines.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.RowHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.RowHeaderArea.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.SelectedCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.SelectedCell.Options.UseFont = true;
            this.pivGridConStockMovementReport.Appearance.TotalCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockMovementReport.Appearance.TotalCell.Options.UseFont = true;
            this.pivGridConStockMovementReport.BackColor = System.Drawing.Color.White;
            this.pivGridConStockMovementReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivGridConStockMovementReport.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.PIVSMDayDate,
            this.PIVSMMonth,
            this.PIVSMEmpID,
            this.PIVSMEmployeeName,
            this.PIVSMLoginTime,
            this.PIVSMLogoffTime,
            this.PIVSMStatus,
            this.PIVSMCompanyName,
            this.PIVSMCSTNo,
            this.PIVSMLocation,
            this.PIVSMAddress1,
            this.PIVSMAddress2});
            this.pivGridConStockMovementReport.Location = new System.Drawing.Point(0, 0);
            this.pivGridConStockMovementReport.LookAndFeel.SkinName = "Office 2013 Dark Gray";
            this.pivGridConStockMovementReport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pivGridConStockMovementReport.Name = "pivGridConStockMovementReport";
            this.pivGridConStockMovementReport.OptionsPrint.PrintDataHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivGridConStockMovementReport.OptionsPrint.PrintFilterHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivGridConStockMovementReport.OptionsPrint.PrintHeadersOnEveryPage = true;
            this.pivGridConStockMovementReport.Size = new System.Drawing.Size(1071, 565);
            this.pivGridConStockMovementReport.TabIndex = 84;
            this.pivGridConStockMovementReport.CustomExportHeader += new System.EventHandler<DevExpress.XtraPivotGrid.CustomExportHeaderEventArgs>(this.pivGridConStockMovementReport_CustomExportHeader);
            this.pivGridConStockMovementReport.CustomExportFieldValue += new System.EventHandler<DevExpress.XtraPivotGrid.CustomExportFieldValueEventArgs>(this.pivGridConStockMovementReport_CustomExportFieldValue);
            this.pivGridConStockMovementReport.CustomExportCell += new System.EventHandler<DevExpress.XtraPivotGrid.CustomExportCellEventArgs>(this.pivGridConStockMovementReport_CustomExportCell);
            // 
            // PIVSMDayDate
            // 
            this.PIVSMDayDate.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMDayDate.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSMDayDate.Appearance.Cell.Options.UseFont = true;
            this.PIVSMDayDate.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSMDayDate.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMDayDate.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMDayDate.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSMDayDate.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSMDayDate.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMDayDate.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMDayDate.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSMDayDate.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSMDayDate.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMDayDate.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSMDayDate.Appearance.Header.Options.UseFont = true;
            this.PIVSMDayDate.Appearance.Header.Options.UseForeColor = true;
            this.PIVSMDayDate.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMDayDate.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSMDayDate.Appearance.Value.Options.UseFont = true;
            this.PIVSMDayDate.Appearance.Value.Options.UseForeColor = true;
            this.PIVSMDayDate.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMDayDate.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMDayDate.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSMDayDate.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSMDayDate.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMDayDate.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMDayDate.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSMDayDate.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSMDayDate.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSMDayDate.AreaIndex = 1;
            this.PIVSMDayDate.Caption = "Day Date";
            this.PIVSMDayDate.CellFormat.FormatString = "dd/MM/yyyy";
            this.PIVSMDayDate.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.PIVSMDayDate.FieldName = "DayDate";
            this.PIVSMDayDate.Name = "PIVSMDayDate";
            this.PIVSMDayDate.ValueFormat.FormatString = "dd/MM/yyyy";
            this.PIVSMDayDate.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // PIVSMMonth
            // 
            this.PIVSMMonth.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMMonth.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSMMonth.Appearance.Cell.Options.UseFont = true;
            this.PIVSMMonth.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSMMonth.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMMonth.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMMonth.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSMMonth.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSMMonth.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMMonth.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMMonth.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSMMonth.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSMMonth.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMMonth.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSMMonth.Appearance.Header.Options.UseFont = true;
            this.PIVSMMonth.Appearance.Header.Options.UseForeColor = true;
            this.PIVSMMonth.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMMonth.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSMMonth.Appearance.Value.Options.UseFont = true;
            this.PIVSMMonth.Appearance.Value.Options.UseForeColor = true;
            this.PIVSMMonth.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMMonth.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMMonth.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSMMonth.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSMMonth.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMMonth.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMMonth.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSMMonth.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSMMonth.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSMMonth.AreaIndex = 0;
            this.PIVSMMonth.Caption = "Month";
            this.PIVSMMonth.FieldName = "Month";
            this.PIVSMMonth.Name = "PIVSMMonth";
            // 
            // PIVSMEmpID
            // 
            this.PIVSMEmpID.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmpID.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmpID.Appearance.Cell.Options.UseFont = true;
            this.PIVSMEmpID.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSMEmpID.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmpID.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmpID.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSMEmpID.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSMEmpID.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmpID.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmpID.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSMEmpID.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSMEmpID.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmpID.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmpID.Appearance.Header.Options.UseFont = true;
            this.PIVSMEmpID.Appearance.Header.Options.UseForeColor = true;
            this.PIVSMEmpID.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmpID.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmpID.Appearance.Value.Options.UseFont = true;
            this.PIVSMEmpID.Appearance.Value.Options.UseForeColor = true;
            this.PIVSMEmpID.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmpID.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmpID.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSMEmpID.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSMEmpID.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmpID.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmpID.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSMEmpID.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSMEmpID.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSMEmpID.AreaIndex = 2;
            this.PIVSMEmpID.Caption = "Emp ID";
            this.PIVSMEmpID.FieldName = "EmpID";
            this.PIVSMEmpID.Name = "PIVSMEmpID";
            // 
            // PIVSMEmployeeName
            // 
            this.PIVSMEmployeeName.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmployeeName.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmployeeName.Appearance.Cell.Options.UseFont = true;
            this.PIVSMEmployeeName.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSMEmployeeName.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmployeeName.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmployeeName.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSMEmployeeName.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSMEmployeeName.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmployeeName.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmployeeName.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSMEmployeeName.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSMEmployeeName.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmployeeName.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmployeeName.Appearance.Header.Options.UseFont = true;
            this.PIVSMEmployeeName.Appearance.Header.Options.UseForeColor = true;
            this.PIVSMEmployeeName.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmployeeName.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmployeeName.Appearance.Value.Options.UseFont = true;
            this.PIVSMEmployeeName.Appearance.Value.Options.UseForeColor = true;
            this.PIVSMEmployeeName.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmployeeName.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmployeeName.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSMEmployeeName.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSMEmployeeName.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMEmployeeName.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMEmployeeName.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSMEmployeeName.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSMEmployeeName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSMEmployeeName.AreaIndex = 3;
            this.PIVSMEmployeeName.Caption = "Employee Name";
            this.PIVSMEmployeeName.FieldName = "EmployeeName";
            this.PIVSMEmployeeName.Name = "PIVSMEmployeeName";
            // 
            // PIVSMLoginTime
            // 
            this.PIVSMLoginTime.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLoginTime.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLoginTime.Appearance.Cell.Options.UseFont = true;
            this.PIVSMLoginTime.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSMLoginTime.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLoginTime.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLoginTime.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSMLoginTime.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSMLoginTime.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLoginTime.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLoginTime.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSMLoginTime.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSMLoginTime.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLoginTime.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLoginTime.Appearance.Header.Options.UseFont = true;
            this.PIVSMLoginTime.Appearance.Header.Options.UseForeColor = true;
            this.PIVSMLoginTime.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLoginTime.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLoginTime.Appearance.Value.Options.UseFont = true;
            this.PIVSMLoginTime.Appearance.Value.Options.UseForeColor = true;
            this.PIVSMLoginTime.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLoginTime.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLoginTime.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSMLoginTime.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSMLoginTime.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLoginTime.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLoginTime.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSMLoginTime.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSMLoginTime.AreaIndex = 0;
            this.PIVSMLoginTime.Caption = "Login Time";
            this.PIVSMLoginTime.FieldName = "LoginTime";
            this.PIVSMLoginTime.Name = "PIVSMLoginTime";
            // 
            // PIVSMLogoffTime
            // 
            this.PIVSMLogoffTime.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLogoffTime.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLogoffTime.Appearance.Cell.Options.UseFont = true;
            this.PIVSMLogoffTime.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSMLogoffTime.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLogoffTime.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLogoffTime.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSMLogoffTime.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSMLogoffTime.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLogoffTime.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLogoffTime.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSMLogoffTime.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSMLogoffTime.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLogoffTime.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLogoffTime.Appearance.Header.Options.UseFont = true;
            this.PIVSMLogoffTime.Appearance.Header.Options.UseForeColor = true;
            this.PIVSMLogoffTime.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLogoffTime.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLogoffTime.Appearance.Value.Options.UseFont = true;
            this.PIVSMLogoffTime.Appearance.Value.Options.UseForeColor = true;
            this.PIVSMLogoffTime.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLogoffTime.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLogoffTime.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSMLogoffTime.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSMLogoffTime.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLogoffTime.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLogoffTime.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSMLogoffTime.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSMLogoffTime.AreaIndex = 1;
            this.PIVSMLogoffTime.Caption = "Logout Time";
            this.PIVSMLogoffTime.FieldName = "LogoffTime";
            this.PIVSMLogoffTime.Name = "PIVSMLogoffTime";
            // 
            // PIVSMStatus
            // 
            this.PIVSMStatus.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMStatus.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSMStatus.Appearance.Cell.Options.UseFont = true;
            this.PIVSMStatus.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSMStatus.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMStatus.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMStatus.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSMStatus.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSMStatus.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMStatus.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMStatus.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSMStatus.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSMStatus.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMStatus.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSMStatus.Appearance.Header.Options.UseFont = true;
            this.PIVSMStatus.Appearance.Header.Options.UseForeColor = true;
            this.PIVSMStatus.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMStatus.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSMStatus.Appearance.Value.Options.UseFont = true;
            this.PIVSMStatus.Appearance.Value.Options.UseForeColor = true;
            this.PIVSMStatus.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMStatus.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMStatus.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSMStatus.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSMStatus.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMStatus.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMStatus.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSMStatus.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSMStatus.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSMStatus.AreaIndex = 4;
            this.PIVSMStatus.Caption = "Status";
            this.PIVSMStatus.FieldName = "Status";
            this.PIVSMStatus.Name = "PIVSMStatus";
            // 
            // PIVSMCompanyName
            // 
            this.PIVSMCompanyName.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCompanyName.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCompanyName.Appearance.Cell.Options.UseFont = true;
            this.PIVSMCompanyName.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSMCompanyName.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCompanyName.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCompanyName.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSMCompanyName.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSMCompanyName.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCompanyName.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCompanyName.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSMCompanyName.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSMCompanyName.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCompanyName.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCompanyName.Appearance.Header.Options.UseFont = true;
            this.PIVSMCompanyName.Appearance.Header.Options.UseForeColor = true;
            this.PIVSMCompanyName.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCompanyName.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCompanyName.Appearance.Value.Options.UseFont = true;
            this.PIVSMCompanyName.Appearance.Value.Options.UseForeColor = true;
            this.PIVSMCompanyName.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCompanyName.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCompanyName.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSMCompanyName.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSMCompanyName.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCompanyName.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCompanyName.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSMCompanyName.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSMCompanyName.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.PIVSMCompanyName.AreaIndex = 1;
            this.PIVSMCompanyName.Caption = "CompanyName";
            this.PIVSMCompanyName.DisplayFolder = "Company";
            this.PIVSMCompanyName.FieldName = "CompanyName";
            this.PIVSMCompanyName.Name = "PIVSMCompanyName";
            this.PIVSMCompanyName.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            this.PIVSMCompanyName.Visible = false;
            // 
            // PIVSMCSTNo
            // 
            this.PIVSMCSTNo.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCSTNo.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCSTNo.Appearance.Cell.Options.UseFont = true;
            this.PIVSMCSTNo.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSMCSTNo.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCSTNo.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCSTNo.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSMCSTNo.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSMCSTNo.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCSTNo.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCSTNo.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSMCSTNo.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSMCSTNo.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCSTNo.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCSTNo.Appearance.Header.Options.UseFont = true;
            this.PIVSMCSTNo.Appearance.Header.Options.UseForeColor = true;
            this.PIVSMCSTNo.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCSTNo.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCSTNo.Appearance.Value.Options.UseFont = true;
            this.PIVSMCSTNo.Appearance.Value.Options.UseForeColor = true;
            this.PIVSMCSTNo.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCSTNo.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCSTNo.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSMCSTNo.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSMCSTNo.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMCSTNo.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMCSTNo.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSMCSTNo.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSMCSTNo.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.PIVSMCSTNo.AreaIndex = 1;
            this.PIVSMCSTNo.Caption = "GSTNo";
            this.PIVSMCSTNo.DisplayFolder = "Company";
            this.PIVSMCSTNo.FieldName = "CSTNo";
            this.PIVSMCSTNo.Name = "PIVSMCSTNo";
            this.PIVSMCSTNo.Visible = false;
            // 
            // PIVSMLocation
            // 
            this.PIVSMLocation.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLocation.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLocation.Appearance.Cell.Options.UseFont = true;
            this.PIVSMLocation.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSMLocation.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLocation.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLocation.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSMLocation.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSMLocation.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLocation.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLocation.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSMLocation.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSMLocation.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLocation.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLocation.Appearance.Header.Options.UseFont = true;
            this.PIVSMLocation.Appearance.Header.Options.UseForeColor = true;
            this.PIVSMLocation.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLocation.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLocation.Appearance.Value.Options.UseFont = true;
            this.PIVSMLocation.Appearance.Value.Options.UseForeColor = true;
            this.PIVSMLocation.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLocation.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLocation.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSMLocation.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSMLocation.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMLocation.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMLocation.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSMLocation.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSMLocation.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.PIVSMLocation.AreaIndex = 1;
            this.PIVSMLocation.Caption = "Location";
            this.PIVSMLocation.DisplayFolder = "Company";
            this.PIVSMLocation.FieldName = "Location";
            this.PIVSMLocation.Name = "PIVSMLocation";
            this.PIVSMLocation.Visible = false;
            // 
            // PIVSMAddress1
            // 
            this.PIVSMAddress1.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress1.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress1.Appearance.Cell.Options.UseFont = true;
            this.PIVSMAddress1.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSMAddress1.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress1.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress1.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSMAddress1.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSMAddress1.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress1.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress1.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSMAddress1.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSMAddress1.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress1.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress1.Appearance.Header.Options.UseFont = true;
            this.PIVSMAddress1.Appearance.Header.Options.UseForeColor = true;
            this.PIVSMAddress1.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress1.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress1.Appearance.Value.Options.UseFont = true;
            this.PIVSMAddress1.Appearance.Value.Options.UseForeColor = true;
            this.PIVSMAddress1.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress1.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress1.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSMAddress1.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSMAddress1.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress1.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress1.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSMAddress1.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSMAddress1.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.PIVSMAddress1.AreaIndex = 1;
            this.PIVSMAddress1.Caption = "Address1";
            this.PIVSMAddress1.DisplayFolder = "Company";
            this.PIVSMAddress1.FieldName = "Address1";
            this.PIVSMAddress1.Name = "PIVSMAddress1";
            this.PIVSMAddress1.Visible = false;
            // 
            // PIVSMAddress2
            // 
            this.PIVSMAddress2.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress2.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress2.Appearance.Cell.Options.UseFont = true;
            this.PIVSMAddress2.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSMAddress2.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress2.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress2.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSMAddress2.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSMAddress2.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress2.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress2.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSMAddress2.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSMAddress2.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress2.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress2.Appearance.Header.Options.UseFont = true;
            this.PIVSMAddress2.Appearance.Header.Options.UseForeColor = true;
            this.PIVSMAddress2.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress2.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress2.Appearance.Value.Options.UseFont = true;
            this.PIVSMAddress2.Appearance.Value.Options.UseForeColor = true;
            this.PIVSMAddress2.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress2.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress2.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSMAddress2.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSMAddress2.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSMAddress2.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSMAddress2.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSMAddress2.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSMAddress2.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.PIVSMAddress2.AreaIndex = 1;
            this.PIVSMAddress2.Caption = "Address2";
            this.PIVSMAddress2.DisplayFolder = "Company";
            this.PIVSMAddress2.FieldName = "Address2";
            this.PIVSMAddress2.Name = "PIVSMAddress2";
            this.PIVSMAddress2.Visible = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.FloLayPanButtonGroup);
            this.panel4.Controls.Add(this.dEFromDateSMR);
            this.panel4.Controls.Add(this.dEToDateSMR);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1063, 93);
            this.panel4.TabIndex = 83;
            // 
            // FloLayPanButtonGroup
            // 
            this.FloLayPanButtonGroup.Controls.Add(this.btnProceedSMR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnTagFieldSMR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnExportExcelSMR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnPrintPreview);
            this.FloLayPanButtonGroup.Controls.Add(this.btnSaveLayoutSMR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnLoadLayoutSMR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnExitSMR);
            this.FloLayPanButtonGroup.Location = new System.Drawing.Point(171, 11);
            this.FloLayPanButtonGroup.Name = "FloLayPanButtonGroup";
            this.FloLayPanButtonGroup.Size = new System.Drawing.Size(537, 71);
            this.FloLayPanButtonGroup.TabIndex = 19;
            // 
            // btnProceedSMR
            // 
            this.btnProceedSMR.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnProceedSMR.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnProceedSMR.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProceedSMR.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnProceedSMR.Appearance.Options.UseBackColor = true;
            this.btnProceedSMR.Appearance.Options.UseBorderColor = true;
            this.btnProceedSMR.Appearance.Options.UseFont = true;
            this.btnProceedSMR.Appearance.Options.UseForeColor = true;
            this.btnProceedSMR.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProceedSMR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProceedSMR.Image = ((System.Drawing.Image)(resources.GetObject("btnProceedSMR.Image")));
            this.btnProceedSMR.Location = new System.Drawing.Point(3, 3);
            this.btnProceedSMR.Name = "btnProceedSMR";
            this.btnProceedSMR.Size = new System.Drawing.Size(66, 64);
            this.btnProceedSMR.TabIndex = 4;
            this.btnProceedSMR.Text = "&Proceed";
            this.btnProceedSMR.ToolTip = "Proceed";
            this.btnProceedSMR.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnProceedSMR.Click += new System.EventHandler(this.btnProceedSMR_Click);
            // 
            // btnTagFieldSMR
            // 
            this.btnTagFieldSMR.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnTagFieldSMR.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnTagFieldSMR.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTagFieldSMR.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnTagFieldSMR.Appearance.Options.UseBackColor = true;
            this.btnTagFieldSMR.Appearance.Options.UseBorderColor = true;
            this.btnTagFieldSMR.Appearance.Options.UseFont = true;
            this.btnTagFieldSMR.Appearance.Options.UseForeColor = true;
            this.btnTagFieldSMR.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnTagFieldSMR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTagFieldSMR.Image = ((System.Drawing.Image)(resources.GetObject("btnTagFieldSMR.Image")));
            this.btnTagFieldSMR.Location = new System.Drawing.Point(75, 3);
            this.btnTagFieldSMR.Name = "btnTagFieldSMR";
            this.btnTagFieldSMR.Size = new System.Drawing.Size(66, 64);
            this.btnTagFieldSMR.TabIndex = 6;
            this.btnTagFieldSMR.Text = "&Tag Field";
            this.btnTagFieldSMR.ToolTip = "Tag Field";
            this.btnTagFieldSMR.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnTagFieldSMR.Click += new System.EventHandler(this.btnTagFieldSMR_Click);
            // 
            // btnExportExcelSMR
            // 
            this.btnExportExcelSMR.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnExportExcelSMR.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnExportExcelSMR.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportExcelSMR.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnExportExcelSMR.Appearance.Options.UseBackColor = true;
            this.btnExportExcelSMR.Appearance.Options.UseBorderColor = true;
            this.btnExportExcelSMR.Appearance.Options.UseFont = true;
            this.btnExportExcelSMR.Appearance.Options.UseForeColor = true;
            this.btnExportExcelSMR.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnExportExcelSMR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportExcelSMR.Image = ((System.Drawing.Image)(resources.GetObject("btnExportExcelSMR.Image")));
            this.btnExportExcelSMR.Location = new System.Drawing.Point(147, 3);
            this.btnExportExcelSMR.Name = "btnExportExcelSMR";
            this.btnExportExcelSMR.Size = new System.Drawing.Size(66, 64);
            this.btnExportExcelSMR.TabIndex = 7;
            this.btnExportExcelSMR.Text = "&Export Excel";
            this.btnExportExcelSMR.ToolTip = "Export Excel";
            this.btnExportExcelSMR.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnExportExcelSMR.Click += new System.EventHandler(this.btnExportExcelSMR_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintPreview.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnPrintPreview.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintPreview.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPrintPreview.Appearance.Options.UseBackColor = true;
            this.btnPrintPreview.Appearance.Options.UseBorderColor = true;
            this.btnPrintPreview.Appearance.Options.UseFont = true;
            this.btnPrintPreview.Appearance.Options.UseForeColor = true;
            this.btnPrintPreview.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnPrintPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintPreview.Image")));
            this.btnPrintPreview.Location = new System.Drawing.Point(219, 3);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(66, 64);
            this.btnPrintPreview.TabIndex = 10;
            this.btnPrintPreview.Text = "&Print Preview";
            this.btnPrintPreview.ToolTip = "Print Preview";
            this.btnPrintPreview.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnSaveLayoutSMR
            // 
            this.btnSaveLayoutSMR.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveLayoutSMR.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnSaveLayoutSMR.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveLayoutSMR.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSaveLayoutSMR.Appearance.Options.UseBackColor = true;
            this.btnSaveLayoutSMR.Appearance.Options.UseBorderColor = true;
            this.btnSaveLayoutSMR.Appearance.Options.UseFont = true;
            this.btnSaveLayoutSMR.Appearance.Options.UseForeColor = true;
            this.btnSaveLayoutSMR.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSaveLayoutSMR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveLayoutSMR.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveLayoutSMR.Image")));
            this.btnSaveLayoutSMR.Location = new System.Drawing.Point(291, 3);
            this.btnSaveLayoutSMR.Name = "btnSaveLayoutSMR";
            this.btnSaveLayoutSMR.Size = new System.Drawing.Size(66, 64);
            this.btnSaveLayoutSMR.TabIndex = 8;
            this.btnSaveLayoutSMR.Text = "&Save Layout";
            this.btnSaveLayoutSMR.ToolTip = "Save Layout";
            this.btnSaveLayoutSMR.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnSaveLayoutSMR.Click += new System.EventHandler(this.btnSaveLayoutSMR_Click);
            // 
            // btnLoadLayoutSMR
            // 
            this.btnLoadLayoutSMR.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnLoadLayoutSMR.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnLoadLayoutSMR.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadLayoutSMR.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnLoadLayoutSMR.Appearance.Options.UseBackColor = true;
            this.btnLoadLayoutSMR.Appearance.Options.UseBorderColor = true;
            this.btnLoadLayoutSMR.Appearance.Options.UseFont = true;
            this.btnLoadLayoutSMR.Appearance.Options.UseForeColor = true;
            this.btnLoadLayoutSMR.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnLoadLayoutSMR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadLayoutSMR.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadLayoutSMR.Image")));
            this.btnLoadLayoutSMR.Location = new System.Drawing.Point(363, 3);
            this.btnLoadLayoutSMR.Name = "btnLoadLayoutSMR";
            this.btnLoadLayoutSMR.Size = new System.Drawing.Size(66, 64);
            this.btnLoadLayoutSMR.TabIndex = 9;
            this.btnLoadLayoutSMR.Text = "&Load Layout";
            this.btnLoadLayoutSMR.ToolTip = "Load Layout";
            this.btnLoadLayoutSMR.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnLoadLayoutSMR.Click += new System.EventHandler(this.btnLoadLayoutSMR_Click);
            // 
            // btnExitSMR
            // 
            this.btnExitSMR.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnExitSMR.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnExitSMR.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExitSMR.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnExitSMR.Appearance.Options.UseBackColor = true;
            this.btnExitSMR.Appearance.Options.UseBorderColor = true;
            this.btnExitSMR.Appearance.Options.UseFont = true;
            this.btnExitSMR.Appearance.Options.UseForeColor = true;
            this.btnExitSMR.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnExitSMR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExitSMR.Image = ((System.Drawing.Image)(resources.GetObject("btnExitSMR.Image")));
            this.btnExitSMR.Location = new System.Drawing.Point(435, 3);
            this.btnExitSMR.Name = "btnExitSMR";
            this.btnExitSMR.Size = new System.Drawing.Size(66, 64);
            this.btnExitSMR.TabIndex = 5;
            this.btnExitSMR.Text = "E&xit";
            this.btnExitSMR.ToolTip = "Exit";
            this.btnExitSMR.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnExitSMR.Click += new System.EventHandler(this.btnExitSMR_Click);
            // 
            // dEFromDateSMR
            // 
            this.dEFromDateSMR.EditValue = null;
            this.dEFromDateSMR.Location = new System.Drawing.Point(19, 16);
            this.dEFromDateSMR.Name = "dEFromDateSMR";
            this.dEFromDateSMR.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.dEFromDateSMR.Properties.Appearance.BorderColor = System.Drawing.Color.Black;
            this.dEFromDateSMR.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dEFromDateSMR.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(89)))));
            this.dEFromDateSMR.Properties.Appearance.Options.UseBackColor = true;
            this.dEFromDateSMR.Properties.Appearance.Options.UseBorderColor = true;
            this.dEFromDateSMR.Properties.Appearance.Options.UseFont = true;
            this.dEFromDateSMR.Properties.Appearance.Options.UseForeColor = true;
            this.dEFromDateSMR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dEFromDateSMR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEFromDateSMR.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dEFromDateSMR.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F2);
            this.dEFromDateSMR.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dEFromDateSMR.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEFromDateSMR.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dEFromDateSMR.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEFromDateSMR.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dEFromDateSMR.Properties.NullText = "From Date";
            this.dEFromDateSMR.Size = new System.Drawing.Size(144, 24);
            this.dEFromDateSMR.TabIndex = 17;
            // 
            // dEToDateSMR
            // 
            this.dEToDateSMR.EditValue = null;
            this.dEToDateSMR.Location = new System.Drawing.Point(19, 54);
            this.dEToDateSMR.Name = "dEToDateSMR";
            this.dEToDateSMR.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.dEToDateSMR.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dEToDateSMR.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(89)))));
            this.dEToDateSMR.Properties.Appearance.Options.UseBackColor = true;
            this.dEToDateSMR.Properties.Appearance.Options.UseFont = true;
            this.dEToDateSMR.Properties.Appearance.Options.UseForeColor = true;
            this.dEToDateSMR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dEToDateSMR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEToDateSMR.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dEToDateSMR.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dEToDateSMR.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEToDateSMR.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dEToDateSMR.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEToDateSMR.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dEToDateSMR.Properties.NullText = "As On Date";
            this.dEToDateSMR.Size = new System.Drawing.Size(144, 24);
            this.dEToDateSMR.TabIndex = 18;
            // 
            // openFile
            // 
            this.openFile.FileName = "openFileDialog1";
            // 
            // GCInventoryMovementAnalysis
            // 
            this.GCInventoryMovementAnalysis.AutoSize = true;
            this.GCInventoryMovementAnalysis.BackColor = System.Drawing.Color.Transparent;
            this.GCInventoryMovementAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GCInventoryMovementAnalysis.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GCInventoryMovementAnalysis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(89)))));
            this.GCInventoryMovementAnalysis.Location = new System.Drawing.Point(0, 0);
            this.GCInventoryMovementAnalysis.Name = "GCInventoryMovementAnalysis";
            this.GCInventoryMovementAnalysis.Size = new System.Drawing.Size(230, 25);
            this.GCInventoryMovementAnalysis.TabIndex = 117;
            this.GCInventoryMovementAnalysis.Text = "Daily Attendance Report";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pivGridConStockMovementReport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 137);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1071, 565);
            this.panel1.TabIndex = 118;
            // 
            // DocManInventoryMovementReport
            // 
            this.DocManInventoryMovementReport.DockingOptions.ShowCaptionOnMouseHover = true;
            this.DocManInventoryMovementReport.DockingOptions.ShowCloseButton = false;
            this.DocManInventoryMovementReport.Form = this;
            this.DocManInventoryMovementReport.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelInventoryMovementTop,
            this.dockPanelInventoryMovementGroupButton});
            this.DocManInventoryMovementReport.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane"});
            // 
            // dockPanelInventoryMovementTop
            // 
            this.dockPanelInventoryMovementTop.Appearance.BackColor = System.Drawing.Color.White;
            this.dockPanelInventoryMovementTop.Appearance.Options.UseBackColor = true;
            this.dockPanelInventoryMovementTop.Controls.Add(this.dockPanel1_Container);
            this.dockPanelInventoryMovementTop.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanelInventoryMovementTop.ID = new System.Guid("c585d639-2c7c-4058-ad07-de6e717164fd");
            this.dockPanelInventoryMovementTop.Location = new System.Drawing.Point(0, 0);
            this.dockPanelInventoryMovementTop.Name = "dockPanelInventoryMovementTop";
            this.dockPanelInventoryMovementTop.OriginalSize = new System.Drawing.Size(200, 39);
            this.dockPanelInventoryMovementTop.Size = new System.Drawing.Size(1071, 39);
            this.dockPanelInventoryMovementTop.Text = "Inventory Movement Top";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.GCInventoryMovementAnalysis);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 1);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1063, 34);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // dockPanelInventoryMovementGroupButton
            // 
            this.dockPanelInventoryMovementGroupButton.Controls.Add(this.dockPanel2_Container);
            this.dockPanelInventoryMovementGroupButton.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanelInventoryMovementGroupButton.ID = new System.Guid("5e54dfcb-df7c-4512-b550-d6a69d4ca042");
            this.dockPanelInventoryMovementGroupButton.Location = new System.Drawing.Point(0, 39);
            this.dockPanelInventoryMovementGroupButton.Name = "dockPanelInventoryMovementGroupButton";
            this.dockPanelInventoryMovementGroupButton.OriginalSize = new System.Drawing.Size(200, 98);
            this.dockPanelInventoryMovementGroupButton.Size = new System.Drawing.Size(1071, 98);
            this.dockPanelInventoryMovementGroupButton.Text = "Inventory Movement Group Button";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.panel4);
            this.dockPanel2_Container.Location = new System.Drawing.Point(4, 1);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(1063, 93);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // FrmDailyAttendanceReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1071, 702);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dockPanelInventoryMovementGroupButton);
            this.Controls.Add(this.dockPanelInventoryMovementTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmDailyAttendanceReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Daily Attendance Report";
            this.Load += new System.EventHandler(this.FrmDailyAttendanceReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pivGridConStockMovementReport)).EndInit();
            this.panel4.ResumeLayout(false);
            this.FloLayPanButtonGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dEFromDateSMR.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEFromDateSMR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEToDateSMR.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEToDateSMR.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DocManInventoryMovementReport)).EndInit();
            this.dockPanelInventoryMovementTop.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            this.dockPanelInventoryMovementGroupButton.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.OpenFileDialog openFile;
        private DevExpress.XtraPivotGrid.PivotGridControl pivGridConStockMovementReport;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSMAddress1;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSMAddress2;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraEditors.SimpleButton btnLoadLayoutSMR;
        private DevExpress.XtraEditors.SimpleButton btnSaveLayoutSMR;
        private DevExpress.XtraEditors.SimpleButton btnExportExcelSMR;
        private DevExpress.XtraEditors.SimpleButton btnTagFieldSMR;
        private DevExpress.XtraEditors.SimpleButton btnExitSMR;
        private DevExpress.XtraEditors.SimpleButton btnProceedSMR;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSMCompanyName;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSMLocation;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSMCSTNo;
        private DevExpress.XtraEditors.SimpleButton btnPrintPreview;
        private System.Windows.Forms.Label GCInventoryMovementAnalysis;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.DateEdit dEFromDateSMR;
        private DevExpress.XtraEditors.DateEdit dEToDateSMR;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelInventoryMovementGroupButton;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelInventoryMovementTop;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private System.Windows.Forms.FlowLayoutPanel FloLayPanButtonGroup;
        /// <summary>
        /// Typed as the nested subclass, so the caption hover rule below applies to this form's
        /// dock panels.
        /// </summary>
        private FrmDailyAttendanceReport.DockManager DocManInventoryMovementReport;
        /// <summary>
        /// Shows the wait form during Proceed; the designer gives it a 500 ms closing delay.
        /// </summary>
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSMDayDate;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSMMonth;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSMEmpID;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSMEmployeeName;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSMLoginTime;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSMLogoffTime;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSMStatus;
        #endregion

        #region LAYOUT SAVE RESTORE
        /// <summary>
        /// Dock manager whose only change is the layout manager it creates; the three constructors
        /// pass straight through to the base ones.
        /// </summary>
        public class DockManager : DevExpress.XtraBars.Docking.DockManager
        {
            public DockManager()
                : base()
            {
            }
            public DockManager(ContainerControl form)
                : base(form)
            {
            }
            public DockManager(System.ComponentModel.IContainer container)
                : base(container)
            {
            }

            /// <summary>
            /// Called by the base class to get its layout manager; returning the custom one is what
            /// brings in the caption rule.
            /// </summary>
            protected override DevExpress.XtraBars.Docking.Helpers.DockLayoutManager CreateLayoutManager()
            {
                return new MyDockLayoutManager(this);
            }
        }

        /// <summary>
        /// Layout manager whose only change is supplying the custom hover helper.
        /// </summary>
        public class MyDockLayoutManager : DevExpress.XtraBars.Docking.Helpers.DockLayoutManager
        {
            public MyDockLayoutManager(DockManager manager)
                : base(manager)
            {
            }

            protected override DevExpress.XtraBars.Docking.Helpers.CaptionMouseHoverHelper CreateCaptionMouseHoverHelper()
            {
                return new MyCaptionMouseHoverHelper(this);
            }
        }
        public class MyCaptionMouseHoverHelper : DevExpress.XtraBars.Docking.Helpers.CaptionMouseHoverHelper
        {
            public MyCaptionMouseHoverHelper(DevExpress.XtraBars.Docking.Helpers.DockLayoutManager manager)
                : base(manager)
            {
            }

            /// <summary>
            /// A caption shows on hover only when the base rule allows it and the panel text starts
            /// with 'Vente', compared case-sensitively under the current culture. This form's
            /// panels are titled 'Inventory Movement Top' and 'Inventory Movement Group Button', so
            /// neither shows a hover caption even though ShowCaptionOnMouseHover is on.
            /// </summary>
            public override bool CanShowCaption(DevExpress.XtraBars.Docking.DockPanel panel)
            {
                bool canShow = base.CanShowCaption(panel);
                return canShow ? panel.Text.StartsWith("Vente") : canShow;
            }
        }
        #endregion
        #endregion
    }
}
