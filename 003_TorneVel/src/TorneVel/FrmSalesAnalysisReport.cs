/*
 * Loads invoice rows for a chosen date range into a pivot grid and lets the user export, print
 * preview, pick fields, and save or restore the grid layout. The Proceed handler parses the two
 * date editors, fetches rows through the shared df object and sets the window title from a period
 * text formatted by the server. The five period buttons first let CommonMethod fill the date
 * editors and then call the Proceed handler. The layout is kept in the ReportLayout row named
 * InvoiceReport: Load restores it through a temporary file, and Save Layout writes the grid layout
 * to the chosen XML file and copies it into that row. A nested DockManager plugs in a caption
 * hover helper that limits which dock panel captions pop up on hover.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using Utility;
using SmartAccess;
using System.IO;
using System.Data.OleDb;
using DevExpress.Export;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using MilaNo;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking.Helpers;

namespace TorneVel
{
    public partial class FrmSalesAnalysisReport : DevExpress.XtraEditors.XtraForm
    {
        #region --DefaultInstance--
        /// <summary>
        /// Backs the Default property; it holds at most one form, and the FormClosed handler clears
        /// it so a closed form is not handed out again.
        /// </summary>
        private static FrmSalesAnalysisReport defaultInstance;
        private string errorFile;
        private System.Windows.Forms.OpenFileDialog openFile;
        private DevExpress.XtraPivotGrid.PivotGridControl pivGridConSalesReport;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSClientCode;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnLoadLayoutSR;
        private DevExpress.XtraEditors.SimpleButton btnSaveLayoutSR;
        private DevExpress.XtraEditors.SimpleButton btnExportExcelSR;
        private DevExpress.XtraEditors.SimpleButton btnTagFieldSR;
        private DevExpress.XtraEditors.SimpleButton btnExitSR;
        private DevExpress.XtraEditors.SimpleButton btnProceedSR;
        private DevExpress.XtraEditors.SimpleButton btnPrintPreview;
        private System.Windows.Forms.Label GCSalesAnalysis;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraBars.Docking.DockPanel docPanSalesAnalysis;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPaneReportItems;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private System.Windows.Forms.FlowLayoutPanel FloLayPanButtonGroup;
        private DevExpress.XtraEditors.DateEdit dEFromDateSR;
        private DevExpress.XtraEditors.DateEdit dEToDateSR;
        private DevExpress.XtraEditors.SimpleButton btnDaily;
        private DevExpress.XtraEditors.SimpleButton btnMonth;
        private DevExpress.XtraEditors.SimpleButton btnWeekly;
        private DevExpress.XtraEditors.SimpleButton btnQuarterly;
        private DevExpress.XtraEditors.SimpleButton btnAnnually;
        private DockManager DocManSalesReport;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSInvoiceNo;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSInvoiceDate;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSDueDate;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSItem;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSItemDescription;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSBasicAmount;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSQuantity;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSClientName;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSClientAddress;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSEmployeeName;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSEmployeeCode;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSEmployeeAddress;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSTaxAmount;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSDiscount;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSOtherText;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSTaxName;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSTaxType;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSTaxValue;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSAmount;
        /// <summary>
        /// Data access object shared by every query on this form: the sales rows, the period text,
        /// and the layout read and write.
        /// </summary>
        Data_File df = new Data_File();
        DataTable dt1 = null;
        /// <summary>
        /// Static and public, so one value is shared by all instances; each constructor call
        /// reloads it from the Report_BackColour setting (default false), and the three export
        /// handlers read it.
        /// </summary>
        public static bool isAnalysis_Report_Color = false;
        #endregion

        #region --Class--
        /// <summary>
        /// Subclass whose only change is the layout manager it creates; the Designer builds
        /// DocManSalesReport from this nested type, so the hover rule in MyCaptionMouseHoverHelper
        /// applies to this form's two dock panels.
        /// </summary>
        public class DockManager : DevExpress.XtraBars.Docking.DockManager
        {
            public DockManager() : base() { }

            public DockManager(System.ComponentModel.IContainer container) : base(container) { }

            public DockManager(System.Windows.Forms.ContainerControl form) : base(form) { }

            /// <summary>
            /// The base docking manager calls this when it needs a layout manager; returning
            /// MyDockLayoutManager is the first link that leads to the custom caption hover helper.
            /// </summary>
            protected override DevExpress.XtraBars.Docking.Helpers.DockLayoutManager CreateLayoutManager()
            {
                return new FrmSalesAnalysisReport.MyDockLayoutManager(this);
            }
        }
        /// <summary>
        /// Second link of the chain: it changes nothing but which caption hover helper is built.
        /// </summary>
        public class MyDockLayoutManager : DevExpress.XtraBars.Docking.Helpers.DockLayoutManager
        {
            public MyDockLayoutManager(FrmSalesAnalysisReport.DockManager manager) : base(manager) { }

            protected override DevExpress.XtraBars.Docking.Helpers.CaptionMouseHoverHelper CreateCaptionMouseHoverHelper()
            {
                return new FrmSalesAnalysisReport.MyCaptionMouseHoverHelper(this);
            }
        }
        /// <summary>
        /// Decides, panel by panel, whether a caption may appear on mouse hover, which the Designer
        /// enables through ShowCaptionOnMouseHover.
        /// </summary>
        public class MyCaptionMouseHoverHelper : DevExpress.XtraBars.Docking.Helpers.CaptionMouseHoverHelper
        {
            public MyCaptionMouseHoverHelper(DevExpress.XtraBars.Docking.Helpers.DockLayoutManager manager) : base(manager) { }

            public override bool CanShowCaption(DevExpress.XtraBars.Docking.DockPanel panel)
            {
                // The base answer is kept when it is false; only when the base allows the caption
                // is the extra text test applied.
                bool result = base.CanShowCaption(panel);
                // A caption shows only if the panel text starts with "Vente"; any other text turns
                // a base true into false.
                if (result)
                    return panel.Text.StartsWith("Vente");
                return result;
            }
        }

        #endregion

        DataTable sample = new DataTable();
        /// <summary>
        /// Builds the controls first, because the size and setting steps below work on the finished
        /// form.
        /// </summary>
        public FrmSalesAnalysisReport()
        {
            InitializeComponent();
            // Moves the form to the top-left corner and sizes it to the primary screen's working
            // area, which excludes the taskbar.
            this.Left = this.Top = 0;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            // Because the field is static, creating any new instance refreshes the export colour
            // rule for all of them.
            isAnalysis_Report_Color = CommonMethod.GetSettingBooleanValue("Report_BackColour", false);
        }

        /// <summary>
        /// This checks the Right auto-hide container. A missing container counts as not hidden.
        /// </summary>
        bool IsPanelAutoHiddenRight(DevExpress.XtraBars.Docking.DockPanel panel)
        {
            // Looks up the auto-hide container for the right edge through the panel's own dock
            // manager.
            DevExpress.XtraBars.Docking.AutoHideContainer autoHideContainer =
                panel.DockManager.AutoHideContainers[DevExpress.XtraBars.Docking.DockingStyle.Right];
            if (autoHideContainer == null) return false;
            return autoHideContainer.Contains(panel);
        }

        #region --Form Method--

        /// <summary>
        /// Lazily creates one form on first access and hooks FormClosed, so a later access after
        /// closing builds a fresh form rather than returning a disposed one.
        /// </summary>
        public static FrmSalesAnalysisReport Default
        {
            get
            {

                if (defaultInstance == null)
                {
                    defaultInstance = new FrmSalesAnalysisReport();
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }

                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        /// <summary>
        /// Returns str2 when str1 is empty or only spaces; spaces are removed only for the test, so
        /// "  a " comes back unchanged. A null str1 throws, because Replace is called on it.
        /// </summary>
        string isnull(string str1, string str2)
        {
            if (str1.Replace(" ", "") == "")
                return str2;
            else
                return str1;
        }
        #endregion

        #region --Button method--

        private void btnExitSR_Click(object sender, EventArgs e)
        {
             this.Close();
        }

        /// <summary>
        /// Handles the Proceed button and is also called by the five period buttons after they fill
        /// the date editors.
        /// </summary>
        private void btnProceedSR_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the wait form unless one is already showing; the success, no-date and
                // error paths each close it again.
                if (!splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.ShowWaitForm();

                splashScreenManager1.SetWaitFormCaption("Loading Data...");

                // The from-date text, or the to-date text when the from-date is blank, picks the
                // parse path: with "-" it is read as dd-MM-yyyy, with "/" as dd/MM/yyyy.
                if (dEFromDateSR.Text != "" || dEToDateSR.Text != "")
                {
                    // The grid is cleared before parsing, so if parsing or the query throws, the
                    // grid is left empty instead of showing the previous range.
                    pivGridConSalesReport.DataSource = null;
                    DataTable dt = null;
                    if (isnull(dEFromDateSR.Text, dEToDateSR.Text).Contains('-'))
                    {
                        // isnull treats a blank or all-space field as missing, so an empty to-date
                        // falls back to today's date in the same pattern used for parsing. The
                        // from-date falls back to 19-09-1990.
                        DateTime fromDate = DateTime.ParseExact(isnull(dEFromDateSR.Text, "19-09-1990"), "dd-MM-yyyy", CultureInfo.InvariantCulture);

                        DateTime toDate = DateTime.ParseExact(isnull(dEToDateSR.Text, DateTime.Today.Date.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture)), "dd-MM-yyyy", CultureInfo.InvariantCulture);

                        // The returned columns bind to the pivot fields by their FieldName values
                        // set in the Designer, such as InvoiceNo, InvoiceDate, Quantity and
                        // Amount, so a renamed column leaves its field empty.
                        dt = df.GetSalesReport(fromDate, toDate);

                        pivGridConSalesReport.DataSource = dt;

                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            this.Text = "";
                            this.Text = Convert.ToString(dt1.Rows[0][1]);
                        }

                        // The server formats both dates as day, month name and year, so 2024-03-05
                        // becomes "5 March 2024". Each date is first written as yyyyMMdd, which
                        // the server reads the same way whatever the UI culture or login language is.
                        DataTable periodDate = df.GetDataByCommandText("declare @Date1 DateTime set @Date1='" + fromDate.ToString("yyyyMMdd") + "' " +
                        "declare @Date2 DateTime set @Date2='" + toDate.ToString("yyyyMMdd") + "' " +
                        "select DATENAME(day,@Date1)+' '+   DATENAME(mm, @Date1) +' '+DATENAME(YY,@Date1), DATENAME(day,@Date2)+' '+   DATENAME(mm, @Date2) +' '+DATENAME(YY,@Date2)");

                        // The final title has the form "Invoice Report : Period : <from text> To
                        // <to text>", using the two columns of the single row returned above.
                        this.Text = "Invoice Report : Period : " + Convert.ToString(periodDate.Rows[0][0]) + " To " + Convert.ToString(periodDate.Rows[0][1]);
                    }

                    if (isnull(dEFromDateSR.Text, dEToDateSR.Text).Contains('/'))
                    {
                        // Same steps as the dash branch, for dates typed with slashes, which is
                        // what the dd/MM/yyyy edit mask gives. If the date has no separator at
                        // all, neither branch runs and the grid stays cleared.
                        DateTime fromDate = DateTime.ParseExact(isnull(dEFromDateSR.Text, "19/09/1990"), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        DateTime toDate = DateTime.ParseExact(isnull(dEToDateSR.Text, DateTime.Today.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        dt = df.GetSalesReport(fromDate, toDate);
                        pivGridConSalesReport.DataSource = dt;
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            this.Text = "";
                            this.Text = Convert.ToString(dt1.Rows[0][1]);
                        }

                        DataTable periodDate = df.GetDataByCommandText("declare @Date1 DateTime set @Date1='" + fromDate.ToString("yyyyMMdd") + "' " +
                        "declare @Date2 DateTime set @Date2='" + toDate.ToString("yyyyMMdd") + "' " +
                        "select DATENAME(day,@Date1)+' '+   DATENAME(mm, @Date1) +' '+DATENAME(YY,@Date1), DATENAME(day,@Date2)+' '+   DATENAME(mm, @Date2) +' '+DATENAME(YY,@Date2)");

                        // This branch's title starts with a leading space, unlike the dash branch.
                        this.Text = " Invoice Report : Period : " + Convert.ToString(periodDate.Rows[0][0]) + " To " + Convert.ToString(periodDate.Rows[0][1]);
                    }

                    // Closes the wait form after a successful load, or after neither branch ran
                    // because the text held no separator.
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();
                }
                else
                {
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();

                    // Reached only when both editors are empty; focus goes to the from-date so the
                    // user can type straight away.
                    MessageBox.Show("Select Date To Proceed", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dEFromDateSR.Focus();
                }
            }
            catch (Exception ex)
            {
                // A FormatException from ParseExact lands here, for example when a day is typed
                // with one digit, because the dd pattern needs exactly two; the error is logged,
                // the wait form closed and the message shown.
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "btnProceedSR_Click", ex.Message);
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                MessageBox.Show(ex.Message, "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnTagFieldSR_Click(object sender, EventArgs e)
        {
            try
            {
                // FieldsCustomization opens the field list; it is then placed at screen point
                // 700,20 and sized 350 wide by 650 high.
                pivGridConSalesReport.FieldsCustomization();
                pivGridConSalesReport.CustomizationForm.SetDesktopLocation(700, 20);
                pivGridConSalesReport.CustomizationForm.Width = 350;
                pivGridConSalesReport.CustomizationForm.Height = 650;
                pivGridConSalesReport.CustomizationForm.Show();
            }
            catch (Exception Ex)
            {
                // Failures are only logged; the user sees no message.
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "btnTagFieldSR_Click", Ex.Message);
            }
        }

        private void btnExportExcelSR_Click(object sender, EventArgs e)
        {
            try
            {
                pivGridConSalesReport.Enabled = true;
                // The grid stays disabled while the dialog and export run; it is re-enabled after
                // the export and again in the catch block.
                pivGridConSalesReport.Enabled = false;

                SaveFileDialog sfd = new SaveFileDialog();
                // The starting folder is under the application's startup path; the filter index
                // the user picks decides the extension the file name gets.
                sfd.InitialDirectory = System.Windows.Forms.Application.StartupPath + "\\Reports\\Sales Analysis Reports";
                sfd.Filter = "Excel(xlsx) (*.xlsx)|*.xlsx|Excel(xls) (*.xls)|*.xls|HTML (*.html)|*.html|PDF (*.pdf)|*.pdf|Text (*.txt)|*.txt|CSV (*.csv)|*.csv";
                if (sfd.ShowDialog() == DialogResult.OK && sfd.FileName.Length > 0)
                {
                    // WYSIWYG makes the Excel output follow the grid as it is laid out on screen,
                    // totals and grouping included.
                    XlsxExportOptionsEx xlsx = new XlsxExportOptionsEx() { ExportType = ExportType.WYSIWYG };
                    XlsExportOptionsEx xls = new XlsExportOptionsEx() { ExportType = ExportType.WYSIWYG };

                    // The tests use Contains on the whole path, so their order matters:
                    // "report.xlsx" also contains ".xls", and testing .xlsx first keeps it from
                    // being written as the older format. A name that matches none of the tests
                    // writes no file.
                    if (sfd.FileName.Contains(".xlsx"))
                        pivGridConSalesReport.ExportToXlsx(sfd.FileName, xlsx);

                    else if (sfd.FileName.Contains(".xls"))
                        pivGridConSalesReport.ExportToXls(sfd.FileName, xls);

                    else if (sfd.FileName.Contains(".html"))
                        pivGridConSalesReport.ExportToHtml(sfd.FileName);

                    else if (sfd.FileName.Contains(".pdf"))
                        pivGridConSalesReport.ExportToPdf(sfd.FileName);

                    else if (sfd.FileName.Contains(".csv"))
                        pivGridConSalesReport.ExportToCsv(sfd.FileName);

                    else if (sfd.FileName.Contains(".txt"))
                        pivGridConSalesReport.ExportToText(sfd.FileName);
                }
                pivGridConSalesReport.Enabled = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                pivGridConSalesReport.Enabled = true;
            }
        }

        private void btnSaveLayoutSR_Click(object sender, EventArgs e)
        {
            try
            {
                btnSaveLayoutSR.Enabled = true;
                // The button stays disabled during the dialog and the save, and is re-enabled on
                // both the normal and the error path.
                btnSaveLayoutSR.Enabled = false;

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Invoice Report|*.xml";
                sfd.InitialDirectory = System.Windows.Forms.Application.StartupPath + "\\Reports";

                if (sfd.ShowDialog() == DialogResult.OK && sfd.FileName.Length > 0)
                {
                    string reportName = "InvoiceReport";
                    string storedLayout = "";
                    // This is the same temporary path that FrmSalesAnalysisReport_Load writes the
                    // stored layout to. It is missing until a stored layout has been opened.
                    string input = System.Windows.Forms.Application.StartupPath + "\\ImportReport.xml";

                    storedLayout = System.IO.File.Exists(input) ? System.IO.File.ReadAllText(input) : "";
                    if (sfd.FileName.Contains(".dat"))
                    {
                        pivGridConSalesReport.SavePivotGridToFile(sfd.FileName);
                    }

                    if (sfd.FileName.Contains(".xml"))
                    {
                        // Clearing the data source before saving leaves the grid empty afterwards,
                        // until Proceed is run again.
                        pivGridConSalesReport.DataSource = null;
                        // FullLayout writes every layout option to the chosen file, which is then
                        // read back as text so the same XML can go into the database.
                        pivGridConSalesReport.SaveLayoutToXml(sfd.FileName, DevExpress.Utils.OptionsLayoutBase.FullLayout);
                        string file = sfd.FileName;
                        string layoutXml = "";
                        layoutXml = System.IO.File.ReadAllText(file);
                        // Single quotes are doubled so the XML fits inside the N'...' string
                        // literal; the server stores them single again.
                        layoutXml = layoutXml.Replace("'", "''");

                        // This only updates an existing InvoiceReport row; if the table has none,
                        // nothing is stored and the layout exists only in the chosen file.
                        DataTable dt = df.GetDataByCommandText("UPDATE ReportLayout SET Layout= N'" + layoutXml + "' WHERE ReportName='" + reportName + "'");
                    }
                }
                btnSaveLayoutSR.Enabled = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                btnSaveLayoutSR.Enabled = true;
            }
        }

        private void btnLoadLayoutSR_Click(object sender, EventArgs e)
        {
            try
            {
                // Filter and folder are set on each click because the dialog object is shared with
                // the Designer and keeps the last path chosen.
                openFile.Filter = "Invoice Report|*.xml";
                openFile.InitialDirectory = System.Windows.Forms.Application.StartupPath + "\\Reports";

                DialogResult open = openFile.ShowDialog();
                if (open == DialogResult.OK)
                {
                    string file = "";

                    file = openFile.FileName;
                    if (file.Contains(".dat"))
                    {
                        // Reads pivot data saved earlier in .dat form from the chosen file's
                        // stream, and replaces the grid's data only when that source holds at
                        // least one record.
                        DevExpress.Data.PivotGrid.PivotFileDataSource ds = new DevExpress.Data.PivotGrid.PivotFileDataSource(openFile.OpenFile());
                        if (ds.Count > 0)
                        {
                            pivGridConSalesReport.DataSource = ds;
                        }
                    }
                    if (file.Contains(".xml"))
                    {

                        // Restoring an XML layout changes fields, areas and formats but keeps the
                        // current data source.
                        pivGridConSalesReport.RestoreLayoutFromXml(file);

                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no message.
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "btnLoadLayoutSR_Click", ex.Message);
            }
        }

        #region FormEvents

        /// <summary>
        /// Runs once when the form loads and applies the stored layout, if there is one, over the
        /// Designer's field setup.
        /// </summary>
        private void FrmSalesAnalysisReport_Load(object sender, EventArgs e)
        {
            try
            {
                string reportName = "InvoiceReport";

                // The query expects at most one row for the report name; only the first row is
                // used below.
                DataTable dt = df.GetDataByCommandText("SELECT Layout FROM ReportLayout  WHERE ReportName='" + reportName + "'");
                // Both layout options are set before the restore, so they govern this restore and
                // any later save of the layout.
                pivGridConSalesReport.OptionsLayout.Columns.RemoveOldColumns = true;
                pivGridConSalesReport.OptionsLayout.StoreFormatRules = true;

                string input = System.Windows.Forms.Application.StartupPath + "\\ImportReport.xml";
                // With no row, or an empty Layout value, the Designer layout stays as it is and no
                // temporary file is written.
                if (dt.Rows.Count > 0)
                {
                    string layout = Convert.ToString(dt.Rows[0]["Layout"]);
                    if (layout != "")
                    {
                        // The text is written to a file because the layout is restored from a
                        // file path.
                        System.IO.File.WriteAllText(input, layout);
                        pivGridConSalesReport.RestoreLayoutFromXml(input);
                    }
                }
            }
            catch (Exception ex)
            {
                // A bad stored layout or a failed query is logged and the form still opens with
                // the Designer layout.
                ErrorLog.WriteToFile(Data_File.errorFile, "FrmSalesAnalysisReport : FrmSalesAnalysisReport_Load", ex.Message);
            }
        }

        #region Pivot grid events
        /// <summary>
        /// Fires for each exported data cell; when the setting is on, it forces white background
        /// and black text, otherwise the export keeps the grid's own colours. The two handlers
        /// below do the same for field values and headers.
        /// </summary>
        private void pivGridConSalesReport_CustomExportCell(object sender, CustomExportCellEventArgs e)
        {
            if (isAnalysis_Report_Color)
            {
                e.Appearance.BackColor = Color.White;
                e.Appearance.ForeColor = Color.Black;
            }
        }

        private void pivGridConSalesReport_CustomExportFieldValue(object sender, CustomExportFieldValueEventArgs e)
        {
            if (isAnalysis_Report_Color)
            {
                e.Appearance.BackColor = Color.White;
                e.Appearance.ForeColor = Color.Black;
            }
        }

        private void pivGridConSalesReport_CustomExportHeader(object sender, CustomExportHeaderEventArgs e)
        {
            if (isAnalysis_Report_Color)
            {
                e.Appearance.BackColor = Color.White;
                e.Appearance.ForeColor = Color.Black;
            }
        }

        #endregion

        #endregion

        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview uses the grid's print options from the Designer, so data and filter
                // headers are left out and headers repeat on every page.
                pivGridConSalesReport.ShowRibbonPrintPreview();
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "FrmSalesAnalysisReport : btnPrintPreview_Click", ex.Message);
            }
        }

        private void btnDaily_Click(object sender, EventArgs e)
        {
            try
            {
                // CommonMethod fills both date editors for the named period and returns whether to
                // go on; only then does Proceed run with the same sender. Enum.Parse throws if the
                // enum has no member with this name, and that error is caught and logged below.
                if (CommonMethod.FinancePeriodWiseReportsDateRun((CommonMethod.FinanceFreqType)Enum.Parse(typeof(CommonMethod.FinanceFreqType), "Daily")
                                    , dEFromDateSR, dEToDateSR))
                    this.btnProceedSR_Click(sender, e);
                

            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "FrmSalesAnalysisReport : btnDaily_Click", ex.Message);
            }
        }

        private void btnMonth_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the daily button, with the Monthly period.
                if (CommonMethod.FinancePeriodWiseReportsDateRun((CommonMethod.FinanceFreqType)Enum.Parse(typeof(CommonMethod.FinanceFreqType), "Monthly")
                                    , dEFromDateSR, dEToDateSR))
                    this.btnProceedSR_Click(sender, e);
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "FrmSalesAnalysisReport : btnMonth_Click", ex.Message);
            }
        }

        private void btnWeekly_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the daily button, with the Weekly period.
                if (CommonMethod.FinancePeriodWiseReportsDateRun((CommonMethod.FinanceFreqType)Enum.Parse(typeof(CommonMethod.FinanceFreqType), "Weekly")
                                    , dEFromDateSR, dEToDateSR))
                    this.btnProceedSR_Click(sender, e);
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "FrmSalesAnalysisReport : btnWeekly_Click", ex.Message);
            }
        }

        private void btnQuarterly_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the daily button, with the Quarterly period.
                if (CommonMethod.FinancePeriodWiseReportsDateRun((CommonMethod.FinanceFreqType)Enum.Parse(typeof(CommonMethod.FinanceFreqType), "Quarterly")
                                   , dEFromDateSR, dEToDateSR))
                    this.btnProceedSR_Click(sender, e);
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "FrmSalesAnalysisReport : btnQuarterly_Click", ex.Message);
            }
        }

        private void btnAnnually_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the daily button, with the Annually period.
                if (CommonMethod.FinancePeriodWiseReportsDateRun((CommonMethod.FinanceFreqType)Enum.Parse(typeof(CommonMethod.FinanceFreqType), "Annually")
                                   , dEFromDateSR, dEToDateSR))
                    this.btnProceedSR_Click(sender, e);
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "FrmSalesAnalysisReport : btnAnnually_Click", ex.Message);
            }
        }

        #endregion



    }
}
