namespace TorneVel
{
    partial class FrmCollectionSalesAnalysisReport
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCollectionSalesAnalysisReport));
            this.pivGridConCollectionReport = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.piCollectionCollectionNo = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piCollectionCollectionDate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piCollectionClientName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piCollectionClientCode = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivInvoiceNo = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piCollectionInvoiceDate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piDueDate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piCollectionChequeNo = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piCollectionSalesValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivCollectionCashValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piCollectionCreditValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piCollectionCreditBalance = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piCollectionCompanyName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piCollectionGSTNo = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piCollectionLocation = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piCollectionAddress1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piCollectionAddress2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.piPOSCollectionRemarks = new DevExpress.XtraPivotGrid.PivotGridField();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.FloLayPanButtonGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.btnProceedCollectionAnalysis = new DevExpress.XtraEditors.SimpleButton();
            this.btnCollectionTagFieldAnalysis = new DevExpress.XtraEditors.SimpleButton();
            this.btnCollectionExportExcelAnalysis = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnCollectionSaveLayoutAnalysis = new DevExpress.XtraEditors.SimpleButton();
            this.btnCollectionLoadLayoutAnalysis = new DevExpress.XtraEditors.SimpleButton();
            this.btnCollectionExitAnalysis = new DevExpress.XtraEditors.SimpleButton();
            this.dtPikToCollectionPOS = new DevExpress.XtraEditors.DateEdit();
            this.labTotalCreditBalance = new System.Windows.Forms.Label();
            this.schLookUpCustomerNo = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.GCCollectionAnalysis = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DocManCollectionSalesReport = new FrmCollectionSalesAnalysisReport.DockManager(this.components);
            this.dockPaneSalesCollectionTop = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPaneSalesCollectionGroupButton = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(DBSynchronizer.ERP_Application.WaitForm1), true, true);
            ((System.ComponentModel.ISupportInitialize)(this.pivGridConCollectionReport)).BeginInit();
            this.panel6.SuspendLayout();
            this.FloLayPanButtonGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtPikToCollectionPOS.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPikToCollectionPOS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schLookUpCustomerNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DocManCollectionSalesReport)).BeginInit();
            this.dockPaneSalesCollectionTop.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.dockPaneSalesCollectionGroupButton.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // pivGridConCollectionReport
            // 
            this.pivGridConCollectionReport.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.Cell.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.ColumnHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.ColumnHeaderArea.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.CustomTotalCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.CustomTotalCell.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.DataHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.DataHeaderArea.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.pivGridConCollectionReport.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.Empty.Options.UseBackColor = true;
            this.pivGridConCollectionReport.Appearance.Empty.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.ExpandButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.ExpandButton.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.FieldHeader.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.FieldHeader.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.FieldValue.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.FieldValue.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.FieldValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.FieldValueGrandTotal.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.FieldValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.FieldValueTotal.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.FilterHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.FilterHeaderArea.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.FilterSeparator.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.FilterSeparator.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.FocusedCell.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.GrandTotalCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.GrandTotalCell.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.HeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.HeaderArea.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.HeaderFilterButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.HeaderFilterButton.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.HeaderFilterButtonActive.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.HeaderFilterButtonActive.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.HeaderGroupLine.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.HeaderGroupLine.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.Lines.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.Lines.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.RowHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.RowHeaderArea.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.SelectedCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.SelectedCell.Options.UseFont = true;
            this.pivGridConCollectionReport.Appearance.TotalCell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivGridConCollectionReport.Appearance.TotalCell.Options.UseFont = true;
            this.pivGridConCollectionReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivGridConCollectionReport.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.piCollectionCollectionNo,
            this.piCollectionCollectionDate,
            this.piCollectionClientName,
            this.piCollectionClientCode,
            this.pivInvoiceNo,
            this.piCollectionInvoiceDate,
            this.piDueDate,
            this.piCollectionChequeNo,
            this.piCollectionSalesValue,
            this.pivCollectionCashValue,
            this.piCollectionCreditValue,
            this.piCollectionCreditBalance,
            this.piCollectionCompanyName,
            this.piCollectionGSTNo,
            this.piCollectionLocation,
            this.piCollectionAddress1,
            this.piCollectionAddress2,
            this.piPOSCollectionRemarks});
            this.pivGridConCollectionReport.Location = new System.Drawing.Point(0, 0);
            this.pivGridConCollectionReport.LookAndFeel.SkinName = "Office 2013 Dark Gray";
            this.pivGridConCollectionReport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pivGridConCollectionReport.Name = "pivGridConCollectionReport";
            this.pivGridConCollectionReport.OptionsPrint.PrintDataHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivGridConCollectionReport.OptionsPrint.PrintFilterHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivGridConCollectionReport.OptionsPrint.PrintHeadersOnEveryPage = true;
            this.pivGridConCollectionReport.OptionsView.ShowRowTotals = false;
            this.pivGridConCollectionReport.Size = new System.Drawing.Size(1071, 548);
            this.pivGridConCollectionReport.TabIndex = 81;
            this.pivGridConCollectionReport.CustomExportHeader += new System.EventHandler<DevExpress.XtraPivotGrid.CustomExportHeaderEventArgs>(this.pivGridConCollectionReport_CustomExportHeader);
            this.pivGridConCollectionReport.CustomExportFieldValue += new System.EventHandler<DevExpress.XtraPivotGrid.CustomExportFieldValueEventArgs>(this.pivGridConCollectionReport_CustomExportFieldValue);
            this.pivGridConCollectionReport.CustomExportCell += new System.EventHandler<DevExpress.XtraPivotGrid.CustomExportCellEventArgs>(this.pivGridConCollectionReport_CustomExportCell);
            // 
            // piCollectionCollectionNo
            // 
            this.piCollectionCollectionNo.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionCollectionNo.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionNo.Appearance.Cell.Options.UseFont = true;
            this.piCollectionCollectionNo.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionCollectionNo.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCollectionNo.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionNo.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionCollectionNo.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionCollectionNo.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCollectionNo.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionNo.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionCollectionNo.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionCollectionNo.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCollectionNo.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionNo.Appearance.Header.Options.UseFont = true;
            this.piCollectionCollectionNo.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionCollectionNo.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCollectionNo.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionNo.Appearance.Value.Options.UseFont = true;
            this.piCollectionCollectionNo.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionCollectionNo.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCollectionNo.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionNo.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionCollectionNo.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionCollectionNo.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCollectionNo.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionNo.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionCollectionNo.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionCollectionNo.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.piCollectionCollectionNo.AreaIndex = 3;
            this.piCollectionCollectionNo.Caption = "Collection No";
            this.piCollectionCollectionNo.DisplayFolder = "Collection";
            this.piCollectionCollectionNo.FieldName = "CollectionNo";
            this.piCollectionCollectionNo.Name = "piCollectionCollectionNo";
            this.piCollectionCollectionNo.Width = 106;
            // 
            // piCollectionCollectionDate
            // 
            this.piCollectionCollectionDate.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionCollectionDate.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionDate.Appearance.Cell.Options.UseFont = true;
            this.piCollectionCollectionDate.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionCollectionDate.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCollectionDate.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionDate.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionCollectionDate.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionCollectionDate.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCollectionDate.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionDate.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionCollectionDate.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionCollectionDate.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCollectionDate.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionDate.Appearance.Header.Options.UseFont = true;
            this.piCollectionCollectionDate.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionCollectionDate.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCollectionDate.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionDate.Appearance.Value.Options.UseFont = true;
            this.piCollectionCollectionDate.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionCollectionDate.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCollectionDate.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionDate.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionCollectionDate.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionCollectionDate.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCollectionDate.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCollectionDate.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionCollectionDate.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionCollectionDate.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.piCollectionCollectionDate.AreaIndex = 2;
            this.piCollectionCollectionDate.Caption = "Collection Date";
            this.piCollectionCollectionDate.CellFormat.FormatString = "dd/MM/yyyy";
            this.piCollectionCollectionDate.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.piCollectionCollectionDate.DisplayFolder = "Collection";
            this.piCollectionCollectionDate.FieldName = "CollectionDate";
            this.piCollectionCollectionDate.Name = "piCollectionCollectionDate";
            this.piCollectionCollectionDate.ValueFormat.FormatString = "dd/MM/yyyy";
            this.piCollectionCollectionDate.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // piCollectionClientName
            // 
            this.piCollectionClientName.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionClientName.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientName.Appearance.Cell.Options.UseFont = true;
            this.piCollectionClientName.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionClientName.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionClientName.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientName.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionClientName.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionClientName.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionClientName.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientName.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionClientName.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionClientName.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionClientName.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientName.Appearance.Header.Options.UseFont = true;
            this.piCollectionClientName.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionClientName.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionClientName.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientName.Appearance.Value.Options.UseFont = true;
            this.piCollectionClientName.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionClientName.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionClientName.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientName.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionClientName.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionClientName.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionClientName.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientName.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionClientName.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionClientName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.piCollectionClientName.AreaIndex = 0;
            this.piCollectionClientName.Caption = "Client Name";
            this.piCollectionClientName.DisplayFolder = "Client";
            this.piCollectionClientName.FieldName = "ClientName";
            this.piCollectionClientName.Name = "piCollectionClientName";
            // 
            // piCollectionClientCode
            // 
            this.piCollectionClientCode.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionClientCode.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientCode.Appearance.Cell.Options.UseFont = true;
            this.piCollectionClientCode.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionClientCode.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionClientCode.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientCode.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionClientCode.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionClientCode.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionClientCode.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientCode.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionClientCode.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionClientCode.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionClientCode.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientCode.Appearance.Header.Options.UseFont = true;
            this.piCollectionClientCode.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionClientCode.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionClientCode.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientCode.Appearance.Value.Options.UseFont = true;
            this.piCollectionClientCode.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionClientCode.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionClientCode.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientCode.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionClientCode.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionClientCode.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionClientCode.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionClientCode.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionClientCode.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionClientCode.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.piCollectionClientCode.AreaIndex = 1;
            this.piCollectionClientCode.Caption = "Client Code";
            this.piCollectionClientCode.DisplayFolder = "Client";
            this.piCollectionClientCode.FieldName = "ClientCode";
            this.piCollectionClientCode.Name = "piCollectionClientCode";
            // 
            // pivInvoiceNo
            // 
            this.pivInvoiceNo.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pivInvoiceNo.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.pivInvoiceNo.Appearance.Cell.Options.UseFont = true;
            this.pivInvoiceNo.Appearance.Cell.Options.UseForeColor = true;
            this.pivInvoiceNo.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivInvoiceNo.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.pivInvoiceNo.Appearance.CellGrandTotal.Options.UseFont = true;
            this.pivInvoiceNo.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.pivInvoiceNo.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivInvoiceNo.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.pivInvoiceNo.Appearance.CellTotal.Options.UseFont = true;
            this.pivInvoiceNo.Appearance.CellTotal.Options.UseForeColor = true;
            this.pivInvoiceNo.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivInvoiceNo.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.pivInvoiceNo.Appearance.Header.Options.UseFont = true;
            this.pivInvoiceNo.Appearance.Header.Options.UseForeColor = true;
            this.pivInvoiceNo.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivInvoiceNo.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.pivInvoiceNo.Appearance.Value.Options.UseFont = true;
            this.pivInvoiceNo.Appearance.Value.Options.UseForeColor = true;
            this.pivInvoiceNo.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivInvoiceNo.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.pivInvoiceNo.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.pivInvoiceNo.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.pivInvoiceNo.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivInvoiceNo.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.pivInvoiceNo.Appearance.ValueTotal.Options.UseFont = true;
            this.pivInvoiceNo.Appearance.ValueTotal.Options.UseForeColor = true;
            this.pivInvoiceNo.AreaIndex = 1;
            this.pivInvoiceNo.Caption = "Invoice No";
            this.pivInvoiceNo.DisplayFolder = "Invoice";
            this.pivInvoiceNo.FieldName = "InvoiceNo";
            this.pivInvoiceNo.Name = "pivInvoiceNo";
            // 
            // piCollectionInvoiceDate
            // 
            this.piCollectionInvoiceDate.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionInvoiceDate.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionInvoiceDate.Appearance.Cell.Options.UseFont = true;
            this.piCollectionInvoiceDate.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionInvoiceDate.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionInvoiceDate.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionInvoiceDate.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionInvoiceDate.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionInvoiceDate.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionInvoiceDate.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionInvoiceDate.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionInvoiceDate.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionInvoiceDate.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionInvoiceDate.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionInvoiceDate.Appearance.Header.Options.UseFont = true;
            this.piCollectionInvoiceDate.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionInvoiceDate.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionInvoiceDate.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionInvoiceDate.Appearance.Value.Options.UseFont = true;
            this.piCollectionInvoiceDate.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionInvoiceDate.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionInvoiceDate.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionInvoiceDate.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionInvoiceDate.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionInvoiceDate.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionInvoiceDate.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionInvoiceDate.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionInvoiceDate.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionInvoiceDate.AreaIndex = 0;
            this.piCollectionInvoiceDate.Caption = "Invoice Date";
            this.piCollectionInvoiceDate.CellFormat.FormatString = "dd/MM/yyyy";
            this.piCollectionInvoiceDate.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.piCollectionInvoiceDate.DisplayFolder = "Invoice";
            this.piCollectionInvoiceDate.FieldName = "InvoiceDate";
            this.piCollectionInvoiceDate.Name = "piCollectionInvoiceDate";
            this.piCollectionInvoiceDate.ValueFormat.FormatString = "dd/MM/yyyy";
            this.piCollectionInvoiceDate.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // piDueDate
            // 
            this.piDueDate.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piDueDate.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piDueDate.Appearance.Cell.Options.UseFont = true;
            this.piDueDate.Appearance.Cell.Options.UseForeColor = true;
            this.piDueDate.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piDueDate.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piDueDate.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piDueDate.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piDueDate.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piDueDate.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piDueDate.Appearance.CellTotal.Options.UseFont = true;
            this.piDueDate.Appearance.CellTotal.Options.UseForeColor = true;
            this.piDueDate.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piDueDate.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piDueDate.Appearance.Header.Options.UseFont = true;
            this.piDueDate.Appearance.Header.Options.UseForeColor = true;
            this.piDueDate.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piDueDate.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piDueDate.Appearance.Value.Options.UseFont = true;
            this.piDueDate.Appearance.Value.Options.UseForeColor = true;
            this.piDueDate.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piDueDate.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piDueDate.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piDueDate.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piDueDate.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piDueDate.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piDueDate.Appearance.ValueTotal.Options.UseFont = true;
            this.piDueDate.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piDueDate.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.piDueDate.AreaIndex = 7;
            this.piDueDate.Caption = "Due Date";
            this.piDueDate.CellFormat.FormatString = "dd/MM/yyyy";
            this.piDueDate.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.piDueDate.DisplayFolder = "Invoice";
            this.piDueDate.FieldName = "DueDate";
            this.piDueDate.Name = "piDueDate";
            this.piDueDate.ValueFormat.FormatString = "dd/MM/yyyy";
            this.piDueDate.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.piDueDate.Visible = false;
            // 
            // piCollectionChequeNo
            // 
            this.piCollectionChequeNo.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionChequeNo.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionChequeNo.Appearance.Cell.Options.UseFont = true;
            this.piCollectionChequeNo.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionChequeNo.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionChequeNo.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionChequeNo.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionChequeNo.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionChequeNo.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionChequeNo.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionChequeNo.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionChequeNo.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionChequeNo.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionChequeNo.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionChequeNo.Appearance.Header.Options.UseFont = true;
            this.piCollectionChequeNo.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionChequeNo.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionChequeNo.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionChequeNo.Appearance.Value.Options.UseFont = true;
            this.piCollectionChequeNo.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionChequeNo.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionChequeNo.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionChequeNo.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionChequeNo.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionChequeNo.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionChequeNo.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionChequeNo.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionChequeNo.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionChequeNo.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.piCollectionChequeNo.AreaIndex = 3;
            this.piCollectionChequeNo.Caption = "Cheque No";
            this.piCollectionChequeNo.DisplayFolder = "Collection";
            this.piCollectionChequeNo.FieldName = "ChequeNo";
            this.piCollectionChequeNo.Name = "piCollectionChequeNo";
            this.piCollectionChequeNo.Visible = false;
            // 
            // piCollectionSalesValue
            // 
            this.piCollectionSalesValue.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionSalesValue.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionSalesValue.Appearance.Cell.Options.UseFont = true;
            this.piCollectionSalesValue.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionSalesValue.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionSalesValue.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionSalesValue.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionSalesValue.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionSalesValue.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionSalesValue.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionSalesValue.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionSalesValue.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionSalesValue.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionSalesValue.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionSalesValue.Appearance.Header.Options.UseFont = true;
            this.piCollectionSalesValue.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionSalesValue.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionSalesValue.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionSalesValue.Appearance.Value.Options.UseFont = true;
            this.piCollectionSalesValue.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionSalesValue.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionSalesValue.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionSalesValue.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionSalesValue.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionSalesValue.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionSalesValue.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionSalesValue.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionSalesValue.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionSalesValue.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.piCollectionSalesValue.AreaIndex = 0;
            this.piCollectionSalesValue.Caption = "Sales Value";
            this.piCollectionSalesValue.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.piCollectionSalesValue.DisplayFolder = "Invoice";
            this.piCollectionSalesValue.FieldName = "SalesValue";
            this.piCollectionSalesValue.Name = "piCollectionSalesValue";
            // 
            // pivCollectionCashValue
            // 
            this.pivCollectionCashValue.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pivCollectionCashValue.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.pivCollectionCashValue.Appearance.Cell.Options.UseFont = true;
            this.pivCollectionCashValue.Appearance.Cell.Options.UseForeColor = true;
            this.pivCollectionCashValue.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivCollectionCashValue.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.pivCollectionCashValue.Appearance.CellGrandTotal.Options.UseFont = true;
            this.pivCollectionCashValue.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.pivCollectionCashValue.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivCollectionCashValue.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.pivCollectionCashValue.Appearance.CellTotal.Options.UseFont = true;
            this.pivCollectionCashValue.Appearance.CellTotal.Options.UseForeColor = true;
            this.pivCollectionCashValue.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivCollectionCashValue.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.pivCollectionCashValue.Appearance.Header.Options.UseFont = true;
            this.pivCollectionCashValue.Appearance.Header.Options.UseForeColor = true;
            this.pivCollectionCashValue.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivCollectionCashValue.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.pivCollectionCashValue.Appearance.Value.Options.UseFont = true;
            this.pivCollectionCashValue.Appearance.Value.Options.UseForeColor = true;
            this.pivCollectionCashValue.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivCollectionCashValue.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.pivCollectionCashValue.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.pivCollectionCashValue.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.pivCollectionCashValue.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.pivCollectionCashValue.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.pivCollectionCashValue.Appearance.ValueTotal.Options.UseFont = true;
            this.pivCollectionCashValue.Appearance.ValueTotal.Options.UseForeColor = true;
            this.pivCollectionCashValue.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivCollectionCashValue.AreaIndex = 1;
            this.pivCollectionCashValue.Caption = "Cash Value";
            this.pivCollectionCashValue.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivCollectionCashValue.DisplayFolder = "Collection";
            this.pivCollectionCashValue.FieldName = "CashValue";
            this.pivCollectionCashValue.Name = "pivCollectionCashValue";
            // 
            // piCollectionCreditValue
            // 
            this.piCollectionCreditValue.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionCreditValue.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditValue.Appearance.Cell.Options.UseFont = true;
            this.piCollectionCreditValue.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionCreditValue.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCreditValue.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditValue.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionCreditValue.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionCreditValue.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCreditValue.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditValue.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionCreditValue.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionCreditValue.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCreditValue.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditValue.Appearance.Header.Options.UseFont = true;
            this.piCollectionCreditValue.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionCreditValue.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCreditValue.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditValue.Appearance.Value.Options.UseFont = true;
            this.piCollectionCreditValue.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionCreditValue.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCreditValue.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditValue.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionCreditValue.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionCreditValue.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCreditValue.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditValue.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionCreditValue.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionCreditValue.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.piCollectionCreditValue.AreaIndex = 2;
            this.piCollectionCreditValue.Caption = "Credit Value";
            this.piCollectionCreditValue.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.piCollectionCreditValue.DisplayFolder = "Collection";
            this.piCollectionCreditValue.FieldName = "CreditValue";
            this.piCollectionCreditValue.Name = "piCollectionCreditValue";
            this.piCollectionCreditValue.Visible = false;
            // 
            // piCollectionCreditBalance
            // 
            this.piCollectionCreditBalance.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionCreditBalance.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditBalance.Appearance.Cell.Options.UseFont = true;
            this.piCollectionCreditBalance.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionCreditBalance.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCreditBalance.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditBalance.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionCreditBalance.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionCreditBalance.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCreditBalance.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditBalance.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionCreditBalance.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionCreditBalance.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCreditBalance.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditBalance.Appearance.Header.Options.UseFont = true;
            this.piCollectionCreditBalance.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionCreditBalance.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCreditBalance.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditBalance.Appearance.Value.Options.UseFont = true;
            this.piCollectionCreditBalance.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionCreditBalance.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCreditBalance.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditBalance.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionCreditBalance.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionCreditBalance.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCreditBalance.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCreditBalance.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionCreditBalance.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionCreditBalance.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.piCollectionCreditBalance.AreaIndex = 2;
            this.piCollectionCreditBalance.Caption = "Credit Balance";
            this.piCollectionCreditBalance.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.piCollectionCreditBalance.DisplayFolder = "Collection";
            this.piCollectionCreditBalance.FieldName = "CreditBalance";
            this.piCollectionCreditBalance.Name = "piCollectionCreditBalance";
            // 
            // piCollectionCompanyName
            // 
            this.piCollectionCompanyName.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionCompanyName.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCompanyName.Appearance.Cell.Options.UseFont = true;
            this.piCollectionCompanyName.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionCompanyName.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCompanyName.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCompanyName.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionCompanyName.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionCompanyName.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCompanyName.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCompanyName.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionCompanyName.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionCompanyName.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCompanyName.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCompanyName.Appearance.Header.Options.UseFont = true;
            this.piCollectionCompanyName.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionCompanyName.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCompanyName.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCompanyName.Appearance.Value.Options.UseFont = true;
            this.piCollectionCompanyName.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionCompanyName.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCompanyName.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCompanyName.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionCompanyName.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionCompanyName.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionCompanyName.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionCompanyName.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionCompanyName.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionCompanyName.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.piCollectionCompanyName.AreaIndex = 0;
            this.piCollectionCompanyName.Caption = "Company Name";
            this.piCollectionCompanyName.DisplayFolder = "Company";
            this.piCollectionCompanyName.FieldName = "CompanyName";
            this.piCollectionCompanyName.Name = "piCollectionCompanyName";
            this.piCollectionCompanyName.Visible = false;
            // 
            // piCollectionGSTNo
            // 
            this.piCollectionGSTNo.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionGSTNo.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionGSTNo.Appearance.Cell.Options.UseFont = true;
            this.piCollectionGSTNo.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionGSTNo.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionGSTNo.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionGSTNo.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionGSTNo.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionGSTNo.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionGSTNo.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionGSTNo.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionGSTNo.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionGSTNo.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionGSTNo.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionGSTNo.Appearance.Header.Options.UseFont = true;
            this.piCollectionGSTNo.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionGSTNo.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionGSTNo.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionGSTNo.Appearance.Value.Options.UseFont = true;
            this.piCollectionGSTNo.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionGSTNo.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionGSTNo.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionGSTNo.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionGSTNo.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionGSTNo.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionGSTNo.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionGSTNo.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionGSTNo.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionGSTNo.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.piCollectionGSTNo.AreaIndex = 0;
            this.piCollectionGSTNo.Caption = "GST No";
            this.piCollectionGSTNo.DisplayFolder = "Company";
            this.piCollectionGSTNo.FieldName = "CSTNo";
            this.piCollectionGSTNo.Name = "piCollectionGSTNo";
            this.piCollectionGSTNo.Visible = false;
            // 
            // piCollectionLocation
            // 
            this.piCollectionLocation.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionLocation.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionLocation.Appearance.Cell.Options.UseFont = true;
            this.piCollectionLocation.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionLocation.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionLocation.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionLocation.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionLocation.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionLocation.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionLocation.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionLocation.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionLocation.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionLocation.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionLocation.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionLocation.Appearance.Header.Options.UseFont = true;
            this.piCollectionLocation.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionLocation.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionLocation.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionLocation.Appearance.Value.Options.UseFont = true;
            this.piCollectionLocation.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionLocation.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionLocation.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionLocation.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionLocation.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionLocation.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionLocation.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionLocation.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionLocation.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionLocation.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.piCollectionLocation.AreaIndex = 0;
            this.piCollectionLocation.Caption = "Location";
            this.piCollectionLocation.DisplayFolder = "Company";
            this.piCollectionLocation.FieldName = "Location";
            this.piCollectionLocation.Name = "piCollectionLocation";
            this.piCollectionLocation.Visible = false;
            // 
            // piCollectionAddress1
            // 
            this.piCollectionAddress1.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionAddress1.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress1.Appearance.Cell.Options.UseFont = true;
            this.piCollectionAddress1.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionAddress1.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionAddress1.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress1.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionAddress1.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionAddress1.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionAddress1.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress1.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionAddress1.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionAddress1.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionAddress1.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress1.Appearance.Header.Options.UseFont = true;
            this.piCollectionAddress1.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionAddress1.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionAddress1.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress1.Appearance.Value.Options.UseFont = true;
            this.piCollectionAddress1.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionAddress1.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionAddress1.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress1.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionAddress1.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionAddress1.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionAddress1.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress1.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionAddress1.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionAddress1.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.piCollectionAddress1.AreaIndex = 0;
            this.piCollectionAddress1.Caption = "Address1";
            this.piCollectionAddress1.DisplayFolder = "Company";
            this.piCollectionAddress1.FieldName = "Address1";
            this.piCollectionAddress1.Name = "piCollectionAddress1";
            this.piCollectionAddress1.Visible = false;
            // 
            // piCollectionAddress2
            // 
            this.piCollectionAddress2.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piCollectionAddress2.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress2.Appearance.Cell.Options.UseFont = true;
            this.piCollectionAddress2.Appearance.Cell.Options.UseForeColor = true;
            this.piCollectionAddress2.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionAddress2.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress2.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piCollectionAddress2.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piCollectionAddress2.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionAddress2.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress2.Appearance.CellTotal.Options.UseFont = true;
            this.piCollectionAddress2.Appearance.CellTotal.Options.UseForeColor = true;
            this.piCollectionAddress2.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionAddress2.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress2.Appearance.Header.Options.UseFont = true;
            this.piCollectionAddress2.Appearance.Header.Options.UseForeColor = true;
            this.piCollectionAddress2.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionAddress2.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress2.Appearance.Value.Options.UseFont = true;
            this.piCollectionAddress2.Appearance.Value.Options.UseForeColor = true;
            this.piCollectionAddress2.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionAddress2.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress2.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piCollectionAddress2.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piCollectionAddress2.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piCollectionAddress2.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piCollectionAddress2.Appearance.ValueTotal.Options.UseFont = true;
            this.piCollectionAddress2.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piCollectionAddress2.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.piCollectionAddress2.AreaIndex = 4;
            this.piCollectionAddress2.Caption = "Address2";
            this.piCollectionAddress2.DisplayFolder = "Company";
            this.piCollectionAddress2.FieldName = "Address2";
            this.piCollectionAddress2.Name = "piCollectionAddress2";
            this.piCollectionAddress2.Visible = false;
            // 
            // piPOSCollectionRemarks
            // 
            this.piPOSCollectionRemarks.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.piPOSCollectionRemarks.Appearance.Cell.ForeColor = System.Drawing.Color.Black;
            this.piPOSCollectionRemarks.Appearance.Cell.Options.UseFont = true;
            this.piPOSCollectionRemarks.Appearance.Cell.Options.UseForeColor = true;
            this.piPOSCollectionRemarks.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piPOSCollectionRemarks.Appearance.CellGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piPOSCollectionRemarks.Appearance.CellGrandTotal.Options.UseFont = true;
            this.piPOSCollectionRemarks.Appearance.CellGrandTotal.Options.UseForeColor = true;
            this.piPOSCollectionRemarks.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piPOSCollectionRemarks.Appearance.CellTotal.ForeColor = System.Drawing.Color.Black;
            this.piPOSCollectionRemarks.Appearance.CellTotal.Options.UseFont = true;
            this.piPOSCollectionRemarks.Appearance.CellTotal.Options.UseForeColor = true;
            this.piPOSCollectionRemarks.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piPOSCollectionRemarks.Appearance.Header.ForeColor = System.Drawing.Color.Black;
            this.piPOSCollectionRemarks.Appearance.Header.Options.UseFont = true;
            this.piPOSCollectionRemarks.Appearance.Header.Options.UseForeColor = true;
            this.piPOSCollectionRemarks.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piPOSCollectionRemarks.Appearance.Value.ForeColor = System.Drawing.Color.Black;
            this.piPOSCollectionRemarks.Appearance.Value.Options.UseFont = true;
            this.piPOSCollectionRemarks.Appearance.Value.Options.UseForeColor = true;
            this.piPOSCollectionRemarks.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piPOSCollectionRemarks.Appearance.ValueGrandTotal.ForeColor = System.Drawing.Color.Black;
            this.piPOSCollectionRemarks.Appearance.ValueGrandTotal.Options.UseFont = true;
            this.piPOSCollectionRemarks.Appearance.ValueGrandTotal.Options.UseForeColor = true;
            this.piPOSCollectionRemarks.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.piPOSCollectionRemarks.Appearance.ValueTotal.ForeColor = System.Drawing.Color.Black;
            this.piPOSCollectionRemarks.Appearance.ValueTotal.Options.UseFont = true;
            this.piPOSCollectionRemarks.Appearance.ValueTotal.Options.UseForeColor = true;
            this.piPOSCollectionRemarks.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.piPOSCollectionRemarks.AreaIndex = 4;
            this.piPOSCollectionRemarks.Caption = "Remarks";
            this.piPOSCollectionRemarks.DisplayFolder = "Invoice";
            this.piPOSCollectionRemarks.FieldName = "Remarks";
            this.piPOSCollectionRemarks.Name = "piPOSCollectionRemarks";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.FloLayPanButtonGroup);
            this.panel6.Controls.Add(this.dtPikToCollectionPOS);
            this.panel6.Controls.Add(this.labTotalCreditBalance);
            this.panel6.Controls.Add(this.schLookUpCustomerNo);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1063, 114);
            this.panel6.TabIndex = 79;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(58, 58, 89);
            this.label1.Location = new System.Drawing.Point(10, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 20);
            this.label1.TabIndex = 17;
            this.label1.Text = "Total Credit Balance :";
            // 
            // FloLayPanButtonGroup
            // 
            this.FloLayPanButtonGroup.Controls.Add(this.btnProceedCollectionAnalysis);
            this.FloLayPanButtonGroup.Controls.Add(this.btnCollectionTagFieldAnalysis);
            this.FloLayPanButtonGroup.Controls.Add(this.btnCollectionExportExcelAnalysis);
            this.FloLayPanButtonGroup.Controls.Add(this.btnPrintPreview);
            this.FloLayPanButtonGroup.Controls.Add(this.btnCollectionSaveLayoutAnalysis);
            this.FloLayPanButtonGroup.Controls.Add(this.btnCollectionLoadLayoutAnalysis);
            this.FloLayPanButtonGroup.Controls.Add(this.btnCollectionExitAnalysis);
            this.FloLayPanButtonGroup.Location = new System.Drawing.Point(174, 8);
            this.FloLayPanButtonGroup.Name = "FloLayPanButtonGroup";
            this.FloLayPanButtonGroup.Size = new System.Drawing.Size(524, 71);
            this.FloLayPanButtonGroup.TabIndex = 16;
            // 
            // btnProceedCollectionAnalysis
            // 
            this.btnProceedCollectionAnalysis.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnProceedCollectionAnalysis.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnProceedCollectionAnalysis.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProceedCollectionAnalysis.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnProceedCollectionAnalysis.Appearance.Options.UseBackColor = true;
            this.btnProceedCollectionAnalysis.Appearance.Options.UseBorderColor = true;
            this.btnProceedCollectionAnalysis.Appearance.Options.UseFont = true;
            this.btnProceedCollectionAnalysis.Appearance.Options.UseForeColor = true;
            this.btnProceedCollectionAnalysis.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProceedCollectionAnalysis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProceedCollectionAnalysis.Image = ((System.Drawing.Image)(resources.GetObject("btnProceedCollectionAnalysis.Image")));
            this.btnProceedCollectionAnalysis.Location = new System.Drawing.Point(3, 3);
            this.btnProceedCollectionAnalysis.Name = "btnProceedCollectionAnalysis";
            this.btnProceedCollectionAnalysis.Size = new System.Drawing.Size(66, 64);
            this.btnProceedCollectionAnalysis.TabIndex = 4;
            this.btnProceedCollectionAnalysis.Text = "&Proceed";
            this.btnProceedCollectionAnalysis.ToolTip = "Proceed";
            this.btnProceedCollectionAnalysis.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnProceedCollectionAnalysis.Click += new System.EventHandler(this.btnProceedCollectionAnalysis_Click);
            // 
            // btnCollectionTagFieldAnalysis
            // 
            this.btnCollectionTagFieldAnalysis.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCollectionTagFieldAnalysis.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnCollectionTagFieldAnalysis.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollectionTagFieldAnalysis.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCollectionTagFieldAnalysis.Appearance.Options.UseBackColor = true;
            this.btnCollectionTagFieldAnalysis.Appearance.Options.UseBorderColor = true;
            this.btnCollectionTagFieldAnalysis.Appearance.Options.UseFont = true;
            this.btnCollectionTagFieldAnalysis.Appearance.Options.UseForeColor = true;
            this.btnCollectionTagFieldAnalysis.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCollectionTagFieldAnalysis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCollectionTagFieldAnalysis.Image = ((System.Drawing.Image)(resources.GetObject("btnCollectionTagFieldAnalysis.Image")));
            this.btnCollectionTagFieldAnalysis.Location = new System.Drawing.Point(75, 3);
            this.btnCollectionTagFieldAnalysis.Name = "btnCollectionTagFieldAnalysis";
            this.btnCollectionTagFieldAnalysis.Size = new System.Drawing.Size(66, 64);
            this.btnCollectionTagFieldAnalysis.TabIndex = 6;
            this.btnCollectionTagFieldAnalysis.Text = "&Tag Field";
            this.btnCollectionTagFieldAnalysis.ToolTip = "Tag Field";
            this.btnCollectionTagFieldAnalysis.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnCollectionTagFieldAnalysis.Click += new System.EventHandler(this.btnCollectionTagFieldAnalysis_Click);
            // 
            // btnCollectionExportExcelAnalysis
            // 
            this.btnCollectionExportExcelAnalysis.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCollectionExportExcelAnalysis.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnCollectionExportExcelAnalysis.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollectionExportExcelAnalysis.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCollectionExportExcelAnalysis.Appearance.Options.UseBackColor = true;
            this.btnCollectionExportExcelAnalysis.Appearance.Options.UseBorderColor = true;
            this.btnCollectionExportExcelAnalysis.Appearance.Options.UseFont = true;
            this.btnCollectionExportExcelAnalysis.Appearance.Options.UseForeColor = true;
            this.btnCollectionExportExcelAnalysis.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCollectionExportExcelAnalysis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCollectionExportExcelAnalysis.Image = ((System.Drawing.Image)(resources.GetObject("btnCollectionExportExcelAnalysis.Image")));
            this.btnCollectionExportExcelAnalysis.Location = new System.Drawing.Point(147, 3);
            this.btnCollectionExportExcelAnalysis.Name = "btnCollectionExportExcelAnalysis";
            this.btnCollectionExportExcelAnalysis.Size = new System.Drawing.Size(66, 64);
            this.btnCollectionExportExcelAnalysis.TabIndex = 7;
            this.btnCollectionExportExcelAnalysis.Text = "&Export Excel";
            this.btnCollectionExportExcelAnalysis.ToolTip = "Export Excel";
            this.btnCollectionExportExcelAnalysis.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnCollectionExportExcelAnalysis.Click += new System.EventHandler(this.btnCollectionExportExcelAnalysis_Click);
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
            // btnCollectionSaveLayoutAnalysis
            // 
            this.btnCollectionSaveLayoutAnalysis.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCollectionSaveLayoutAnalysis.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnCollectionSaveLayoutAnalysis.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollectionSaveLayoutAnalysis.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCollectionSaveLayoutAnalysis.Appearance.Options.UseBackColor = true;
            this.btnCollectionSaveLayoutAnalysis.Appearance.Options.UseBorderColor = true;
            this.btnCollectionSaveLayoutAnalysis.Appearance.Options.UseFont = true;
            this.btnCollectionSaveLayoutAnalysis.Appearance.Options.UseForeColor = true;
            this.btnCollectionSaveLayoutAnalysis.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCollectionSaveLayoutAnalysis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCollectionSaveLayoutAnalysis.Image = ((System.Drawing.Image)(resources.GetObject("btnCollectionSaveLayoutAnalysis.Image")));
            this.btnCollectionSaveLayoutAnalysis.Location = new System.Drawing.Point(291, 3);
            this.btnCollectionSaveLayoutAnalysis.Name = "btnCollectionSaveLayoutAnalysis";
            this.btnCollectionSaveLayoutAnalysis.Size = new System.Drawing.Size(66, 64);
            this.btnCollectionSaveLayoutAnalysis.TabIndex = 8;
            this.btnCollectionSaveLayoutAnalysis.Text = "&Save Layout";
            this.btnCollectionSaveLayoutAnalysis.ToolTip = "Save Layout";
            this.btnCollectionSaveLayoutAnalysis.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnCollectionSaveLayoutAnalysis.Click += new System.EventHandler(this.btnCollectionSaveLayoutAnalysis_Click);
            // 
            // btnCollectionLoadLayoutAnalysis
            // 
            this.btnCollectionLoadLayoutAnalysis.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCollectionLoadLayoutAnalysis.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnCollectionLoadLayoutAnalysis.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollectionLoadLayoutAnalysis.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCollectionLoadLayoutAnalysis.Appearance.Options.UseBackColor = true;
            this.btnCollectionLoadLayoutAnalysis.Appearance.Options.UseBorderColor = true;
            this.btnCollectionLoadLayoutAnalysis.Appearance.Options.UseFont = true;
            this.btnCollectionLoadLayoutAnalysis.Appearance.Options.UseForeColor = true;
            this.btnCollectionLoadLayoutAnalysis.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCollectionLoadLayoutAnalysis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCollectionLoadLayoutAnalysis.Image = ((System.Drawing.Image)(resources.GetObject("btnCollectionLoadLayoutAnalysis.Image")));
            this.btnCollectionLoadLayoutAnalysis.Location = new System.Drawing.Point(363, 3);
            this.btnCollectionLoadLayoutAnalysis.Name = "btnCollectionLoadLayoutAnalysis";
            this.btnCollectionLoadLayoutAnalysis.Size = new System.Drawing.Size(66, 64);
            this.btnCollectionLoadLayoutAnalysis.TabIndex = 9;
            this.btnCollectionLoadLayoutAnalysis.Text = "&Load Layout";
            this.btnCollectionLoadLayoutAnalysis.ToolTip = "Load Layout";
            this.btnCollectionLoadLayoutAnalysis.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnCollectionLoadLayoutAnalysis.Click += new System.EventHandler(this.btnCollectionLoadLayoutAnalysis_Click);
            // 
            // btnCollectionExitAnalysis
            // 
            this.btnCollectionExitAnalysis.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCollectionExitAnalysis.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnCollectionExitAnalysis.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollectionExitAnalysis.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCollectionExitAnalysis.Appearance.Options.UseBackColor = true;
            this.btnCollectionExitAnalysis.Appearance.Options.UseBorderColor = true;
            this.btnCollectionExitAnalysis.Appearance.Options.UseFont = true;
            this.btnCollectionExitAnalysis.Appearance.Options.UseForeColor = true;
            this.btnCollectionExitAnalysis.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCollectionExitAnalysis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCollectionExitAnalysis.Image = ((System.Drawing.Image)(resources.GetObject("btnCollectionExitAnalysis.Image")));
            this.btnCollectionExitAnalysis.Location = new System.Drawing.Point(435, 3);
            this.btnCollectionExitAnalysis.Name = "btnCollectionExitAnalysis";
            this.btnCollectionExitAnalysis.Size = new System.Drawing.Size(66, 64);
            this.btnCollectionExitAnalysis.TabIndex = 5;
            this.btnCollectionExitAnalysis.Text = "E&xit";
            this.btnCollectionExitAnalysis.ToolTip = "Exit";
            this.btnCollectionExitAnalysis.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnCollectionExitAnalysis.Click += new System.EventHandler(this.btnCollectionExitAnalysis_Click);
            // 
            // dtPikToCollectionPOS
            // 
            this.dtPikToCollectionPOS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtPikToCollectionPOS.EditValue = null;
            this.dtPikToCollectionPOS.Location = new System.Drawing.Point(10, 51);
            this.dtPikToCollectionPOS.Name = "dtPikToCollectionPOS";
            this.dtPikToCollectionPOS.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.dtPikToCollectionPOS.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtPikToCollectionPOS.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(58, 58, 89);
            this.dtPikToCollectionPOS.Properties.Appearance.Options.UseBackColor = true;
            this.dtPikToCollectionPOS.Properties.Appearance.Options.UseFont = true;
            this.dtPikToCollectionPOS.Properties.Appearance.Options.UseForeColor = true;
            this.dtPikToCollectionPOS.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dtPikToCollectionPOS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtPikToCollectionPOS.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtPikToCollectionPOS.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtPikToCollectionPOS.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtPikToCollectionPOS.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dtPikToCollectionPOS.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtPikToCollectionPOS.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtPikToCollectionPOS.Properties.NullText = "As On Date";
            this.dtPikToCollectionPOS.Size = new System.Drawing.Size(144, 24);
            this.dtPikToCollectionPOS.TabIndex = 15;
            // 
            // labTotalCreditBalance
            // 
            this.labTotalCreditBalance.AutoSize = true;
            this.labTotalCreditBalance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTotalCreditBalance.ForeColor = System.Drawing.Color.FromArgb(58, 58, 89);
            this.labTotalCreditBalance.Location = new System.Drawing.Point(174, 86);
            this.labTotalCreditBalance.Name = "labTotalCreditBalance";
            this.labTotalCreditBalance.Size = new System.Drawing.Size(40, 20);
            this.labTotalCreditBalance.TabIndex = 13;
            this.labTotalCreditBalance.Text = "0.00";
            // 
            // schLookUpCustomerNo
            // 
            this.schLookUpCustomerNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.schLookUpCustomerNo.EditValue = "Client ID";
            this.schLookUpCustomerNo.Location = new System.Drawing.Point(10, 11);
            this.schLookUpCustomerNo.Name = "schLookUpCustomerNo";
            this.schLookUpCustomerNo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.schLookUpCustomerNo.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.schLookUpCustomerNo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(58, 58, 89);
            this.schLookUpCustomerNo.Properties.Appearance.Options.UseBackColor = true;
            this.schLookUpCustomerNo.Properties.Appearance.Options.UseFont = true;
            this.schLookUpCustomerNo.Properties.Appearance.Options.UseForeColor = true;
            this.schLookUpCustomerNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.schLookUpCustomerNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.schLookUpCustomerNo.Properties.NullText = "Client ID";
            this.schLookUpCustomerNo.Properties.PopupFormSize = new System.Drawing.Size(1110, 350);
            this.schLookUpCustomerNo.Properties.ShowAddNewButton = true;
            this.schLookUpCustomerNo.Properties.View = this.gridView1;
            this.schLookUpCustomerNo.Size = new System.Drawing.Size(144, 24);
            this.schLookUpCustomerNo.TabIndex = 12;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // openFile
            // 
            this.openFile.FileName = "openFileDialog1";
            // 
            // GCCollectionAnalysis
            // 
            this.GCCollectionAnalysis.AutoSize = true;
            this.GCCollectionAnalysis.BackColor = System.Drawing.Color.Transparent;
            this.GCCollectionAnalysis.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GCCollectionAnalysis.ForeColor = System.Drawing.Color.FromArgb(58, 58, 89);
            this.GCCollectionAnalysis.Location = new System.Drawing.Point(3, 0);
            this.GCCollectionAnalysis.Name = "GCCollectionAnalysis";
            this.GCCollectionAnalysis.Size = new System.Drawing.Size(237, 25);
            this.GCCollectionAnalysis.TabIndex = 117;
            this.GCCollectionAnalysis.Text = "Invoice Collection Report";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pivGridConCollectionReport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 154);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1071, 548);
            this.panel1.TabIndex = 119;
            // 
            // DocManCollectionSalesReport
            // 
            this.DocManCollectionSalesReport.DockingOptions.ShowCaptionOnMouseHover = true;
            this.DocManCollectionSalesReport.DockingOptions.ShowCloseButton = false;
            this.DocManCollectionSalesReport.Form = this;
            this.DocManCollectionSalesReport.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPaneSalesCollectionTop,
            this.dockPaneSalesCollectionGroupButton});
            this.DocManCollectionSalesReport.TopZIndexControls.AddRange(new string[] {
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
            // dockPaneSalesCollectionTop
            // 
            this.dockPaneSalesCollectionTop.Appearance.BackColor = System.Drawing.Color.White;
            this.dockPaneSalesCollectionTop.Appearance.Options.UseBackColor = true;
            this.dockPaneSalesCollectionTop.Controls.Add(this.dockPanel1_Container);
            this.dockPaneSalesCollectionTop.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPaneSalesCollectionTop.ID = new System.Guid("61968086-515d-4cbd-872a-92460899ca37");
            this.dockPaneSalesCollectionTop.Location = new System.Drawing.Point(0, 0);
            this.dockPaneSalesCollectionTop.Name = "dockPaneSalesCollectionTop";
            this.dockPaneSalesCollectionTop.OriginalSize = new System.Drawing.Size(200, 35);
            this.dockPaneSalesCollectionTop.Size = new System.Drawing.Size(1071, 35);
            this.dockPaneSalesCollectionTop.Text = "Sales Collection Top";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.GCCollectionAnalysis);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 1);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1063, 30);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // dockPaneSalesCollectionGroupButton
            // 
            this.dockPaneSalesCollectionGroupButton.Controls.Add(this.dockPanel2_Container);
            this.dockPaneSalesCollectionGroupButton.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPaneSalesCollectionGroupButton.ID = new System.Guid("0cfdf4ee-c2d0-47f5-aad9-d074e7f6277b");
            this.dockPaneSalesCollectionGroupButton.Location = new System.Drawing.Point(0, 35);
            this.dockPaneSalesCollectionGroupButton.Name = "dockPaneSalesCollectionGroupButton";
            this.dockPaneSalesCollectionGroupButton.OriginalSize = new System.Drawing.Size(200, 119);
            this.dockPaneSalesCollectionGroupButton.Size = new System.Drawing.Size(1071, 119);
            this.dockPaneSalesCollectionGroupButton.Text = "Sales Collection Group Button";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.panel6);
            this.dockPanel2_Container.Location = new System.Drawing.Point(4, 1);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(1063, 114);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // FrmCollectionSalesAnalysisReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1071, 702);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dockPaneSalesCollectionGroupButton);
            this.Controls.Add(this.dockPaneSalesCollectionTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmCollectionSalesAnalysisReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Invoice Collection Report";
            this.Load += new System.EventHandler(this.FrmCollectionSalesAnalysisReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pivGridConCollectionReport)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.FloLayPanButtonGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtPikToCollectionPOS.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPikToCollectionPOS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schLookUpCustomerNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DocManCollectionSalesReport)).EndInit();
            this.dockPaneSalesCollectionTop.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            this.dockPaneSalesCollectionGroupButton.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.Panel panel6;
        private DevExpress.XtraEditors.SimpleButton btnCollectionLoadLayoutAnalysis;
        private DevExpress.XtraEditors.SimpleButton btnCollectionSaveLayoutAnalysis;
        private DevExpress.XtraEditors.SimpleButton btnCollectionExportExcelAnalysis;
        private DevExpress.XtraEditors.SimpleButton btnCollectionTagFieldAnalysis;
        private DevExpress.XtraEditors.SimpleButton btnCollectionExitAnalysis;
        private DevExpress.XtraEditors.SimpleButton btnProceedCollectionAnalysis;
        private DevExpress.XtraPivotGrid.PivotGridControl pivGridConCollectionReport;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionCollectionNo;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionCollectionDate;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionClientName;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionClientCode;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionSalesValue;
        private DevExpress.XtraPivotGrid.PivotGridField pivCollectionCashValue;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionCreditValue;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionCreditBalance;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionCompanyName;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionGSTNo;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionChequeNo;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionLocation;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionAddress1;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionAddress2;
        private DevExpress.XtraPivotGrid.PivotGridField pivInvoiceNo;
        private DevExpress.XtraPivotGrid.PivotGridField piCollectionInvoiceDate;
        private DevExpress.XtraPivotGrid.PivotGridField piPOSCollectionRemarks;
        private DevExpress.XtraEditors.SimpleButton btnPrintPreview;
        private DevExpress.XtraPivotGrid.PivotGridField piDueDate;
        private DevExpress.XtraEditors.SearchLookUpEdit schLookUpCustomerNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Label labTotalCreditBalance;
        private System.Windows.Forms.Label GCCollectionAnalysis;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.DateEdit dtPikToCollectionPOS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel FloLayPanButtonGroup;
        private DevExpress.XtraBars.Docking.DockPanel dockPaneSalesCollectionTop;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPaneSalesCollectionGroupButton;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private FrmCollectionSalesAnalysisReport.DockManager DocManCollectionSalesReport;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
    }
}
