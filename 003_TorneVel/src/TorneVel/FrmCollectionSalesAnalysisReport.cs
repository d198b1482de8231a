/*
 * Shows an invoice collection report in a pivot grid for a chosen client and as-on date, with
 * layout, export and print tools around it. On load the form restores a layout stored in the
 * ReportLayout table and fills the client lookup. Proceed then computes the client's total
 * outstanding balance into a label, fetches the report rows from the data layer and rebuilds the
 * window title. Layouts move between the grid, a fixed ImportReport.xml in the startup folder,
 * files the user picks and the database. A static flag read in the constructor decides whether
 * exports are forced to black on white, and a nested dock manager chain limits when docked panel
 * captions appear on hover.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraSplashScreen;
using MilaNo;
using TorneVel;
using LotusBillingLogin;
using SmartAccess;
using Utility;

namespace TorneVel
{
    public partial class FrmCollectionSalesAnalysisReport : DevExpress.XtraEditors.XtraForm
    {
        #region Data
        /// <summary>
        /// Static, so every instance shares it, and each constructor call overwrites it from the
        /// Report_BackColour setting, which defaults to false. Only the three CustomExport handlers
        /// read it.
        /// </summary>
        public static bool isAnalysis_Report_Color = false;
        #endregion


        #region Designer
        /// <summary>
        /// Backing field for Default. defaultInstance_FormClosed clears it, so a closed form is
        /// never handed out again.
        /// </summary>
        private static FrmCollectionSalesAnalysisReport defaultInstance;
        /// <summary>
        /// InitializeComponent fills this container, and Dispose releases it together with the
        /// components registered in it, including the dock manager built with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Data access object used for every query in this form.
        /// </summary>
        Data_File df = new Data_File();
        string errorFile;
        /// <summary>
        /// dt1 is only read in Proceed: when it holds rows, the second column of its first row
        /// replaces the report title.
        /// </summary>
        System.Data.DataTable dt1 = null, sample = new System.Data.DataTable();
        /// <summary>
        /// Client list bound to the lookup; each GetClientID call replaces it.
        /// </summary>
        System.Data.DataTable dtGetClientID = new System.Data.DataTable();
        /// <summary>
        /// Base title captured from the designer Text in the constructor. Proceed resets Text to it
        /// before appending suffixes, so repeated runs don't stack them.
        /// </summary>
        string ReportName = "";
        public FrmCollectionSalesAnalysisReport()
        {
            InitializeComponent();
            Left = Top = 0;
            // Sizes the form to the primary screen's working area, which excludes the taskbar.
            Width = Screen.PrimaryScreen.WorkingArea.Width;
            Height = Screen.PrimaryScreen.WorkingArea.Height;
            isAnalysis_Report_Color = CommonMethod.GetSettingBooleanValue("Report_BackColour", false);
            ReportName = this.Text;
        }

        /// <summary>
        /// Returns true only when the panel sits in its manager's right-side auto-hide container.
        /// With nothing auto-hidden on the right the container is null and the result is false.
        /// </summary>
        private bool IsPanelAutoHiddenRight(DockPanel panel)
        {
            AutoHideContainer container = panel.DockManager.AutoHideContainers[DockingStyle.Right];
            if (container == null)
                return false;
            return container.Contains(panel);

        }
        /// <summary>
        /// Lazily created single instance. Once that form closes, the next access builds a new form
        /// instead of returning the closed one.
        /// </summary>
        public static FrmCollectionSalesAnalysisReport Default
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                if ((defaultInstance == null))
                {
                    defaultInstance = new FrmCollectionSalesAnalysisReport();
                    defaultInstance.FormClosed += new System.Windows.Forms.FormClosedEventHandler(defaultInstance_FormClosed);
                }

                return defaultInstance;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private static void defaultInstance_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        /// <summary>
        /// Returns str2 when str1 is empty or only spaces: "  " gives str2, while " a" comes back
        /// unchanged. A null str1 throws NullReferenceException from Replace, so callers must pass
        /// a string.
        /// </summary>
        private string isnull(string str1, string str2)
        {
            if (str1.Replace(" ", "") == "") return str2; else return str1;
        }
        public void GetClientID()
        {
            try
            {
                // Only clients with Extinct=0 are listed. The lookup stores ID as its EditValue
                // and shows ClientName, so Proceed receives the ID, not the name.
                dtGetClientID = df.GetDataByCommandText("SELECT ID,ClientName FROM ClientDetails WHERE Extinct=0");
                schLookUpCustomerNo.Properties.DataSource = dtGetClientID;
                schLookUpCustomerNo.Properties.ValueMember = "ID";
                schLookUpCustomerNo.Properties.DisplayMember = "ClientName";
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the lookup keeps whatever data source it
                // already had.
                ErrorLog.WriteToFile(Data_File.errorFile, "FrmCollectionSalesAnalysisReport : GetClientID", ex.Message);
                return;
            }
        }

        private void FrmCollectionSalesAnalysisReport_Load(object sender, System.EventArgs e)
        {
            try
            {

                // Key of this report's row in ReportLayout. The save handler updates the row under
                // the same name, so the two strings must match.
                string FileName = "InvoiceCollectionReport";
                System.Data.DataTable dt2 = df.GetDataByCommandText("SELECT Layout FROM ReportLayout  WHERE ReportName='" + FileName + "'");
                // Both options are set before RestoreLayoutFromXml so that they apply to this
                // restore. StoreFormatRules also makes later layout saves include format rules.
                pivGridConCollectionReport.OptionsLayout.Columns.RemoveOldColumns = true;
                pivGridConCollectionReport.OptionsLayout.StoreFormatRules = true;
                string path2 = Application.StartupPath + "\\ImportReport.xml";
                // With no row, or an empty Layout, the designer layout stays and ImportReport.xml
                // is left as it was.
                if (dt2.Rows.Count > 0)
                {
                    string Layout = Convert.ToString(dt2.Rows[0]["Layout"]);
                    if (Layout != "")
                    {
                        // The layout goes through a fixed file in the startup folder, overwritten
                        // on every load. Saving later reads this same file when it exists.
                        File.WriteAllText(path2, Layout);
                        pivGridConCollectionReport.RestoreLayoutFromXml(path2);
                    }
                }
                // Runs after the layout restore inside the same try, so a failure while restoring
                // also skips loading the clients.
                GetClientID();
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteToFile(Data_File.errorFile, "FrmCollectionSalesAnalysisReport : FrmCollectionSalesAnalysisReport_Load", ex.Message);
            }
        }

        private void btnProceedCollectionAnalysis_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Every exit path below closes the wait form again: after loading, when validation
                // fails, and in the catch.
                if (!splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Loading Data...");
                // Either a client or a date passes this check; the date branches below decide
                // whether any rows are loaded.
                if (schLookUpCustomerNo.Text != "" || dtPikToCollectionPOS.Text != "")
                {
                    string ClientCode = CommonMethod.isnull(Convert.ToString(schLookUpCustomerNo.EditValue), "");
                    // Outstanding balance: for each invoice, MAX(NetAmount) minus the sum of
                    // CashAmount over its collection rows, then summed over all invoices. An
                    // invoice with NetAmount 1000 on two rows paying 300 and 200 contributes
                    // 1000-500=500. Single quotes in the client ID are doubled so the ID stays
                    // inside the literal.
                    System.Data.DataTable dt = df.GetDataByCommandText("SELECT SUM(BalanceValue) AS TotalCredit FROM (SELECT IBM.InvoiceNo,IBM.InvoiceDate,MAX(IC.NetAmount)-SUM(IC.CashAmount) AS BalanceValue FROM InvoiceCollection IC INNER JOIN InvoiceBillMaster IBM ON IC.InvoiceID=IBM.ID WHERE IC.ClientID='" + ClientCode.Replace("'", "''") + "' AND IC.Extinct = 0 GROUP BY IBM.InvoiceNo,IBM.InvoiceDate) AS TEMPDATA ");
                    // An aggregate with no GROUP BY on the outer query always returns one row, so
                    // this runs on every pass that reaches it.
                    if (dt.Rows.Count > 0) labTotalCreditBalance.Text = CommonMethod.isnull(Convert.ToString(dt.Rows[0]["TotalCredit"]), "");
                    this.Text = ReportName;
                    // Cleared first, so if no date branch runs or a query throws, the grid shows
                    // no rows left from an earlier run.
                    pivGridConCollectionReport.DataSource = null;
                    System.Data.DataTable dt2 = null;
                    #region DaybookReport
                    // The editor text may use '-' or '/' as separator, and each form is parsed
                    // with its own exact pattern. Text with neither, as when only a client is
                    // chosen, loads no rows and leaves the title as ReportName.
                    if (dtPikToCollectionPOS.Text.Contains('-'))
                    {
                        System.DateTime Date = System.DateTime.ParseExact(isnull(dtPikToCollectionPOS.Text, System.DateTime.Today.Date.ToString()), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        // The pivot fields bind by the FieldName set in the designer, so the
                        // column names in this result must match them.
                        dt2 = df.GetCollectionAnalysisReport(ClientCode, Date);
                        pivGridConCollectionReport.DataSource = dt2;
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            this.Text = "";
                            this.Text = Convert.ToString(dt1.Rows[0][1]);
                        }
                        // The date is sent as yyyyMMdd, which SQL Server reads the same under any
                        // language setting. It comes back as day number, month name and year
                        // joined by spaces for the title.
                        System.Data.DataTable asOnDateName = df.GetDataByCommandText("declare @Date1 DateTime set @Date1='" + Date.ToString("yyyyMMdd") + "' select DATENAME(day,@Date1)+' '+   DATENAME(mm, @Date1) +' '+DATENAME(YY,@Date1)");
                        this.Text = this.Text + " Invoice Collection Report : AsOnDate : " + Convert.ToString(asOnDateName.Rows[0][0]);
                    }
                    // Same steps as the branch above, for the '/' form that matches the editor's
                    // dd/MM/yyyy display format.
                    if (dtPikToCollectionPOS.Text.Contains('/'))
                    {
                        System.DateTime Date = System.DateTime.ParseExact(isnull(dtPikToCollectionPOS.Text, System.DateTime.Today.Date.ToString()), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        dt2 = df.GetCollectionAnalysisReport(ClientCode, Date);
                        pivGridConCollectionReport.DataSource = dt2;
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            this.Text = "";
                            this.Text = Convert.ToString(dt1.Rows[0][1]);
                        }
                        System.Data.DataTable asOnDateName = df.GetDataByCommandText("declare @Date1 DateTime set @Date1='" + Date.ToString("yyyyMMdd") + "' select DATENAME(day,@Date1)+' '+   DATENAME(mm, @Date1) +' '+DATENAME(YY,@Date1)");
                        this.Text = this.Text + " Invoice Collection Report : AsOnDate : " + Convert.ToString(asOnDateName.Rows[0][0]);
                    }
                    #endregion



                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();
                }
                else
                {
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();
                    // Shown only when both the client text and the date text are empty.
                    MessageBox.Show("Select Date To Proceed", "Information", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                    schLookUpCustomerNo.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteToFile(Data_File.errorFile, "btnProceedCollectionAnalysis_Click", ex.Message);
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                MessageBox.Show(ex.Message, "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnCollectionTagFieldAnalysis_Click(object sender, System.EventArgs e)
        {
            try
            {
                //*** Field Customization
                pivGridConCollectionReport.FieldsCustomization();
                //Set PosX and PotY of Customization Form
                pivGridConCollectionReport.CustomizationForm.SetDesktopLocation(700, 20);
                //Set Width and Height of Customization Form
                pivGridConCollectionReport.CustomizationForm.Width = 350;
                pivGridConCollectionReport.CustomizationForm.Height = 650;
                pivGridConCollectionReport.CustomizationForm.Show();
            }
            catch (Exception ex)
            {
                ErrorLog.WriteToFile(Data_File.errorFile, "btnCollectionTagFieldAnalysis_Click", ex.Message);
            }
        }

        private void btnCollectionExportExcelAnalysis_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Disables the grid while the dialog and the export run. Every path below, the
                // catch included, turns it back on.
                pivGridConCollectionReport.Enabled = true;
                pivGridConCollectionReport.Enabled = false;
                SaveFileDialog SaveXlsx = new SaveFileDialog();
                SaveXlsx.InitialDirectory = Application.StartupPath + "\\Reports\\Collection Analysis Reports";
                SaveXlsx.Filter = "Excel(xlsx) (*.xlsx)|*.xlsx" +
                "|Excel(xls) (*.xls)|*.xls" +
                "|HTML (*.html)|*.html" +
                "|PDF (*.pdf)|*.pdf" +
                "|Text (*.txt)|*.txt" +
                "|CSV (*.csv)|*.csv";
                // Cancelling, or an empty file name, skips the export.
                if (SaveXlsx.ShowDialog() == DialogResult.OK && SaveXlsx.FileName.Length > 0)
                {
                    // WYSIWYG writes the grid as it is laid out on screen rather than as raw data
                    // rows.
                    XlsxExportOptionsEx XlSX = new XlsxExportOptionsEx() { ExportType = ExportType.WYSIWYG };
                    XlsExportOptionsEx Xls = new XlsExportOptionsEx() { ExportType = ExportType.WYSIWYG };
                    // The format comes from the file name. ".xlsx" is tested before ".xls" because
                    // a name containing ".xlsx" also contains ".xls". A name matching none of the
                    // six is not exported, and no message is shown.
                    if (SaveXlsx.FileName.Contains(".xlsx")) pivGridConCollectionReport.ExportToXlsx(SaveXlsx.FileName, XlSX);
                    else if (SaveXlsx.FileName.Contains(".xls")) pivGridConCollectionReport.ExportToXls(SaveXlsx.FileName, Xls);
                    else if (SaveXlsx.FileName.Contains(".html")) pivGridConCollectionReport.ExportToHtml(SaveXlsx.FileName);
                    else if (SaveXlsx.FileName.Contains(".pdf")) pivGridConCollectionReport.ExportToPdf(SaveXlsx.FileName);
                    else if (SaveXlsx.FileName.Contains(".csv")) pivGridConCollectionReport.ExportToCsv(SaveXlsx.FileName);
                    else if (SaveXlsx.FileName.Contains(".txt")) pivGridConCollectionReport.ExportToText(SaveXlsx.FileName);
                }
                pivGridConCollectionReport.Enabled = true;
            }
            catch (Exception ex)
            {
                // Export errors are shown to the user but not written to the error log.
                MessageBox.Show(ex.Message);
                pivGridConCollectionReport.Enabled = true;
                return;
            }
        }

        private void btnCollectionSaveLayoutAnalysis_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Disables the button while the save runs; it is enabled again on success and in
                // the catch.
                btnCollectionSaveLayoutAnalysis.Enabled = true;
                btnCollectionSaveLayoutAnalysis.Enabled = false;
                SaveFileDialog saveFile = new SaveFileDialog();
                saveFile.Filter = "Invoice Collection Report|*.xml";
                saveFile.InitialDirectory = Application.StartupPath + "\\Reports";
                if (saveFile.ShowDialog() == DialogResult.OK && saveFile.FileName.Length > 0)
                {
                    string FileName = "InvoiceCollectionReport";
                    string Layout = "";
                    string path2 = Application.StartupPath + "\\ImportReport.xml";
                    // No layout file is here until a stored layout has been opened on this machine.
                    Layout = File.Exists(path2) ? File.ReadAllText(path2) : "";
                    // Names are matched by substring, so a name containing both ".dat" and ".xml"
                    // runs both branches.
                    if (saveFile.FileName.Contains(".dat"))
                    {
                        // The file holds the report rows as well as the layout.
                        pivGridConCollectionReport.SavePivotGridToFile(saveFile.FileName);
                    }
                    if (saveFile.FileName.Contains(".xml"))
                    {
                        // The grid loses its data before the layout is written and stays empty
                        // after saving until Proceed loads it again.
                        pivGridConCollectionReport.DataSource = null;
                        pivGridConCollectionReport.SaveLayoutToXml(saveFile.FileName, OptionsLayoutBase.FullLayout);
                        string path = saveFile.FileName;
                        string xmlval = "";
                        // The XML is read back from the file the user chose, so that file and the
                        // database row hold the same layout.
                        xmlval = File.ReadAllText(path);
                        xmlval = xmlval.Replace("'", "''");
                        // UPDATE changes only an existing row for this report name. If no row
                        // exists, nothing is stored and no error is raised. Quotes were doubled
                        // above so the XML survives inside the N'' literal; the server stores them
                        // single again.
                        System.Data.DataTable dt3 = df.GetDataByCommandText("UPDATE ReportLayout SET Layout= N'" + xmlval + "' WHERE ReportName='" + FileName + "'");
                    }
                }
                btnCollectionSaveLayoutAnalysis.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                btnCollectionSaveLayoutAnalysis.Enabled = true;
                return;
            }
        }

        private void btnCollectionLoadLayoutAnalysis_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The filter lists only XML files, so the .dat branch runs only when the chosen
                // path contains ".dat".
                openFile.Filter = "Invoice Collection Report|*.xml";
                openFile.InitialDirectory = Application.StartupPath + "\\Reports";
                DialogResult result = openFile.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string path = "";
                    path = openFile.FileName;
                    if (path.Contains(".dat"))
                    {
                        // A file with no records leaves the current data source unchanged.
                        PivotFileDataSource dc = new PivotFileDataSource(openFile.OpenFile());
                        if (dc.Count > 0)
                        {
                            pivGridConCollectionReport.DataSource = dc;
                        }
                    }
                    if (path.Contains(".xml"))
                    {
                        // Changes only the layout shown in this session; the database copy and
                        // ImportReport.xml stay as they were.
                        pivGridConCollectionReport.RestoreLayoutFromXml(path);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no message.
                ErrorLog.WriteToFile(Data_File.errorFile, "btnCollectionLoadLayoutAnalysis_Click", ex.Message);
            }
        }

        private void btnCollectionExitAnalysis_Click(object sender, System.EventArgs e)
        {
            //*** Exit Current Page
            Close();
        }

        /// <summary>
        /// With the flag on, exported cells are forced to black on white whatever their screen
        /// colours. The FieldValue and Header handlers below do the same for row and column values
        /// and for field headers.
        /// </summary>
        private void pivGridConCollectionReport_CustomExportCell(object sender, CustomExportCellEventArgs e)
        {
            if (isAnalysis_Report_Color)
            {
                e.Appearance.BackColor = Color.White;
                e.Appearance.ForeColor = Color.Black;

            }
        }

        private void pivGridConCollectionReport_CustomExportFieldValue(object sender, CustomExportFieldValueEventArgs e)
        {
            if (isAnalysis_Report_Color)
            {
                e.Appearance.BackColor = Color.White;
                e.Appearance.ForeColor = Color.Black;

            }
        }

        private void pivGridConCollectionReport_CustomExportHeader(object sender, CustomExportHeaderEventArgs e)
        {
            if (isAnalysis_Report_Color)
            {
                e.Appearance.BackColor = Color.White;
                e.Appearance.ForeColor = Color.Black;
            }
        }

        private void btnPrintPreview_Click(object sender, System.EventArgs e)
        {
            try
            {
                pivGridConCollectionReport.ShowRibbonPrintPreview();
            }
            catch (Exception ex)
            {
                ErrorLog.WriteToFile(Data_File.errorFile, "FrmCollectionSalesAnalysisReport : btnPrintPreview_Click", ex.Message);
                return;
            }
        }


        /// <summary>
        /// First link in a chain that controls hover captions: this manager builds
        /// MyDockLayoutManager, which builds MyCaptionMouseHoverHelper, and that helper decides for
        /// each panel. The designer creates this type rather than the base DockManager, so the
        /// override applies to this form's panels.
        /// </summary>
        public class DockManager : DevExpress.XtraBars.Docking.DockManager
        {
            public DockManager() : base() { }
            public DockManager(ContainerControl form) : base(form) { }
            /// <summary>
            /// The designer uses this constructor and passes the form's components container.
            /// </summary>
            public DockManager(System.ComponentModel.IContainer container) : base(container) { }
            protected override DevExpress.XtraBars.Docking.Helpers.DockLayoutManager CreateLayoutManager()
            {
                return new MyDockLayoutManager(this);
            }
        }

        public class MyDockLayoutManager : DevExpress.XtraBars.Docking.Helpers.DockLayoutManager
        {
            public MyDockLayoutManager(DockManager manager) : base(manager) { }
            protected override DevExpress.XtraBars.Docking.Helpers.CaptionMouseHoverHelper CreateCaptionMouseHoverHelper()
            {
                return new MyCaptionMouseHoverHelper(this);
            }
        }

        public class MyCaptionMouseHoverHelper : DevExpress.XtraBars.Docking.Helpers.CaptionMouseHoverHelper
        {
            public MyCaptionMouseHoverHelper(DevExpress.XtraBars.Docking.Helpers.DockLayoutManager manager) : base(manager) { }
            public override bool CanShowCaption(DockPanel panel)
            {
                bool r = base.CanShowCaption(panel);
                // A caption shows only when the base allows it and the panel text starts with
                // "Vente", compared culture-sensitively. Neither panel on this form has such a
                // text, so both captions stay hidden on hover even with ShowCaptionOnMouseHover
                // on.
                if (r) return panel.Text.StartsWith("Vente");
                return r;
            }
        }
    }
}
