namespace TorneVel
{
    partial class FrmSalesAnalysisReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static System.Drawing.Font CreateBoldFont()
        {
            return new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        }

        private static void ApplyFieldAppearance(DevExpress.XtraPivotGrid.PivotGridField field)
        {
            DevExpress.Utils.AppearanceObject[] appearances = new DevExpress.Utils.AppearanceObject[] {
                field.Appearance.Cell,
                field.Appearance.CellGrandTotal,
                field.Appearance.CellTotal,
                field.Appearance.Header,
                field.Appearance.Value,
                field.Appearance.ValueGrandTotal,
                field.Appearance.ValueTotal };
            foreach (DevExpress.Utils.AppearanceObject appearance in appearances)
            {
                appearance.Font = CreateBoldFont();
                appearance.ForeColor = System.Drawing.Color.Black;
                appearance.Options.UseFont = true;
                appearance.Options.UseForeColor = true;
            }
        }

        private static void ApplyButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
        {
            button.Appearance.BackColor = System.Drawing.Color.Transparent;
            button.Appearance.BorderColor = System.Drawing.Color.Black;
            button.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            button.Appearance.ForeColor = System.Drawing.Color.White;
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseFont = true;
            button.Appearance.Options.UseForeColor = true;
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            button.Cursor = System.Windows.Forms.Cursors.Hand;
            button.Size = new System.Drawing.Size(66, 64);
            button.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        }

        private static void SetupField(DevExpress.XtraPivotGrid.PivotGridField field, string caption, string fieldName, string name)
        {
            field.Caption = caption;
            field.FieldName = fieldName;
            field.Name = name;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesAnalysisReport));
            this.pivGridConSalesReport = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.PIVSInvoiceNo = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSInvoiceDate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSDueDate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSItem = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSItemDescription = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSBasicAmount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSQuantity = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSClientName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSClientCode = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSClientAddress = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSEmployeeName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSEmployeeCode = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSEmployeeAddress = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSTaxAmount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSDiscount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSOtherText = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSTaxName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSTaxType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSTaxValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.panel1 = new System.Windows.Forms.Panel();
            this.FloLayPanButtonGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.btnProceedSR = new DevExpress.XtraEditors.SimpleButton();
            this.btnDaily = new DevExpress.XtraEditors.SimpleButton();
            this.btnWeekly = new DevExpress.XtraEditors.SimpleButton();
            this.btnMonth = new DevExpress.XtraEditors.SimpleButton();
            this.btnQuarterly = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnnually = new DevExpress.XtraEditors.SimpleButton();
            this.btnTagFieldSR = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportExcelSR = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveLayoutSR = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoadLayoutSR = new DevExpress.XtraEditors.SimpleButton();
            this.btnExitSR = new DevExpress.XtraEditors.SimpleButton();
            this.dEFromDateSR = new DevExpress.XtraEditors.DateEdit();
            this.dEToDateSR = new DevExpress.XtraEditors.DateEdit();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.GCSalesAnalysis = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.DocManSalesReport = new FrmSalesAnalysisReport.DockManager(this.components);
            this.docPanSalesAnalysis = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPaneReportItems = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DBSynchronizer.ERP_Application.WaitForm1), true, true);
            this.PIVSAmount = new DevExpress.XtraPivotGrid.PivotGridField();
            ((System.ComponentModel.ISupportInitialize)(this.pivGridConSalesReport)).BeginInit();
            this.panel1.SuspendLayout();
            this.FloLayPanButtonGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dEFromDateSR.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEFromDateSR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEToDateSR.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEToDateSR.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DocManSalesReport)).BeginInit();
            this.docPanSalesAnalysis.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.dockPaneReportItems.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pivGridConSalesReport
            // 
            DevExpress.Utils.AppearanceObject[] gridAppearances = new DevExpress.Utils.AppearanceObject[] {
                this.pivGridConSalesReport.Appearance.Cell,
                this.pivGridConSalesReport.Appearance.ColumnHeaderArea,
                this.pivGridConSalesReport.Appearance.CustomTotalCell,
                this.pivGridConSalesReport.Appearance.DataHeaderArea,
                this.pivGridConSalesReport.Appearance.Empty,
                this.pivGridConSalesReport.Appearance.ExpandButton,
                this.pivGridConSalesReport.Appearance.FieldHeader,
                this.pivGridConSalesReport.Appearance.FieldValue,
                this.pivGridConSalesReport.Appearance.FieldValueGrandTotal,
                this.pivGridConSalesReport.Appearance.FieldValueTotal,
                this.pivGridConSalesReport.Appearance.FilterHeaderArea,
                this.pivGridConSalesReport.Appearance.FilterSeparator,
                this.pivGridConSalesReport.Appearance.FocusedCell,
                this.pivGridConSalesReport.Appearance.GrandTotalCell,
                this.pivGridConSalesReport.Appearance.HeaderArea,
                this.pivGridConSalesReport.Appearance.HeaderFilterButton,
                this.pivGridConSalesReport.Appearance.HeaderFilterButtonActive,
                this.pivGridConSalesReport.Appearance.HeaderGroupLine,
                this.pivGridConSalesReport.Appearance.Lines,
                this.pivGridConSalesReport.Appearance.RowHeaderArea,
                this.pivGridConSalesReport.Appearance.SelectedCell,
                this.pivGridConSalesReport.Appearance.TotalCell };
            foreach (DevExpress.Utils.AppearanceObject appearance in gridAppearances)
            {
                appearance.Font = CreateBoldFont();
                appearance.Options.UseFont = true;
            }
            this.pivGridConSalesReport.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.pivGridConSalesReport.Appearance.Empty.Options.UseBackColor = true;
            this.pivGridConSalesReport.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pivGridConSalesReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivGridConSalesReport.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.PIVSInvoiceNo,
            this.PIVSInvoiceDate,
            this.PIVSDueDate,
            this.PIVSItem,
            this.PIVSItemDescription,
            this.PIVSBasicAmount,
            this.PIVSQuantity,
            this.PIVSAmount,
            this.PIVSClientName,
            this.PIVSClientCode,
            this.PIVSClientAddress,
            this.PIVSEmployeeName,
            this.PIVSEmployeeCode,
            this.PIVSEmployeeAddress,
            this.PIVSTaxAmount,
            this.PIVSDiscount,
            this.PIVSOtherText,
            this.PIVSTaxName,
            this.PIVSTaxType,
            this.PIVSTaxValue});
            this.pivGridConSalesReport.Location = new System.Drawing.Point(0, 0);
            this.pivGridConSalesReport.LookAndFeel.SkinName = "Office 2013 Dark Gray";
            this.pivGridConSalesReport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pivGridConSalesReport.Name = "pivGridConSalesReport";
            this.pivGridConSalesReport.OptionsPrint.PrintDataHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivGridConSalesReport.OptionsPrint.PrintFilterHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivGridConSalesReport.OptionsPrint.PrintHeadersOnEveryPage = true;
            this.pivGridConSalesReport.Size = new System.Drawing.Size(1071, 587);
            this.pivGridConSalesReport.TabIndex = 80;
            this.pivGridConSalesReport.CustomExportHeader += new System.EventHandler<DevExpress.XtraPivotGrid.CustomExportHeaderEventArgs>(this.pivGridConSalesReport_CustomExportHeader);
            this.pivGridConSalesReport.CustomExportFieldValue += new System.EventHandler<DevExpress.XtraPivotGrid.CustomExportFieldValueEventArgs>(this.pivGridConSalesReport_CustomExportFieldValue);
            this.pivGridConSalesReport.CustomExportCell += new System.EventHandler<DevExpress.XtraPivotGrid.CustomExportCellEventArgs>(this.pivGridConSalesReport_CustomExportCell);
            // 
            // PIVSInvoiceNo
            // 
            ApplyFieldAppearance(this.PIVSInvoiceNo);
            this.PIVSInvoiceNo.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSInvoiceNo.AreaIndex = 1;
            SetupField(this.PIVSInvoiceNo, "Invoice No", "InvoiceNo", "PIVSInvoiceNo");
            // 
            // PIVSInvoiceDate
            // 
            ApplyFieldAppearance(this.PIVSInvoiceDate);
            this.PIVSInvoiceDate.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSInvoiceDate.AreaIndex = 0;
            SetupField(this.PIVSInvoiceDate, "Invoice Date", "InvoiceDate", "PIVSInvoiceDate");
            this.PIVSInvoiceDate.CellFormat.FormatString = "dd/MM/yyyy";
            this.PIVSInvoiceDate.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.PIVSInvoiceDate.ValueFormat.FormatString = "dd/MM/yyyy";
            this.PIVSInvoiceDate.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // PIVSDueDate
            // 
            ApplyFieldAppearance(this.PIVSDueDate);
            this.PIVSDueDate.AreaIndex = 0;
            SetupField(this.PIVSDueDate, "Due Date", "DueDate", "PIVSDueDate");
            this.PIVSDueDate.CellFormat.FormatString = "dd/MM/yyyy";
            this.PIVSDueDate.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.PIVSDueDate.ValueFormat.FormatString = "dd/MM/yyyy";
            this.PIVSDueDate.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // PIVSItem
            // 
            ApplyFieldAppearance(this.PIVSItem);
            this.PIVSItem.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSItem.AreaIndex = 2;
            SetupField(this.PIVSItem, "Item", "Item", "PIVSItem");
            // 
            // PIVSItemDescription
            // 
            ApplyFieldAppearance(this.PIVSItemDescription);
            this.PIVSItemDescription.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSItemDescription.AreaIndex = 3;
            SetupField(this.PIVSItemDescription, "Item Description", "ItemDescription", "PIVSItemDescription");
            // 
            // PIVSBasicAmount
            // 
            ApplyFieldAppearance(this.PIVSBasicAmount);
            this.PIVSBasicAmount.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.PIVSBasicAmount.AreaIndex = 0;
            SetupField(this.PIVSBasicAmount, "Basic Amount", "BasicAmount", "PIVSBasicAmount");
            this.PIVSBasicAmount.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // PIVSQuantity
            // 
            ApplyFieldAppearance(this.PIVSQuantity);
            this.PIVSQuantity.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.PIVSQuantity.AreaIndex = 1;
            SetupField(this.PIVSQuantity, "Quantity", "Quantity", "PIVSQuantity");
            this.PIVSQuantity.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // PIVSClientName
            // 
            ApplyFieldAppearance(this.PIVSClientName);
            this.PIVSClientName.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.PIVSClientName.AreaIndex = 0;
            SetupField(this.PIVSClientName, "Client Name", "ClientName", "PIVSClientName");
            this.PIVSClientName.DisplayFolder = "Client";
            // 
            // PIVSClientCode
            // 
            ApplyFieldAppearance(this.PIVSClientCode);
            this.PIVSClientCode.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSClientCode.AreaIndex = 5;
            SetupField(this.PIVSClientCode, "Client Code", "ClientCode", "PIVSClientCode");
            this.PIVSClientCode.DisplayFolder = "Client";
            this.PIVSClientCode.Visible = false;
            // 
            // PIVSClientAddress
            // 
            ApplyFieldAppearance(this.PIVSClientAddress);
            this.PIVSClientAddress.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSClientAddress.AreaIndex = 6;
            SetupField(this.PIVSClientAddress, "Client Address", "ClientAddress", "PIVSClientAddress");
            this.PIVSClientAddress.DisplayFolder = "Client";
            this.PIVSClientAddress.Visible = false;
            // 
            // PIVSEmployeeName
            // 
            ApplyFieldAppearance(this.PIVSEmployeeName);
            this.PIVSEmployeeName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSEmployeeName.AreaIndex = 4;
            SetupField(this.PIVSEmployeeName, "Employee Name", "EmployeeName", "PIVSEmployeeName");
            this.PIVSEmployeeName.DisplayFolder = "Employee";
            // 
            // PIVSEmployeeCode
            // 
            ApplyFieldAppearance(this.PIVSEmployeeCode);
            this.PIVSEmployeeCode.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSEmployeeCode.AreaIndex = 4;
            SetupField(this.PIVSEmployeeCode, "Employee Code", "EmployeeCode", "PIVSEmployeeCode");
            this.PIVSEmployeeCode.DisplayFolder = "Employee";
            this.PIVSEmployeeCode.Visible = false;
            // 
            // PIVSEmployeeAddress
            // 
            ApplyFieldAppearance(this.PIVSEmployeeAddress);
            this.PIVSEmployeeAddress.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSEmployeeAddress.AreaIndex = 5;
            SetupField(this.PIVSEmployeeAddress, "Employee Address", "EmployeeAddress", "PIVSEmployeeAddress");
            this.PIVSEmployeeAddress.DisplayFolder = "Employee";
            this.PIVSEmployeeAddress.Visible = false;
            // 
            // PIVSTaxAmount
            // 
            ApplyFieldAppearance(this.PIVSTaxAmount);
            this.PIVSTaxAmount.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSTaxAmount.AreaIndex = 5;
            SetupField(this.PIVSTaxAmount, "Tax Amount", "TaxAmount", "PIVSTaxAmount");
            this.PIVSTaxAmount.DisplayFolder = "MasterLevel";
            // 
            // PIVSDiscount
            // 
            ApplyFieldAppearance(this.PIVSDiscount);
            this.PIVSDiscount.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            SetupField(this.PIVSDiscount, "Discount", "Discount", "PIVSDiscount");
            this.PIVSDiscount.DisplayFolder = "MasterLevel";
            this.PIVSDiscount.Visible = false;
            // 
            // PIVSOtherText
            // 
            ApplyFieldAppearance(this.PIVSOtherText);
            this.PIVSOtherText.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            SetupField(this.PIVSOtherText, "Other Text", "OtherText", "PIVSOtherText");
            this.PIVSOtherText.DisplayFolder = "MasterLevel";
            this.PIVSOtherText.Visible = false;
            // 
            // PIVSTaxName
            // 
            ApplyFieldAppearance(this.PIVSTaxName);
            this.PIVSTaxName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            SetupField(this.PIVSTaxName, "Tax Name", "TaxName", "PIVSTaxName");
            this.PIVSTaxName.DisplayFolder = "Tax";
            this.PIVSTaxName.Visible = false;
            // 
            // PIVSTaxType
            // 
            ApplyFieldAppearance(this.PIVSTaxType);
            this.PIVSTaxType.AreaIndex = 1;
            SetupField(this.PIVSTaxType, "Tax Type", "TaxType", "PIVSTaxType");
            this.PIVSTaxType.DisplayFolder = "Tax";
            this.PIVSTaxType.Visible = false;
            // 
            // PIVSTaxValue
            // 
            ApplyFieldAppearance(this.PIVSTaxValue);
            this.PIVSTaxValue.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSTaxValue.AreaIndex = 8;
            SetupField(this.PIVSTaxValue, "Tax Value", "TaxValue", "PIVSTaxValue");
            this.PIVSTaxValue.DisplayFolder = "Tax";
            this.PIVSTaxValue.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.FloLayPanButtonGroup);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1063, 70);
            this.panel1.TabIndex = 79;
            // 
            // FloLayPanButtonGroup
            // 
            this.FloLayPanButtonGroup.Controls.Add(this.btnProceedSR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnDaily);
            this.FloLayPanButtonGroup.Controls.Add(this.btnWeekly);
            this.FloLayPanButtonGroup.Controls.Add(this.btnMonth);
            this.FloLayPanButtonGroup.Controls.Add(this.btnQuarterly);
            this.FloLayPanButtonGroup.Controls.Add(this.btnAnnually);
            this.FloLayPanButtonGroup.Controls.Add(this.btnTagFieldSR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnExportExcelSR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnPrintPreview);
            this.FloLayPanButtonGroup.Controls.Add(this.btnSaveLayoutSR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnLoadLayoutSR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnExitSR);
            this.FloLayPanButtonGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.FloLayPanButtonGroup.Location = new System.Drawing.Point(0, 0);
            this.FloLayPanButtonGroup.Name = "FloLayPanButtonGroup";
            this.FloLayPanButtonGroup.Size = new System.Drawing.Size(1063, 71);
            this.FloLayPanButtonGroup.TabIndex = 0;
            // 
            // btnProceedSR
            // 
            ApplyButtonAppearance(this.btnProceedSR);
            this.btnProceedSR.Image = ((System.Drawing.Image)(resources.GetObject("btnProceedSR.Image")));
            this.btnProceedSR.Location = new System.Drawing.Point(3, 3);
            this.btnProceedSR.Name = "btnProceedSR";
            this.btnProceedSR.TabIndex = 4;
            this.btnProceedSR.Text = "&Proceed";
            this.btnProceedSR.ToolTip = "Proceed";
            this.btnProceedSR.Click += new System.EventHandler(this.btnProceedSR_Click);
            // 
            // btnDaily
            // 
            ApplyButtonAppearance(this.btnDaily);
            this.btnDaily.Image = global::ZalreTro.Properties.Resources.ReportDaily;
            this.btnDaily.Location = new System.Drawing.Point(75, 3);
            this.btnDaily.Name = "btnDaily";
            this.btnDaily.TabIndex = 11;
            this.btnDaily.Text = "&Daily";
            this.btnDaily.ToolTip = "Daily";
            this.btnDaily.Click += new System.EventHandler(this.btnDaily_Click);
            // 
            // btnWeekly
            // 
            ApplyButtonAppearance(this.btnWeekly);
            this.btnWeekly.Image = global::ZalreTro.Properties.Resources.ReportWeekly;
            this.btnWeekly.Location = new System.Drawing.Point(147, 3);
            this.btnWeekly.Name = "btnWeekly";
            this.btnWeekly.TabIndex = 13;
            this.btnWeekly.Text = "&Weekly";
            this.btnWeekly.ToolTip = "Weekly";
            this.btnWeekly.Click += new System.EventHandler(this.btnWeekly_Click);
            // 
            // btnMonth
            // 
            ApplyButtonAppearance(this.btnMonth);
            this.btnMonth.Image = global::ZalreTro.Properties.Resources.ReportMonthly;
            this.btnMonth.Location = new System.Drawing.Point(219, 3);
            this.btnMonth.Name = "btnMonth";
            this.btnMonth.TabIndex = 12;
            this.btnMonth.Text = "&Monthly";
            this.btnMonth.ToolTip = "Monthly";
            this.btnMonth.Click += new System.EventHandler(this.btnMonth_Click);
            // 
            // btnQuarterly
            // 
            ApplyButtonAppearance(this.btnQuarterly);
            this.btnQuarterly.Image = global::ZalreTro.Properties.Resources.ReportQuatrely;
            this.btnQuarterly.Location = new System.Drawing.Point(291, 3);
            this.btnQuarterly.Name = "btnQuarterly";
            this.btnQuarterly.TabIndex = 14;
            this.btnQuarterly.Text = "&Quarterly";
            this.btnQuarterly.ToolTip = "Quarterly";
            this.btnQuarterly.Click += new System.EventHandler(this.btnQuarterly_Click);
            // 
            // btnAnnually
            // 
            ApplyButtonAppearance(this.btnAnnually);
            this.btnAnnually.Image = global::ZalreTro.Properties.Resources.ReportAnualy;
            this.btnAnnually.Location = new System.Drawing.Point(363, 3);
            this.btnAnnually.Name = "btnAnnually";
            this.btnAnnually.TabIndex = 15;
            this.btnAnnually.Text = "&Annually";
            this.btnAnnually.ToolTip = "Annually";
            this.btnAnnually.Click += new System.EventHandler(this.btnAnnually_Click);
            // 
            // btnTagFieldSR
            // 
            ApplyButtonAppearance(this.btnTagFieldSR);
            this.btnTagFieldSR.Image = ((System.Drawing.Image)(resources.GetObject("btnTagFieldSR.Image")));
            this.btnTagFieldSR.Location = new System.Drawing.Point(435, 3);
            this.btnTagFieldSR.Name = "btnTagFieldSR";
            this.btnTagFieldSR.TabIndex = 6;
            this.btnTagFieldSR.Text = "&Tag Field";
            this.btnTagFieldSR.ToolTip = "Tag Field";
            this.btnTagFieldSR.Click += new System.EventHandler(this.btnTagFieldSR_Click);
            // 
            // btnExportExcelSR
            // 
            ApplyButtonAppearance(this.btnExportExcelSR);
            this.btnExportExcelSR.Image = ((System.Drawing.Image)(resources.GetObject("btnExportExcelSR.Image")));
            this.btnExportExcelSR.Location = new System.Drawing.Point(507, 3);
            this.btnExportExcelSR.Name = "btnExportExcelSR";
            this.btnExportExcelSR.TabIndex = 7;
            this.btnExportExcelSR.Text = "&Export Excel";
            this.btnExportExcelSR.ToolTip = "Export Excel";
            this.btnExportExcelSR.Click += new System.EventHandler(this.btnExportExcelSR_Click);
            // 
            // btnPrintPreview
            // 
            ApplyButtonAppearance(this.btnPrintPreview);
            this.btnPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintPreview.Image")));
            this.btnPrintPreview.Location = new System.Drawing.Point(579, 3);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.TabIndex = 10;
            this.btnPrintPreview.Text = "&Print Preview";
            this.btnPrintPreview.ToolTip = "Print Preview";
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnSaveLayoutSR
            // 
            ApplyButtonAppearance(this.btnSaveLayoutSR);
            this.btnSaveLayoutSR.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveLayoutSR.Image")));
            this.btnSaveLayoutSR.Location = new System.Drawing.Point(651, 3);
            this.btnSaveLayoutSR.Name = "btnSaveLayoutSR";
            this.btnSaveLayoutSR.TabIndex = 8;
            this.btnSaveLayoutSR.Text = "&Save Layout";
            this.btnSaveLayoutSR.ToolTip = "Save Layout";
            this.btnSaveLayoutSR.Click += new System.EventHandler(this.btnSaveLayoutSR_Click);
            // 
            // btnLoadLayoutSR
            // 
            ApplyButtonAppearance(this.btnLoadLayoutSR);
            this.btnLoadLayoutSR.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadLayoutSR.Image")));
            this.btnLoadLayoutSR.Location = new System.Drawing.Point(723, 3);
            this.btnLoadLayoutSR.Name = "btnLoadLayoutSR";
            this.btnLoadLayoutSR.TabIndex = 9;
            this.btnLoadLayoutSR.Text = "&Load Layout";
            this.btnLoadLayoutSR.ToolTip = "Load Layout";
            this.btnLoadLayoutSR.Click += new System.EventHandler(this.btnLoadLayoutSR_Click);
            // 
            // btnExitSR
            // 
            ApplyButtonAppearance(this.btnExitSR);
            this.btnExitSR.Image = ((System.Drawing.Image)(resources.GetObject("btnExitSR.Image")));
            this.btnExitSR.Location = new System.Drawing.Point(795, 3);
            this.btnExitSR.Name = "btnExitSR";
            this.btnExitSR.TabIndex = 5;
            this.btnExitSR.Text = "E&xit";
            this.btnExitSR.ToolTip = "Exit";
            this.btnExitSR.Click += new System.EventHandler(this.btnExitSR_Click);
            // 
            // dEFromDateSR
            // 
            this.dEFromDateSR.EditValue = null;
            this.dEFromDateSR.Location = new System.Drawing.Point(152, 4);
            this.dEFromDateSR.Name = "dEFromDateSR";
            this.dEFromDateSR.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.dEFromDateSR.Properties.Appearance.BorderColor = System.Drawing.Color.Black;
            this.dEFromDateSR.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dEFromDateSR.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(89)))));
            this.dEFromDateSR.Properties.Appearance.Options.UseBackColor = true;
            this.dEFromDateSR.Properties.Appearance.Options.UseBorderColor = true;
            this.dEFromDateSR.Properties.Appearance.Options.UseFont = true;
            this.dEFromDateSR.Properties.Appearance.Options.UseForeColor = true;
            this.dEFromDateSR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dEFromDateSR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEFromDateSR.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dEFromDateSR.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F2);
            this.dEFromDateSR.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dEFromDateSR.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEFromDateSR.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dEFromDateSR.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEFromDateSR.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dEFromDateSR.Properties.NullText = "From Date";
            this.dEFromDateSR.Size = new System.Drawing.Size(144, 24);
            this.dEFromDateSR.TabIndex = 11;
            // 
            // dEToDateSR
            // 
            this.dEToDateSR.EditValue = null;
            this.dEToDateSR.Location = new System.Drawing.Point(312, 3);
            this.dEToDateSR.Name = "dEToDateSR";
            this.dEToDateSR.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.dEToDateSR.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dEToDateSR.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(89)))));
            this.dEToDateSR.Properties.Appearance.Options.UseBackColor = true;
            this.dEToDateSR.Properties.Appearance.Options.UseFont = true;
            this.dEToDateSR.Properties.Appearance.Options.UseForeColor = true;
            this.dEToDateSR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dEToDateSR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEToDateSR.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dEToDateSR.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dEToDateSR.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEToDateSR.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dEToDateSR.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEToDateSR.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dEToDateSR.Properties.NullText = "As On Date";
            this.dEToDateSR.Size = new System.Drawing.Size(144, 24);
            this.dEToDateSR.TabIndex = 12;
            // 
            // openFile
            // 
            this.openFile.FileName = "openFileDialog1";
            // 
            // GCSalesAnalysis
            // 
            this.GCSalesAnalysis.AutoSize = true;
            this.GCSalesAnalysis.BackColor = System.Drawing.Color.Transparent;
            this.GCSalesAnalysis.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GCSalesAnalysis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(89)))));
            this.GCSalesAnalysis.Location = new System.Drawing.Point(3, 1);
            this.GCSalesAnalysis.Name = "GCSalesAnalysis";
            this.GCSalesAnalysis.Size = new System.Drawing.Size(143, 25);
            this.GCSalesAnalysis.TabIndex = 116;
            this.GCSalesAnalysis.Text = "Invoice Report";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pivGridConSalesReport);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 115);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1071, 587);
            this.panel2.TabIndex = 117;
            // 
            // DocManSalesReport
            // 
            this.DocManSalesReport.DockingOptions.ShowCaptionOnMouseHover = true;
            this.DocManSalesReport.DockingOptions.ShowCloseButton = false;
            this.DocManSalesReport.Form = this;
            this.DocManSalesReport.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.docPanSalesAnalysis,
            this.dockPaneReportItems});
            this.DocManSalesReport.TopZIndexControls.AddRange(new string[] {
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
            // docPanSalesAnalysis
            // 
            this.docPanSalesAnalysis.Appearance.BackColor = System.Drawing.Color.White;
            this.docPanSalesAnalysis.Appearance.Options.UseBackColor = true;
            this.docPanSalesAnalysis.Controls.Add(this.dockPanel1_Container);
            this.docPanSalesAnalysis.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.docPanSalesAnalysis.ID = new System.Guid("b67bffda-3367-4888-b8b8-b62e5597379c");
            this.docPanSalesAnalysis.Location = new System.Drawing.Point(0, 0);
            this.docPanSalesAnalysis.Name = "docPanSalesAnalysis";
            this.docPanSalesAnalysis.OriginalSize = new System.Drawing.Size(200, 40);
            this.docPanSalesAnalysis.Size = new System.Drawing.Size(1071, 40);
            this.docPanSalesAnalysis.Text = "Sales Analysis";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.GCSalesAnalysis);
            this.dockPanel1_Container.Controls.Add(this.dEToDateSR);
            this.dockPanel1_Container.Controls.Add(this.dEFromDateSR);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 1);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1063, 35);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // dockPaneReportItems
            // 
            this.dockPaneReportItems.Controls.Add(this.controlContainer1);
            this.dockPaneReportItems.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPaneReportItems.ID = new System.Guid("a3ac437d-2a17-46ce-9966-3f7e431c33dc");
            this.dockPaneReportItems.Location = new System.Drawing.Point(0, 40);
            this.dockPaneReportItems.Name = "dockPaneReportItems";
            this.dockPaneReportItems.OriginalSize = new System.Drawing.Size(200, 75);
            this.dockPaneReportItems.Size = new System.Drawing.Size(1071, 75);
            this.dockPaneReportItems.Text = "Report Items";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.panel1);
            this.controlContainer1.Location = new System.Drawing.Point(4, 1);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(1063, 70);
            this.controlContainer1.TabIndex = 0;
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // PIVSAmount
            // 
            this.PIVSAmount.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.PIVSAmount.AreaIndex = 2;
            SetupField(this.PIVSAmount, "Amount", "Amount", "PIVSAmount");
            this.PIVSAmount.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // FrmSalesAnalysisReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1071, 702);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dockPaneReportItems);
            this.Controls.Add(this.docPanSalesAnalysis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmSalesAnalysisReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Invoice Report";
            this.Load += new System.EventHandler(this.FrmSalesAnalysisReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pivGridConSalesReport)).EndInit();
            this.panel1.ResumeLayout(false);
            this.FloLayPanButtonGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dEFromDateSR.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEFromDateSR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEToDateSR.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEToDateSR.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DocManSalesReport)).EndInit();
            this.docPanSalesAnalysis.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            this.dockPaneReportItems.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
