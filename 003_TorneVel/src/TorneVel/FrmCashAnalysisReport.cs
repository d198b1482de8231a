/*
 * Shows an on-hand cash report in a pivot grid for one as-on date. Proceed parses the date
 * editor's text, gets rows from df.GetCashHandReport, binds them to the grid and puts the date,
 * spelled out by a SQL DATENAME query, in the window caption. On load, the stored layout for the
 * fixed report name "CompanyAccountReport" is read from the ReportLayout table, written to
 * ImportReport.xml in the startup folder and applied to the grid. Save Layout writes the grid
 * layout back into that same table row. The other buttons export, preview, open field
 * customization or load a layout or data file, and a static Default property shares one open
 * instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraExport;
using DevExpress.XtraSplashScreen;
using System.Data.SqlClient;


namespace TorneVel
{
    public partial class FrmCashAnalysisReport : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backing field for Default. It is cleared when that form closes, so the next access
        /// builds a new form instead of returning a disposed one.
        /// </summary>
        private static FrmCashAnalysisReport defaultInstance;
        /// <summary>
        /// Data access object for this form: the cash report query, the date-name query and reading
        /// and writing the stored layout all go through it.
        /// </summary>
        SmartAccess.Data_File df = new SmartAccess.Data_File();
        string errorFile;
        DataTable dt1 = null;
        DataTable sample = new DataTable();
        /// <summary>
        /// Static, so every instance shares it. Each constructor reloads it from the
        /// "Report_BackColour" setting, false if the setting is absent. The three CustomExport
        /// handlers read it.
        /// </summary>
        public static bool isAnalysis_Report_Color = false;

        public FrmCashAnalysisReport()
        {
            InitializeComponent();            
            // Places the form at the screen origin and sizes it to the primary screen's working
            // area. Because this runs after InitializeComponent, it overrides the designer's
            // client size.
            this.Left = this.Top = 0;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            isAnalysis_Report_Color = MilaNo.CommonMethod.GetSettingBooleanValue("Report_BackColour", false);
        }

        /// <summary>
        /// True only when the panel sits in its manager's bottom auto-hide container. A null
        /// container means nothing is auto-hidden at the bottom, so the result is false.
        /// </summary>
        private bool IsPanelAutoHiddenBottom(DevExpress.XtraBars.Docking.DockPanel panel) {
            DevExpress.XtraBars.Docking.AutoHideContainer autoHideContainerBottom = panel.DockManager.AutoHideContainers[
            DevExpress.XtraBars.Docking.DockingStyle.Bottom];
            if(autoHideContainerBottom == null) return false;
            return autoHideContainerBottom.Contains(panel);
        }

        #region "Forms"
        #region defaultinstance

        /// <summary>
        /// Creates the form on first use and hooks FormClosed, so callers share one live instance
        /// until it closes.
        /// </summary>
        public static FrmCashAnalysisReport Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FrmCashAnalysisReport();
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }
                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }
        #endregion

        #endregion

        /// <summary>
        /// Docking manager whose only change is the layout manager it creates. That layout manager
        /// in turn supplies MyCaptionMouseHoverHelper. The designer builds this type for
        /// DocManStockReport.
        /// </summary>
        public class DockManager : DevExpress.XtraBars.Docking.DockManager
        {
            public DockManager()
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

            protected override DevExpress.XtraBars.Docking.Helpers.DockLayoutManager CreateLayoutManager()
            {
                return new MyDockLayoutManager(this);
            }

        }

        /// <summary>
        /// Replaces the default caption hover helper with MyCaptionMouseHoverHelper.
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
                : base(manager) { }

            /// <summary>
            /// A caption shows on hover only when the base check passes and the panel's text starts
            /// with "Vente". Neither designer panel, "Stock Analysis Top" or "Stock Analysis Group
            /// Button", passes, so their captions stay hidden even though ShowCaptionOnMouseHover
            /// is on.
            /// </summary>
            public override bool CanShowCaption(DevExpress.XtraBars.Docking.DockPanel panel)
            {
                var result = base.CanShowCaption(panel);
                if(result)
                    return panel.Text.StartsWith("Vente");
                return result;
            }
        }


        #region functions

        /// <summary>
        /// Returns str2 when str1 is empty or holds only spaces, so isnull("  ", "x") gives "x".
        /// Only the ' ' character is stripped, so a tab counts as content. A null str1 throws
        /// NullReferenceException.
        /// </summary>
        private string isnull(string str1, string str2) {
            if (str1.Replace(" ", "") == "")
                return str2;
            else
                return str1;
        }
        #endregion

        /// <summary>
        /// Shows the wait form, loads the report for the chosen date and closes the wait form on
        /// every path: success, empty date and exception.
        /// </summary>
        private void btnProceedSTR_Click(object sender, EventArgs e) {
            try {
                if (!splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Loading Data...");                
                if (dEToDateSTR.Text != "") {
                    pivGridConStockReport.DataSource = null;
                    DataTable dt = null;
                    // The editor's display format uses '/', so typed or picked dates normally take
                    // the second branch; this one accepts dash-separated day-month-year text. Text
                    // with neither separator runs no query and leaves the grid unbound.
                    if (dEToDateSTR.Text.Contains('-')) {
                        // ParseExact throws FormatException when the text does not match the
                        // pattern exactly. The catch block then closes the wait form, logs the
                        // error and shows the message.
                        DateTime asOnDate = DateTime.ParseExact(isnull(dEToDateSTR.Text, DateTime.Today.Date.ToString()), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        dt = df.GetCashHandReport(asOnDate);
                        pivGridConStockReport.DataSource = dt;
                        if (dt1 != null && dt1.Rows.Count > 0) {
                            Text = "";
                            Text = Convert.ToString(dt1.Rows[0][1]);
                        }
                        // The date is sent as yyyyMMdd, which SQL Server reads the same under any
                        // DATEFORMAT setting. The query joins the day number, the month name in
                        // the server session's language and the year with spaces. Its first cell
                        // becomes the caption.
                        DataTable asOnDateName = df.GetDataByCommandText("declare @Date1 DateTime set @Date1='" + asOnDate.ToString("yyyyMMdd") + "' select DATENAME(day,@Date1)+' '+   DATENAME(mm, @Date1) +' '+DATENAME(YY,@Date1)");
                        Text = " OnHand Cash Report : AsOnDate : " + Convert.ToString(asOnDateName.Rows[0][0]) + "";
                    }
                    if (dEToDateSTR.Text.Contains('/')) {
                        DateTime asOnDate = DateTime.ParseExact(isnull(dEToDateSTR.Text, DateTime.Today.Date.ToString()), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        dt = df.GetCashHandReport(asOnDate);
                        pivGridConStockReport.DataSource = dt;
                        if (dt1 != null && dt1.Rows.Count > 0) {
                            Text = "";
                            Text = Convert.ToString(dt1.Rows[0][1]);
                        }
                        DataTable asOnDateName = df.GetDataByCommandText("declare @Date1 DateTime set @Date1='" + asOnDate.ToString("yyyyMMdd") + "' select DATENAME(day,@Date1)+' '+   DATENAME(mm, @Date1) +' '+DATENAME(YY,@Date1)");
                        Text = " OnHand Cash Report : AsOnDate : " + Convert.ToString(asOnDateName.Rows[0][0]) + "";
                    }
                    // Closes the wait form on the success path. The else branch and the catch
                    // block close it for their own paths.
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();
                }
                else {
                    // With no date chosen, nothing is queried; the user is told and focus returns
                    // to the date editor.
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();
                    MessageBox.Show("Select Date To Proceed", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dEToDateSTR.Focus();
                }
            }
            catch (Exception ex) {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "btnProceedSTR_Click", ex.Message);
                MessageBox.Show(ex.Message, "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnTagFieldSTR_Click(object sender, EventArgs e) {
            try {
                // FieldsCustomization creates the customization form. Only after that is
                // CustomizationForm available to move to screen point (700, 20) and resize to 350
                // by 650.
                pivGridConStockReport.FieldsCustomization();
                pivGridConStockReport.CustomizationForm.SetDesktopLocation(700, 20);
                pivGridConStockReport.CustomizationForm.Width = 350;
                pivGridConStockReport.CustomizationForm.Height = 650;
                pivGridConStockReport.CustomizationForm.Show();
            }
            catch (Exception ex) {
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "btnTagFieldSTR_Click", ex.Message);
            }
        }

        private void btnExportExcelSTR_Click(object sender, EventArgs e)
        {
            try
            {
                pivGridConStockReport.Enabled = true;
                // The grid ends up disabled while the save dialog and the export run. It is
                // enabled again after the export and in the catch block.
                pivGridConStockReport.Enabled = false;
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = Application.StartupPath + @"\Reports";
                saveFileDialog1.Filter = "Excel(xlsx) (*.xlsx)|*.xlsx|Excel(xls) (*.xls)|*.xls|HTML (*.html)|*.html|PDF (*.pdf)|*.pdf|Text (*.txt)|*.txt|CSV (*.csv)|*.csv";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName.Length > 0)
                {
                    DevExpress.XtraPrinting.XlsxExportOptionsEx exp = new DevExpress.XtraPrinting.XlsxExportOptionsEx() { ExportType = DevExpress.Export.ExportType.WYSIWYG };
                    DevExpress.XtraPrinting.XlsExportOptionsEx exp1 = new DevExpress.XtraPrinting.XlsExportOptionsEx() { ExportType = DevExpress.Export.ExportType.WYSIWYG };

                    // ".xlsx" is tested before ".xls" because a name containing ".xlsx" also
                    // contains ".xls". Contains matches anywhere in the path, not just at the end.
                    // A name with none of the listed extensions exports nothing.
                    if (saveFileDialog1.FileName.Contains(".xlsx"))
                        this.pivGridConStockReport.ExportToXlsx(saveFileDialog1.FileName, exp);
                    else if (saveFileDialog1.FileName.Contains(".xls"))
                        this.pivGridConStockReport.ExportToXls(saveFileDialog1.FileName, exp1);
                    else if (saveFileDialog1.FileName.Contains(".html"))
                        this.pivGridConStockReport.ExportToHtml(saveFileDialog1.FileName);
                    else if (saveFileDialog1.FileName.Contains(".pdf"))
                        this.pivGridConStockReport.ExportToPdf(saveFileDialog1.FileName);
                    else if (saveFileDialog1.FileName.Contains(".csv"))
                        this.pivGridConStockReport.ExportToCsv(saveFileDialog1.FileName);
                    else if (saveFileDialog1.FileName.Contains(".txt"))
                        this.pivGridConStockReport.ExportToText(saveFileDialog1.FileName);
                }
                pivGridConStockReport.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                pivGridConStockReport.Enabled = true;
            }
        }

        private void btnSaveLayoutSTR_Click(object sender, EventArgs e)
        {
            try
            {
                btnSaveLayoutSTR.Enabled = true;
                // The button stays disabled while saving. It is re-enabled after the save and in
                // the catch block.
                btnSaveLayoutSTR.Enabled = false;
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "OnHand Cash Report|*.xml";
                saveFileDialog1.InitialDirectory = Application.StartupPath + @"\Reports";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName.Length > 0)
                {
                    string reportname = "CompanyAccountReport";
                    string contents = "";
                    string path = Application.StartupPath + @"\ImportReport.xml";
                    // The file at this path is missing until a stored layout has been opened.
                    contents = System.IO.File.Exists(path) ? System.IO.File.ReadAllText(path) : "";

                    // The dialog filter offers only *.xml, so this branch runs only when ".dat"
                    // appears somewhere in the chosen path. SavePivotGridToFile writes the grid's
                    // data, not just its layout.
                    if (saveFileDialog1.FileName.Contains(".dat"))
                    {
                        this.pivGridConStockReport.SavePivotGridToFile(saveFileDialog1.FileName);
                    }
                    if (saveFileDialog1.FileName.Contains(".xml"))
                    {
                        // Unbinding the data leaves the grid empty after the save. Proceed must be
                        // run again to show the report.
                        this.pivGridConStockReport.DataSource = null;
                        this.pivGridConStockReport.SaveLayoutToXml(saveFileDialog1.FileName, DevExpress.Utils.OptionsLayoutBase.FullLayout);
                        string path1 = saveFileDialog1.FileName;
                        string contents1 = "";
                        contents1 = System.IO.File.ReadAllText(path1);
                        // Doubling the single quotes lets the layout XML sit inside the N'...'
                        // string literal; the server stores them single again.
                        contents1 = contents1.Replace("'", "''");

                        // UPDATE only, so if no ReportLayout row has this name the statement
                        // changes nothing. The form's Load handler reads the same name, which ties
                        // saved layouts to the next opening of the form.
                        DataTable dt = df.GetDataByCommandText("UPDATE ReportLayout SET Layout= N'" + contents1 + "' WHERE ReportName='" + reportname + "'");
                    }
                }
                btnSaveLayoutSTR.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                btnSaveLayoutSTR.Enabled = true;
            }
        }

        private void btnLoadLayoutSTR_Click(object sender, EventArgs e)
        {
            try
            {
                openFile.Filter = "OnHand Cash Report|*.xml";
                openFile.InitialDirectory = Application.StartupPath + @"\Reports";
                DialogResult result = openFile.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string input = "";
                    input = openFile.FileName;
                    // A .dat file binds its stored data to the grid, and only when it holds at
                    // least one record. An .xml file restores the layout but keeps the current
                    // data source. Neither choice writes to the database.
                    if (input.Contains(".dat"))
                    {
                        DevExpress.Data.PivotGrid.PivotFileDataSource source = new DevExpress.Data.PivotGrid.PivotFileDataSource(openFile.OpenFile());
                        if (source.Count > 0)
                        {
                            this.pivGridConStockReport.DataSource = source;
                        }
                    }
                    if (input.Contains(".xml"))
                    {
                        pivGridConStockReport.RestoreLayoutFromXml(input);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged; the user sees no message.
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "btnLoadLayoutSTR_Click", ex.Message);
            }
        }

        private void btnExitSTR_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmCashAnalysisReport_Load(object sender, EventArgs e)
        {
            try
            {
                string reportname = "CompanyAccountReport";
                DataTable dt = df.GetDataByCommandText("SELECT Layout FROM ReportLayout  WHERE ReportName='" + reportname + "'");
                // These options must be set before RestoreLayoutFromXml. With them set, fields
                // absent from the saved layout are removed and formatting rules stored in the
                // layout are applied.
                this.pivGridConStockReport.OptionsLayout.Columns.RemoveOldColumns = true;
                this.pivGridConStockReport.OptionsLayout.StoreFormatRules = true;
                string path = Application.StartupPath + @"\ImportReport.xml";
                // No row, or an empty Layout value, leaves the designer layout as it is.
                if (dt.Rows.Count > 0)
                {
                    string layout = Convert.ToString(dt.Rows[0]["Layout"]);
                    if (layout != "")
                    {
                        // Overwrites ImportReport.xml in the startup folder with the database
                        // layout, because RestoreLayoutFromXml is given a file path. Save Layout
                        // reads this same file.
                        System.IO.File.WriteAllText(path, layout);
                        pivGridConStockReport.RestoreLayoutFromXml(path);
                    }
                }

            }
            catch (Exception ex)
            {
                // A database or file error at load is only logged, and the form opens with its
                // designer layout.
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "FrmCashAnalysisReport : FrmCashAnalysisReport_Load", ex.Message);
            }
        }

        /// <summary>
        /// When the report-colour setting is on, exported cells get a white background and black
        /// text instead of the grid's skin colours. The two handlers below do the same for field
        /// values and headers.
        /// </summary>
        private void pivGridConStockReport_CustomExportCell(object sender, CustomExportCellEventArgs e)
        {
            if (isAnalysis_Report_Color)
            {
                e.Appearance.BackColor = Color.White;
                e.Appearance.ForeColor = Color.Black;
            }
        }

        private void pivGridConStockReport_CustomExportFieldValue(object sender, CustomExportFieldValueEventArgs e)
        {
            if (isAnalysis_Report_Color)
            {
                e.Appearance.BackColor = Color.White;
                e.Appearance.ForeColor = Color.Black;
            }
        }

        private void pivGridConStockReport_CustomExportHeader(object sender, CustomExportHeaderEventArgs e)
        {
            if (isAnalysis_Report_Color)
            {
                e.Appearance.BackColor = Color.White;
                e.Appearance.ForeColor = Color.Black;
            }
        }

        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the grid's ribbon print preview. Any exception is logged, not shown to the
                // user.
                pivGridConStockReport.ShowRibbonPrintPreview();
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "FrmCashAnalysisReport : btnPrintPreview_Click", ex.Message);
            }
        }
    }
}
