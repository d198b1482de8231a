namespace TorneVel
{
    partial class FrmCashAnalysisReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCashAnalysisReport));
            this.pivGridConStockReport = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.PIVSRBillNo = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PVSRBillDate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PVSRAccountType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSRBalanceCash = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSRCompanyName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSRCSTNo = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSRLocation = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSRAddress1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PIVSRAddress2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.panel3 = new System.Windows.Forms.Panel();
            this.FloLayPanButtonGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.btnProceedSTR = new DevExpress.XtraEditors.SimpleButton();
            this.btnTagFieldSTR = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportExcelSTR = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveLayoutSTR = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoadLayoutSTR = new DevExpress.XtraEditors.SimpleButton();
            this.btnExitSTR = new DevExpress.XtraEditors.SimpleButton();
            this.dEToDateSTR = new DevExpress.XtraEditors.DateEdit();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.GCOnHandAnalysis = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DocManStockReport = new TorneVel.FrmCashAnalysisReport.DockManager(this.components);
            this.dockPanelStockAnalysisTop = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelStockAnalysisGroupButton = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DBSynchronizer.ERP_Application.WaitForm1), true, true);
            ((System.ComponentModel.ISupportInitialize)(this.pivGridConStockReport)).BeginInit();
            this.panel3.SuspendLayout();
            this.FloLayPanButtonGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dEToDateSTR.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEToDateSTR.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DocManStockReport)).BeginInit();
            this.dockPanelStockAnalysisTop.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.dockPanelStockAnalysisGroupButton.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // pivGridConStockReport
            // 
            this.pivGridConStockReport.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.Cell.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.ColumnHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.ColumnHeaderArea.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.CustomTotalCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.CustomTotalCell.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.DataHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.DataHeaderArea.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.pivGridConStockReport.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.Empty.Options.UseBackColor = true;
            this.pivGridConStockReport.Appearance.Empty.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.ExpandButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.ExpandButton.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.FieldHeader.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.FieldHeader.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.FieldValue.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.FieldValue.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.FieldValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.FieldValueGrandTotal.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.FieldValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.FieldValueTotal.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.FilterHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.FilterHeaderArea.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.FilterSeparator.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.FilterSeparator.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.FocusedCell.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.GrandTotalCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.GrandTotalCell.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.HeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.HeaderArea.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.HeaderFilterButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.HeaderFilterButton.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.HeaderFilterButtonActive.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.HeaderFilterButtonActive.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.HeaderGroupLine.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.HeaderGroupLine.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.Lines.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.Lines.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.RowHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.RowHeaderArea.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.SelectedCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.SelectedCell.Options.UseFont = true;
            this.pivGridConStockReport.Appearance.TotalCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConStockReport.Appearance.TotalCell.Options.UseFont = true;
            this.pivGridConStockReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivGridConStockReport.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.PIVSRBillNo,
            this.PVSRBillDate,
            this.PVSRAccountType,
            this.PIVSRBalanceCash,
            this.PIVSRCompanyName,
            this.PIVSRCSTNo,
            this.PIVSRLocation,
            this.PIVSRAddress1,
            this.PIVSRAddress2});
            this.pivGridConStockReport.Location = new System.Drawing.Point(0, 0);
            this.pivGridConStockReport.LookAndFeel.SkinName = "Office 2013 Dark Gray";
            this.pivGridConStockReport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pivGridConStockReport.Name = "pivGridConStockReport";
            this.pivGridConStockReport.OptionsPrint.PrintDataHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivGridConStockReport.OptionsPrint.PrintFilterHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivGridConStockReport.OptionsPrint.PrintHeadersOnEveryPage = true;
            this.pivGridConStockReport.Size = new System.Drawing.Size(1071, 582);
            this.pivGridConStockReport.TabIndex = 82;
            this.pivGridConStockReport.CustomExportHeader += new System.EventHandler<DevExpress.XtraPivotGrid.CustomExportHeaderEventArgs>(this.pivGridConStockReport_CustomExportHeader);
            this.pivGridConStockReport.CustomExportFieldValue += new System.EventHandler<DevExpress.XtraPivotGrid.CustomExportFieldValueEventArgs>(this.pivGridConStockReport_CustomExportFieldValue);
            this.pivGridConStockReport.CustomExportCell += new System.EventHandler<DevExpress.XtraPivotGrid.CustomExportCellEventArgs>(this.pivGridConStockReport_CustomExportCell);
            // 
            // PIVSRBillNo
            // 
            this.PIVSRBillNo.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBillNo.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBillNo.Appearance.Cell.Options.UseFont = true;
            this.PIVSRBillNo.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSRBillNo.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBillNo.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBillNo.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSRBillNo.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSRBillNo.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBillNo.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBillNo.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSRBillNo.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSRBillNo.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBillNo.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBillNo.Appearance.Header.Options.UseFont = true;
            this.PIVSRBillNo.Appearance.Header.Options.UseForeColor = true;
            this.PIVSRBillNo.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBillNo.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBillNo.Appearance.Value.Options.UseFont = true;
            this.PIVSRBillNo.Appearance.Value.Options.UseForeColor = true;
            this.PIVSRBillNo.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBillNo.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBillNo.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSRBillNo.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSRBillNo.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBillNo.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBillNo.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSRBillNo.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSRBillNo.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PIVSRBillNo.AreaIndex = 0;
            this.PIVSRBillNo.Caption = "Bill No";
            this.PIVSRBillNo.FieldName = "BillNo";
            this.PIVSRBillNo.Name = "PIVSRBillNo";
            this.PIVSRBillNo.Visible = false;
            // 
            // PVSRBillDate
            // 
            this.PVSRBillDate.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRBillDate.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PVSRBillDate.Appearance.Cell.Options.UseFont = true;
            this.PVSRBillDate.Appearance.Cell.Options.UseForeColor = true;
            this.PVSRBillDate.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRBillDate.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PVSRBillDate.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PVSRBillDate.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PVSRBillDate.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRBillDate.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PVSRBillDate.Appearance.CellTotal.Options.UseFont = true;
            this.PVSRBillDate.Appearance.CellTotal.Options.UseForeColor = true;
            this.PVSRBillDate.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRBillDate.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PVSRBillDate.Appearance.Header.Options.UseFont = true;
            this.PVSRBillDate.Appearance.Header.Options.UseForeColor = true;
            this.PVSRBillDate.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRBillDate.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PVSRBillDate.Appearance.Value.Options.UseFont = true;
            this.PVSRBillDate.Appearance.Value.Options.UseForeColor = true;
            this.PVSRBillDate.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRBillDate.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PVSRBillDate.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PVSRBillDate.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PVSRBillDate.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRBillDate.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PVSRBillDate.Appearance.ValueTotal.Options.UseFont = true;
            this.PVSRBillDate.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PVSRBillDate.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PVSRBillDate.AreaIndex = 0;
            this.PVSRBillDate.Caption = "Bill Date";
            this.PVSRBillDate.CellFormat.FormatString = "dd/MM/yyyy";
            this.PVSRBillDate.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.PVSRBillDate.FieldName = "BillDate";
            this.PVSRBillDate.Name = "PVSRBillDate";
            this.PVSRBillDate.ValueFormat.FormatString = "dd/MM/yyyy";
            this.PVSRBillDate.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // PVSRAccountType
            // 
            this.PVSRAccountType.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRAccountType.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PVSRAccountType.Appearance.Cell.Options.UseFont = true;
            this.PVSRAccountType.Appearance.Cell.Options.UseForeColor = true;
            this.PVSRAccountType.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRAccountType.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PVSRAccountType.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PVSRAccountType.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PVSRAccountType.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRAccountType.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PVSRAccountType.Appearance.CellTotal.Options.UseFont = true;
            this.PVSRAccountType.Appearance.CellTotal.Options.UseForeColor = true;
            this.PVSRAccountType.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRAccountType.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PVSRAccountType.Appearance.Header.Options.UseFont = true;
            this.PVSRAccountType.Appearance.Header.Options.UseForeColor = true;
            this.PVSRAccountType.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRAccountType.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PVSRAccountType.Appearance.Value.Options.UseFont = true;
            this.PVSRAccountType.Appearance.Value.Options.UseForeColor = true;
            this.PVSRAccountType.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRAccountType.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PVSRAccountType.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PVSRAccountType.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PVSRAccountType.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PVSRAccountType.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PVSRAccountType.Appearance.ValueTotal.Options.UseFont = true;
            this.PVSRAccountType.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PVSRAccountType.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.PVSRAccountType.AreaIndex = 1;
            this.PVSRAccountType.Caption = "Account Type";
            this.PVSRAccountType.FieldName = "AccountType";
            this.PVSRAccountType.Name = "PVSRAccountType";
            // 
            // PIVSRBalanceCash
            // 
            this.PIVSRBalanceCash.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBalanceCash.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBalanceCash.Appearance.Cell.Options.UseFont = true;
            this.PIVSRBalanceCash.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSRBalanceCash.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBalanceCash.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBalanceCash.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSRBalanceCash.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSRBalanceCash.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBalanceCash.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBalanceCash.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSRBalanceCash.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSRBalanceCash.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBalanceCash.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBalanceCash.Appearance.Header.Options.UseFont = true;
            this.PIVSRBalanceCash.Appearance.Header.Options.UseForeColor = true;
            this.PIVSRBalanceCash.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBalanceCash.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBalanceCash.Appearance.Value.Options.UseFont = true;
            this.PIVSRBalanceCash.Appearance.Value.Options.UseForeColor = true;
            this.PIVSRBalanceCash.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBalanceCash.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBalanceCash.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSRBalanceCash.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSRBalanceCash.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRBalanceCash.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRBalanceCash.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSRBalanceCash.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSRBalanceCash.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.PIVSRBalanceCash.AreaIndex = 0;
            this.PIVSRBalanceCash.Caption = "Balance Cash";
            this.PIVSRBalanceCash.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.PIVSRBalanceCash.DisplayFolder = "Stock";
            this.PIVSRBalanceCash.FieldName = "BalanceCash";
            this.PIVSRBalanceCash.Name = "PIVSRBalanceCash";
            this.PIVSRBalanceCash.Width = 110;
            // 
            // PIVSRCompanyName
            // 
            this.PIVSRCompanyName.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCompanyName.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCompanyName.Appearance.Cell.Options.UseFont = true;
            this.PIVSRCompanyName.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSRCompanyName.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCompanyName.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCompanyName.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSRCompanyName.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSRCompanyName.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCompanyName.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCompanyName.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSRCompanyName.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSRCompanyName.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCompanyName.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCompanyName.Appearance.Header.Options.UseFont = true;
            this.PIVSRCompanyName.Appearance.Header.Options.UseForeColor = true;
            this.PIVSRCompanyName.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCompanyName.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCompanyName.Appearance.Value.Options.UseFont = true;
            this.PIVSRCompanyName.Appearance.Value.Options.UseForeColor = true;
            this.PIVSRCompanyName.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCompanyName.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCompanyName.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSRCompanyName.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSRCompanyName.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCompanyName.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCompanyName.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSRCompanyName.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSRCompanyName.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.PIVSRCompanyName.AreaIndex = 0;
            this.PIVSRCompanyName.Caption = "CompanyName";
            this.PIVSRCompanyName.DisplayFolder = "Company";
            this.PIVSRCompanyName.FieldName = "CompanyName";
            this.PIVSRCompanyName.Name = "PIVSRCompanyName";
            this.PIVSRCompanyName.Visible = false;
            // 
            // PIVSRCSTNo
            // 
            this.PIVSRCSTNo.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCSTNo.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCSTNo.Appearance.Cell.Options.UseFont = true;
            this.PIVSRCSTNo.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSRCSTNo.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCSTNo.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCSTNo.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSRCSTNo.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSRCSTNo.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCSTNo.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCSTNo.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSRCSTNo.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSRCSTNo.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCSTNo.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCSTNo.Appearance.Header.Options.UseFont = true;
            this.PIVSRCSTNo.Appearance.Header.Options.UseForeColor = true;
            this.PIVSRCSTNo.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCSTNo.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCSTNo.Appearance.Value.Options.UseFont = true;
            this.PIVSRCSTNo.Appearance.Value.Options.UseForeColor = true;
            this.PIVSRCSTNo.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCSTNo.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCSTNo.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSRCSTNo.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSRCSTNo.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRCSTNo.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRCSTNo.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSRCSTNo.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSRCSTNo.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.PIVSRCSTNo.AreaIndex = 0;
            this.PIVSRCSTNo.Caption = "GSTNo";
            this.PIVSRCSTNo.DisplayFolder = "Company";
            this.PIVSRCSTNo.FieldName = "CSTNo";
            this.PIVSRCSTNo.Name = "PIVSRCSTNo";
            this.PIVSRCSTNo.Visible = false;
            // 
            // PIVSRLocation
            // 
            this.PIVSRLocation.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRLocation.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSRLocation.Appearance.Cell.Options.UseFont = true;
            this.PIVSRLocation.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSRLocation.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRLocation.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRLocation.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSRLocation.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSRLocation.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRLocation.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRLocation.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSRLocation.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSRLocation.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRLocation.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSRLocation.Appearance.Header.Options.UseFont = true;
            this.PIVSRLocation.Appearance.Header.Options.UseForeColor = true;
            this.PIVSRLocation.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRLocation.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSRLocation.Appearance.Value.Options.UseFont = true;
            this.PIVSRLocation.Appearance.Value.Options.UseForeColor = true;
            this.PIVSRLocation.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRLocation.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRLocation.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSRLocation.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSRLocation.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRLocation.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRLocation.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSRLocation.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSRLocation.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.PIVSRLocation.AreaIndex = 0;
            this.PIVSRLocation.Caption = "Location";
            this.PIVSRLocation.DisplayFolder = "Company";
            this.PIVSRLocation.FieldName = "Location";
            this.PIVSRLocation.Name = "PIVSRLocation";
            this.PIVSRLocation.Visible = false;
            // 
            // PIVSRAddress1
            // 
            this.PIVSRAddress1.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress1.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress1.Appearance.Cell.Options.UseFont = true;
            this.PIVSRAddress1.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSRAddress1.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress1.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress1.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSRAddress1.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSRAddress1.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress1.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress1.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSRAddress1.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSRAddress1.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress1.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress1.Appearance.Header.Options.UseFont = true;
            this.PIVSRAddress1.Appearance.Header.Options.UseForeColor = true;
            this.PIVSRAddress1.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress1.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress1.Appearance.Value.Options.UseFont = true;
            this.PIVSRAddress1.Appearance.Value.Options.UseForeColor = true;
            this.PIVSRAddress1.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress1.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress1.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSRAddress1.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSRAddress1.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress1.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress1.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSRAddress1.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSRAddress1.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.PIVSRAddress1.AreaIndex = 0;
            this.PIVSRAddress1.Caption = "Address1";
            this.PIVSRAddress1.DisplayFolder = "Company";
            this.PIVSRAddress1.FieldName = "Address1";
            this.PIVSRAddress1.Name = "PIVSRAddress1";
            this.PIVSRAddress1.Visible = false;
            // 
            // PIVSRAddress2
            // 
            this.PIVSRAddress2.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress2.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress2.Appearance.Cell.Options.UseFont = true;
            this.PIVSRAddress2.Appearance.Cell.Options.UseForeColor = true;
            this.PIVSRAddress2.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress2.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress2.Appearance.CellGrandTotal.Options.UseFont = true;
            this.PIVSRAddress2.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.PIVSRAddress2.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress2.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress2.Appearance.CellTotal.Options.UseFont = true;
            this.PIVSRAddress2.Appearance.CellTotal.Options.UseForeColor = true;
            this.PIVSRAddress2.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress2.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress2.Appearance.Header.Options.UseFont = true;
            this.PIVSRAddress2.Appearance.Header.Options.UseForeColor = true;
            this.PIVSRAddress2.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress2.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress2.Appearance.Value.Options.UseFont = true;
            this.PIVSRAddress2.Appearance.Value.Options.UseForeColor = true;
            this.PIVSRAddress2.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress2.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress2.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.PIVSRAddress2.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.PIVSRAddress2.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.PIVSRAddress2.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.PIVSRAddress2.Appearance.ValueTotal.Options.UseFont = true;
            this.PIVSRAddress2.Appearance.ValueTotal.Options.UseForeColor = true;
            this.PIVSRAddress2.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.PIVSRAddress2.AreaIndex = 4;
            this.PIVSRAddress2.Caption = "Address2";
            this.PIVSRAddress2.DisplayFolder = "Company";
            this.PIVSRAddress2.FieldName = "Address2";
            this.PIVSRAddress2.Name = "PIVSRAddress2";
            this.PIVSRAddress2.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.FloLayPanButtonGroup);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1063, 79);
            this.panel3.TabIndex = 81;
            // 
            // FloLayPanButtonGroup
            // 
            this.FloLayPanButtonGroup.Controls.Add(this.btnProceedSTR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnTagFieldSTR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnExportExcelSTR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnPrintPreview);
            this.FloLayPanButtonGroup.Controls.Add(this.btnSaveLayoutSTR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnLoadLayoutSTR);
            this.FloLayPanButtonGroup.Controls.Add(this.btnExitSTR);
            this.FloLayPanButtonGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.FloLayPanButtonGroup.Location = new System.Drawing.Point(0, 0);
            this.FloLayPanButtonGroup.Name = "FloLayPanButtonGroup";
            this.FloLayPanButtonGroup.Size = new System.Drawing.Size(1061, 71);
            this.FloLayPanButtonGroup.TabIndex = 18;
            // 
            // btnProceedSTR
            // 
            this.btnProceedSTR.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnProceedSTR.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnProceedSTR.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProceedSTR.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnProceedSTR.Appearance.Options.UseBackColor = true;
            this.btnProceedSTR.Appearance.Options.UseBorderColor = true;
            this.btnProceedSTR.Appearance.Options.UseFont = true;
            this.btnProceedSTR.Appearance.Options.UseForeColor = true;
            this.btnProceedSTR.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProceedSTR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProceedSTR.Image = ((System.Drawing.Image)(resources.GetObject("btnProceedSTR.Image")));
            this.btnProceedSTR.Location = new System.Drawing.Point(3, 3);
            this.btnProceedSTR.Name = "btnProceedSTR";
            this.btnProceedSTR.Size = new System.Drawing.Size(66, 64);
            this.btnProceedSTR.TabIndex = 4;
            this.btnProceedSTR.Text = "&Proceed";
            this.btnProceedSTR.ToolTip = "Proceed";
            this.btnProceedSTR.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnProceedSTR.Click += new System.EventHandler(this.btnProceedSTR_Click);
            // 
            // btnTagFieldSTR
            // 
            this.btnTagFieldSTR.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnTagFieldSTR.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnTagFieldSTR.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTagFieldSTR.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnTagFieldSTR.Appearance.Options.UseBackColor = true;
            this.btnTagFieldSTR.Appearance.Options.UseBorderColor = true;
            this.btnTagFieldSTR.Appearance.Options.UseFont = true;
            this.btnTagFieldSTR.Appearance.Options.UseForeColor = true;
            this.btnTagFieldSTR.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnTagFieldSTR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTagFieldSTR.Image = ((System.Drawing.Image)(resources.GetObject("btnTagFieldSTR.Image")));
            this.btnTagFieldSTR.Location = new System.Drawing.Point(75, 3);
            this.btnTagFieldSTR.Name = "btnTagFieldSTR";
            this.btnTagFieldSTR.Size = new System.Drawing.Size(66, 64);
            this.btnTagFieldSTR.TabIndex = 6;
            this.btnTagFieldSTR.Text = "&Tag Field";
            this.btnTagFieldSTR.ToolTip = "Tag Field";
            this.btnTagFieldSTR.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnTagFieldSTR.Click += new System.EventHandler(this.btnTagFieldSTR_Click);
            // 
            // btnExportExcelSTR
            // 
            this.btnExportExcelSTR.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnExportExcelSTR.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnExportExcelSTR.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportExcelSTR.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnExportExcelSTR.Appearance.Options.UseBackColor = true;
            this.btnExportExcelSTR.Appearance.Options.UseBorderColor = true;
            this.btnExportExcelSTR.Appearance.Options.UseFont = true;
            this.btnExportExcelSTR.Appearance.Options.UseForeColor = true;
            this.btnExportExcelSTR.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnExportExcelSTR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportExcelSTR.Image = ((System.Drawing.Image)(resources.GetObject("btnExportExcelSTR.Image")));
            this.btnExportExcelSTR.Location = new System.Drawing.Point(147, 3);
            this.btnExportExcelSTR.Name = "btnExportExcelSTR";
            this.btnExportExcelSTR.Size = new System.Drawing.Size(66, 64);
            this.btnExportExcelSTR.TabIndex = 7;
            this.btnExportExcelSTR.Text = "&Export Excel";
            this.btnExportExcelSTR.ToolTip = "Export Excel";
            this.btnExportExcelSTR.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnExportExcelSTR.Click += new System.EventHandler(this.btnExportExcelSTR_Click);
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
            // btnSaveLayoutSTR
            // 
            this.btnSaveLayoutSTR.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveLayoutSTR.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnSaveLayoutSTR.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveLayoutSTR.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSaveLayoutSTR.Appearance.Options.UseBackColor = true;
            this.btnSaveLayoutSTR.Appearance.Options.UseBorderColor = true;
            this.btnSaveLayoutSTR.Appearance.Options.UseFont = true;
            this.btnSaveLayoutSTR.Appearance.Options.UseForeColor = true;
            this.btnSaveLayoutSTR.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSaveLayoutSTR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveLayoutSTR.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveLayoutSTR.Image")));
            this.btnSaveLayoutSTR.Location = new System.Drawing.Point(291, 3);
            this.btnSaveLayoutSTR.Name = "btnSaveLayoutSTR";
            this.btnSaveLayoutSTR.Size = new System.Drawing.Size(66, 64);
            this.btnSaveLayoutSTR.TabIndex = 8;
            this.btnSaveLayoutSTR.Text = "&Save Layout";
            this.btnSaveLayoutSTR.ToolTip = "Save Layout";
            this.btnSaveLayoutSTR.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnSaveLayoutSTR.Click += new System.EventHandler(this.btnSaveLayoutSTR_Click);
            // 
            // btnLoadLayoutSTR
            // 
            this.btnLoadLayoutSTR.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnLoadLayoutSTR.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnLoadLayoutSTR.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadLayoutSTR.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnLoadLayoutSTR.Appearance.Options.UseBackColor = true;
            this.btnLoadLayoutSTR.Appearance.Options.UseBorderColor = true;
            this.btnLoadLayoutSTR.Appearance.Options.UseFont = true;
            this.btnLoadLayoutSTR.Appearance.Options.UseForeColor = true;
            this.btnLoadLayoutSTR.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnLoadLayoutSTR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadLayoutSTR.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadLayoutSTR.Image")));
            this.btnLoadLayoutSTR.Location = new System.Drawing.Point(363, 3);
            this.btnLoadLayoutSTR.Name = "btnLoadLayoutSTR";
            this.btnLoadLayoutSTR.Size = new System.Drawing.Size(66, 64);
            this.btnLoadLayoutSTR.TabIndex = 9;
            this.btnLoadLayoutSTR.Text = "&Load Layout";
            this.btnLoadLayoutSTR.ToolTip = "Load Layout";
            this.btnLoadLayoutSTR.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnLoadLayoutSTR.Click += new System.EventHandler(this.btnLoadLayoutSTR_Click);
            // 
            // btnExitSTR
            // 
            this.btnExitSTR.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnExitSTR.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnExitSTR.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExitSTR.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnExitSTR.Appearance.Options.UseBackColor = true;
            this.btnExitSTR.Appearance.Options.UseBorderColor = true;
            this.btnExitSTR.Appearance.Options.UseFont = true;
            this.btnExitSTR.Appearance.Options.UseForeColor = true;
            this.btnExitSTR.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnExitSTR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExitSTR.Image = ((System.Drawing.Image)(resources.GetObject("btnExitSTR.Image")));
            this.btnExitSTR.Location = new System.Drawing.Point(435, 3);
            this.btnExitSTR.Name = "btnExitSTR";
            this.btnExitSTR.Size = new System.Drawing.Size(66, 64);
            this.btnExitSTR.TabIndex = 5;
            this.btnExitSTR.Text = "E&xit";
            this.btnExitSTR.ToolTip = "Exit";
            this.btnExitSTR.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnExitSTR.Click += new System.EventHandler(this.btnExitSTR_Click);
            // 
            // dEToDateSTR
            // 
            this.dEToDateSTR.EditValue = null;
            this.dEToDateSTR.Location = new System.Drawing.Point(220, 4);
            this.dEToDateSTR.Name = "dEToDateSTR";
            this.dEToDateSTR.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.dEToDateSTR.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dEToDateSTR.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(89)))));
            this.dEToDateSTR.Properties.Appearance.Options.UseBackColor = true;
            this.dEToDateSTR.Properties.Appearance.Options.UseFont = true;
            this.dEToDateSTR.Properties.Appearance.Options.UseForeColor = true;
            this.dEToDateSTR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dEToDateSTR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEToDateSTR.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dEToDateSTR.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dEToDateSTR.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEToDateSTR.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dEToDateSTR.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dEToDateSTR.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dEToDateSTR.Properties.NullText = "As On Date";
            this.dEToDateSTR.Size = new System.Drawing.Size(144, 24);
            this.dEToDateSTR.TabIndex = 17;
            // 
            // openFile
            // 
            this.openFile.FileName = "openFileDialog1";
            // 
            // GCOnHandAnalysis
            // 
            this.GCOnHandAnalysis.AutoSize = true;
            this.GCOnHandAnalysis.BackColor = System.Drawing.Color.Transparent;
            this.GCOnHandAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GCOnHandAnalysis.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GCOnHandAnalysis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(89)))));
            this.GCOnHandAnalysis.Location = new System.Drawing.Point(0, 0);
            this.GCOnHandAnalysis.Name = "GCOnHandAnalysis";
            this.GCOnHandAnalysis.Size = new System.Drawing.Size(200, 25);
            this.GCOnHandAnalysis.TabIndex = 117;
            this.GCOnHandAnalysis.Text = "OnHand Cash Report";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pivGridConStockReport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 120);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1071, 582);
            this.panel1.TabIndex = 118;
            // 
            // DocManStockReport
            // 
            this.DocManStockReport.DockingOptions.ShowCaptionOnMouseHover = true;
            this.DocManStockReport.DockingOptions.ShowCloseButton = false;
            this.DocManStockReport.Form = this;
            this.DocManStockReport.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelStockAnalysisTop,
            this.dockPanelStockAnalysisGroupButton});
            this.DocManStockReport.TopZIndexControls.AddRange(new string[] {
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
            // dockPanelStockAnalysisTop
            // 
            this.dockPanelStockAnalysisTop.Appearance.BackColor = System.Drawing.Color.White;
            this.dockPanelStockAnalysisTop.Appearance.Options.UseBackColor = true;
            this.dockPanelStockAnalysisTop.Controls.Add(this.dockPanel1_Container);
            this.dockPanelStockAnalysisTop.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanelStockAnalysisTop.ID = new System.Guid("3cced38e-9833-443a-b2d2-aa6c40330c46");
            this.dockPanelStockAnalysisTop.Location = new System.Drawing.Point(0, 0);
            this.dockPanelStockAnalysisTop.Name = "dockPanelStockAnalysisTop";
            this.dockPanelStockAnalysisTop.OriginalSize = new System.Drawing.Size(200, 36);
            this.dockPanelStockAnalysisTop.Size = new System.Drawing.Size(1071, 36);
            this.dockPanelStockAnalysisTop.Text = "Stock Analysis Top";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.GCOnHandAnalysis);
            this.dockPanel1_Container.Controls.Add(this.dEToDateSTR);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 1);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1063, 31);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // dockPanelStockAnalysisGroupButton
            // 
            this.dockPanelStockAnalysisGroupButton.Controls.Add(this.dockPanel2_Container);
            this.dockPanelStockAnalysisGroupButton.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanelStockAnalysisGroupButton.ID = new System.Guid("c119a9e5-f771-435d-ba5a-6071b6ea204a");
            this.dockPanelStockAnalysisGroupButton.Location = new System.Drawing.Point(0, 36);
            this.dockPanelStockAnalysisGroupButton.Name = "dockPanelStockAnalysisGroupButton";
            this.dockPanelStockAnalysisGroupButton.OriginalSize = new System.Drawing.Size(200, 84);
            this.dockPanelStockAnalysisGroupButton.Size = new System.Drawing.Size(1071, 84);
            this.dockPanelStockAnalysisGroupButton.Text = "Stock Analysis Group Button";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.panel3);
            this.dockPanel2_Container.Location = new System.Drawing.Point(4, 1);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(1063, 79);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // FrmCashAnalysisReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1071, 702);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dockPanelStockAnalysisGroupButton);
            this.Controls.Add(this.dockPanelStockAnalysisTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmCashAnalysisReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OnHand Cash Report";
            this.Load += new System.EventHandler(this.FrmCashAnalysisReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pivGridConStockReport)).EndInit();
            this.panel3.ResumeLayout(false);
            this.FloLayPanButtonGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dEToDateSTR.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEToDateSTR.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DocManStockReport)).EndInit();
            this.dockPanelStockAnalysisTop.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            this.dockPanelStockAnalysisGroupButton.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFile;
        private DevExpress.XtraPivotGrid.PivotGridControl pivGridConStockReport;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSRCompanyName;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSRCSTNo;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSRLocation;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSRAddress1;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSRAddress2;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.SimpleButton btnLoadLayoutSTR;
        private DevExpress.XtraEditors.SimpleButton btnSaveLayoutSTR;
        private DevExpress.XtraEditors.SimpleButton btnExportExcelSTR;
        private DevExpress.XtraEditors.SimpleButton btnTagFieldSTR;
        private DevExpress.XtraEditors.SimpleButton btnExitSTR;
        private DevExpress.XtraEditors.SimpleButton btnProceedSTR;
        private DevExpress.XtraEditors.SimpleButton btnPrintPreview;
        private System.Windows.Forms.Label GCOnHandAnalysis;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.DateEdit dEToDateSTR;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelStockAnalysisGroupButton;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelStockAnalysisTop;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private System.Windows.Forms.FlowLayoutPanel FloLayPanButtonGroup;
        private FrmCashAnalysisReport.DockManager DocManStockReport;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSRBillNo;
        private DevExpress.XtraPivotGrid.PivotGridField PVSRBillDate;
        private DevExpress.XtraPivotGrid.PivotGridField PVSRAccountType;
        private DevExpress.XtraPivotGrid.PivotGridField PIVSRBalanceCash;
    }
}
