// Stand-in for the DevExpress WinForms controls (PivotGridControl and its fields), built on
// System.Windows.Forms. Only the types and members the program's report forms use are here.
// The grid groups its DataSource by the Row-area and Column-area fields, sums the Data-area
// fields (row/column totals and grand totals), shows a field list, saves/restores its layout as
// plain XML, saves/loads a .dat data file, previews for printing and exports to six formats.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.Utils
{
    /// <summary>What a layout save/restore covers. FullLayout: every stored field property.</summary>
    public class OptionsLayoutBase
    {
        static readonly OptionsLayoutBase fullLayout = new OptionsLayoutBase();

        public static OptionsLayoutBase FullLayout { get { return fullLayout; } }
    }
}

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea = 0, ColumnArea = 1, FilterArea = 2, DataArea = 3 }

    public enum PivotSortOrder { Ascending = 0, Descending = 1 }

    /// <summary>The appearances a field carries (used when drawing and exporting its cells).</summary>
    public class PivotGridFieldAppearances
    {
        readonly AppearanceObject cell = new AppearanceObject();
        readonly AppearanceObject cellGrandTotal = new AppearanceObject();
        readonly AppearanceObject cellTotal = new AppearanceObject();
        readonly AppearanceObject header = new AppearanceObject();
        readonly AppearanceObject value = new AppearanceObject();
        readonly AppearanceObject valueGrandTotal = new AppearanceObject();
        readonly AppearanceObject valueTotal = new AppearanceObject();

        public AppearanceObject Cell { get { return cell; } }
        public AppearanceObject CellGrandTotal { get { return cellGrandTotal; } }
        public AppearanceObject CellTotal { get { return cellTotal; } }
        public AppearanceObject Header { get { return header; } }
        public AppearanceObject Value { get { return value; } }
        public AppearanceObject ValueGrandTotal { get { return valueGrandTotal; } }
        public AppearanceObject ValueTotal { get { return valueTotal; } }
    }

    /// <summary>One field of the pivot: a data column placed in an area.</summary>
    public class PivotGridField
    {
        PivotArea area = PivotArea.FilterArea;
        int areaIndex = -1;
        bool visible = true;
        string fieldName = "";
        string caption = "";
        PivotSortOrder sortOrder = PivotSortOrder.Ascending;
        readonly PivotGridFieldAppearances appearance = new PivotGridFieldAppearances();
        readonly FormatInfo cellFormat = new FormatInfo();
        readonly FormatInfo valueFormat = new FormatInfo();

        public PivotGridField() { Width = 100; DisplayFolder = ""; Name = ""; }

        public PivotGridField(string fieldName, PivotArea area) : this()
        {
            FieldName = fieldName;
            this.area = area;
        }

        internal PivotGridControl Owner { get; set; }

        public string Name { get; set; }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; Changed(); }
        }

        /// <summary>The caption shown on headers; the field name when no caption is set.</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Changed(); }
        }

        internal string DisplayText { get { return caption.Length > 0 ? caption : fieldName; } }

        public PivotArea Area
        {
            get { return area; }
            set { if (area == value) return; area = value; Changed(); }
        }

        /// <summary>Position among the visible fields of the same area (ties keep collection order).</summary>
        public int AreaIndex
        {
            get { return areaIndex; }
            // Setting AreaIndex here only stores the number, so two fields of one area can share
            // an index, and FieldsInArea then falls back to their order in Fields. In DevExpress
            // the setter moves the field and renumbers the other fields of its area.
            set { areaIndex = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { if (visible == value) return; visible = value; Changed(); }
        }

        /// <summary>Folder the field is listed under in the field list.</summary>
        public string DisplayFolder { get; set; }

        public PivotSortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; Changed(); }
        }

        public int Width { get; set; }

        public FormatInfo CellFormat { get { return cellFormat; } }

        public FormatInfo ValueFormat { get { return valueFormat; } }

        public PivotGridFieldAppearances Appearance { get { return appearance; } }

        void Changed()
        {
            if (Owner != null) Owner.OnFieldChanged();
        }

        public override string ToString() { return DisplayText; }
    }

    public class PivotGridFieldCollection : IEnumerable<PivotGridField>
    {
        readonly List<PivotGridField> list = new List<PivotGridField>();
        readonly PivotGridControl owner;

        internal PivotGridFieldCollection(PivotGridControl owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }

        public PivotGridField this[int index] { get { return list[index]; } }

        /// <summary>The field with this Name, else with this FieldName (case-insensitive), else null.</summary>
        public PivotGridField this[string name]
        {
            get
            {
                foreach (PivotGridField f in list)
                    if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return f;
                foreach (PivotGridField f in list)
                    if (string.Equals(f.FieldName, name, StringComparison.OrdinalIgnoreCase)) return f;
                return null;
            }
        }

        public void Add(PivotGridField field)
        {
            if (field == null || list.Contains(field)) return;
            field.Owner = owner;
            list.Add(field);
            owner.OnFieldChanged();
        }

        public void AddRange(PivotGridField[] fields)
        {
            if (fields == null) return;
            foreach (PivotGridField f in fields) Add(f);
        }

        public void Remove(PivotGridField field)
        {
            if (list.Remove(field)) { field.Owner = null; owner.OnFieldChanged(); }
        }

        internal int IndexOf(PivotGridField field) { return list.IndexOf(field); }

        public IEnumerator<PivotGridField> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>The grid-level appearances (drawing uses Cell, FieldHeader, FieldValue, totals and Empty).</summary>
    public class PivotGridAppearances
    {
        readonly Dictionary<string, AppearanceObject> items = new Dictionary<string, AppearanceObject>();

        AppearanceObject Get(string name)
        {
            AppearanceObject a;
            if (!items.TryGetValue(name, out a)) { a = new AppearanceObject(); items[name] = a; }
            return a;
        }

        public AppearanceObject Cell { get { return Get("Cell"); } }
        public AppearanceObject ColumnHeaderArea { get { return Get("ColumnHeaderArea"); } }
        public AppearanceObject CustomTotalCell { get { return Get("CustomTotalCell"); } }
        public AppearanceObject DataHeaderArea { get { return Get("DataHeaderArea"); } }
        public AppearanceObject Empty { get { return Get("Empty"); } }
        public AppearanceObject ExpandButton { get { return Get("ExpandButton"); } }
        public AppearanceObject FieldHeader { get { return Get("FieldHeader"); } }
        public AppearanceObject FieldValue { get { return Get("FieldValue"); } }
        public AppearanceObject FieldValueGrandTotal { get { return Get("FieldValueGrandTotal"); } }
        public AppearanceObject FieldValueTotal { get { return Get("FieldValueTotal"); } }
        public AppearanceObject FilterHeaderArea { get { return Get("FilterHeaderArea"); } }
        public AppearanceObject FilterSeparator { get { return Get("FilterSeparator"); } }
        public AppearanceObject FocusedCell { get { return Get("FocusedCell"); } }
        public AppearanceObject GrandTotalCell { get { return Get("GrandTotalCell"); } }
        public AppearanceObject HeaderArea { get { return Get("HeaderArea"); } }
        public AppearanceObject HeaderFilterButton { get { return Get("HeaderFilterButton"); } }
        public AppearanceObject HeaderFilterButtonActive { get { return Get("HeaderFilterButtonActive"); } }
        public AppearanceObject HeaderGroupLine { get { return Get("HeaderGroupLine"); } }
        public AppearanceObject Lines { get { return Get("Lines"); } }
        public AppearanceObject RowHeaderArea { get { return Get("RowHeaderArea"); } }
        public AppearanceObject SelectedCell { get { return Get("SelectedCell"); } }
        public AppearanceObject TotalCell { get { return Get("TotalCell"); } }
    }

    /// <summary>What printing and exporting include.</summary>
    public class PivotGridOptionsPrint
    {
        /// <summary>Data field headers (top-left corner) printed/exported unless False.</summary>
        public DefaultBoolean PrintDataHeaders { get; set; }
        /// <summary>Filter-area field headers printed/exported (as a first line) unless False.</summary>
        public DefaultBoolean PrintFilterHeaders { get; set; }
        /// <summary>Column header rows repeated at the top of every printed page.</summary>
        public bool PrintHeadersOnEveryPage { get; set; }
    }

    public class PivotGridOptionsView
    {
        readonly PivotGridControl owner;
        bool showRowTotals = true;

        internal PivotGridOptionsView(PivotGridControl owner) { this.owner = owner; }

        /// <summary>Total rows after each outer row-field value (for values with more than one nested value).</summary>
        public bool ShowRowTotals
        {
            get { return showRowTotals; }
            set { showRowTotals = value; owner.OnFieldChanged(); }
        }

        /// <summary>
        /// In this stub, column totals, row grand totals and column grand totals are fixed on and
        /// cannot be turned off. DevExpress exposes them as public settable options, each true by
        /// default.
        /// </summary>
        internal bool ShowColumnTotals { get { return true; } }
        internal bool ShowRowGrandTotals { get { return true; } }
        internal bool ShowColumnGrandTotals { get { return true; } }
    }

    public class PivotGridOptionsLayoutColumns
    {
        /// <summary>When true, layout entries for fields the grid does not define are dropped on restore;
        /// when false, such fields are created.</summary>
        public bool RemoveOldColumns { get; set; }
    }

    public class PivotGridOptionsLayout : OptionsLayoutBase
    {
        readonly PivotGridOptionsLayoutColumns columns = new PivotGridOptionsLayoutColumns();

        public PivotGridOptionsLayoutColumns Columns { get { return columns; } }

        /// <summary>Kept for the callers; this stand-in has no format rules to store.</summary>
        public bool StoreFormatRules { get; set; }
    }

    public class CustomExportCellEventArgs : EventArgs
    {
        readonly AppearanceObject appearance;
        internal CustomExportCellEventArgs(AppearanceObject appearance) { this.appearance = appearance; }
        /// <summary>The exported cell's appearance; BackColor/ForeColor set here are written.</summary>
        public AppearanceObject Appearance { get { return appearance; } }
    }

    public class CustomExportFieldValueEventArgs : EventArgs
    {
        readonly AppearanceObject appearance;
        internal CustomExportFieldValueEventArgs(AppearanceObject appearance) { this.appearance = appearance; }
        public AppearanceObject Appearance { get { return appearance; } }
    }

    public class CustomExportHeaderEventArgs : EventArgs
    {
        readonly AppearanceObject appearance;
        internal CustomExportHeaderEventArgs(AppearanceObject appearance) { this.appearance = appearance; }
        public AppearanceObject Appearance { get { return appearance; } }
    }

    /// <summary>
    /// The pivot grid: a filter-header strip above an owner-drawn, scrollable table of the pivot.
    /// </summary>
    public class PivotGridControl : Control, ISupportInitialize
    {
        readonly PivotGridFieldCollection fields;
        readonly PivotGridAppearances appearance = new PivotGridAppearances();
        readonly PivotGridOptionsPrint optionsPrint = new PivotGridOptionsPrint();
        readonly PivotGridOptionsView optionsView;
        readonly PivotGridOptionsLayout optionsLayout = new PivotGridOptionsLayout();
        readonly DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel;
        readonly FlowLayoutPanel filterStrip;
        readonly PivotTableView view;
        object dataSource;
        DataTable table;
        int initCount;
        bool dirty = true;
        PivotTableModel model;
        DevExpress.XtraPivotGrid.Customization.CustomizationForm customizationForm;
        DevExpress.XtraEditors.Controls.BorderStyles borderStyle;

        public PivotGridControl()
        {
            fields = new PivotGridFieldCollection(this);
            optionsView = new PivotGridOptionsView(this);
            lookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();
            BackColor = SystemColors.Window;

            view = new PivotTableView(this) { Dock = DockStyle.Fill };
            filterStrip = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                Padding = new Padding(2),
                BackColor = Color.FromArgb(235, 235, 235)
            };
            Controls.Add(view);
            Controls.Add(filterStrip);

            ContextMenu menu = new ContextMenu();
            menu.MenuItems.Add("Show Field List", delegate { FieldsCustomization(); });
            menu.MenuItems.Add("Reload Data", delegate { RefreshData(); });
            view.ContextMenu = menu;
            filterStrip.ContextMenu = menu;
        }

        public PivotGridFieldCollection Fields { get { return fields; } }

        public PivotGridAppearances Appearance { get { return appearance; } }

        public PivotGridOptionsPrint OptionsPrint { get { return optionsPrint; } }

        public PivotGridOptionsView OptionsView { get { return optionsView; } }

        public PivotGridOptionsLayout OptionsLayout { get { return optionsLayout; } }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return borderStyle; }
            // Every BorderStyles value except NoBorder gives the same thin gray line around the
            // table here, whereas DevExpress draws each border style in its own way.
            set { borderStyle = value; view.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public event EventHandler<CustomExportCellEventArgs> CustomExportCell;
        public event EventHandler<CustomExportFieldValueEventArgs> CustomExportFieldValue;
        public event EventHandler<CustomExportHeaderEventArgs> CustomExportHeader;

        /// <summary>A DataTable, DataView, DataSet (first table), PivotFileDataSource or other IListSource
        /// giving a DataView. A PivotFileDataSource also brings the field layout saved with it.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                DevExpress.Data.PivotGrid.PivotFileDataSource file = value as DevExpress.Data.PivotGrid.PivotFileDataSource;
                if (file != null && !string.IsNullOrEmpty(file.LayoutXml))
                    PivotLayoutSerializer.Restore(this, file.LayoutXml, false);
                table = ResolveTable(value);
                RefreshData();
            }
        }

        internal DataTable DataTable { get { return table; } }

        static DataTable ResolveTable(object source)
        {
            if (source == null) return null;
            DataTable t = source as DataTable;
            if (t != null) return t;
            DataView v = source as DataView;
            if (v != null) return v.ToTable();
            DataSet ds = source as DataSet;
            // A DataSet here always yields its first table, whereas DevExpress picks the table
            // named by the grid's DataMember.
            if (ds != null) return ds.Tables.Count > 0 ? ds.Tables[0] : null;
            DevExpress.Data.PivotGrid.PivotFileDataSource file = source as DevExpress.Data.PivotGrid.PivotFileDataSource;
            if (file != null) return file.Table;
            IListSource ls = source as IListSource;
            if (ls != null)
            {
                IList list = ls.GetList();
                DataView lv = list as DataView;
                if (lv != null) return lv.ToTable();
            }
            // A list of plain objects, or an IListSource whose list is not a DataView, throws
            // here. DevExpress binds such lists and reads the items' properties as fields.
            throw new ArgumentException("PivotGridControl.DataSource: unsupported source type " + source.GetType().FullName);
        }

        /// <summary>Regroups the data and redraws.</summary>
        public void RefreshData()
        {
            dirty = true;
            if (initCount > 0 || view == null) return;
            model = null;
            UpdateFilterStrip();
            view.ModelChanged();
            if (customizationForm != null && !customizationForm.IsDisposed) customizationForm.RefreshLists();
        }

        internal void OnFieldChanged() { RefreshData(); }

        /// <summary>Holds back regrouping while many field properties change.</summary>
        internal void BeginUpdate() { initCount++; }

        internal void EndUpdate()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) RefreshData();
        }

        /// <summary>The pivot as shown on screen.</summary>
        internal PivotTableModel Model
        {
            get
            {
                if (model == null || dirty)
                {
                    model = PivotTableModel.Build(this, false);
                    dirty = false;
                }
                return model;
            }
        }

        internal List<PivotGridField> FieldsInArea(PivotArea area, bool visibleOnly)
        {
            List<PivotGridField> result = new List<PivotGridField>();
            foreach (PivotGridField f in fields)
                if (f.Area == area && (!visibleOnly || f.Visible)) result.Add(f);
            // Stable order by AreaIndex, then by position in Fields.
            result.Sort(delegate (PivotGridField a, PivotGridField b)
            {
                int c = a.AreaIndex.CompareTo(b.AreaIndex);
                return c != 0 ? c : fields.IndexOf(a).CompareTo(fields.IndexOf(b));
            });
            return result;
        }

        /// <summary>Renumbers AreaIndex 0..n-1 over the visible fields of an area, keeping their order.</summary>
        internal void NormalizeAreaIndexes(PivotArea area)
        {
            int initSave = initCount;
            initCount++;
            try
            {
                List<PivotGridField> list = FieldsInArea(area, true);
                for (int i = 0; i < list.Count; i++) list[i].AreaIndex = i;
            }
            finally { initCount = initSave; }
        }

        void UpdateFilterStrip()
        {
            filterStrip.SuspendLayout();
            filterStrip.Controls.Clear();
            List<PivotGridField> filters = FieldsInArea(PivotArea.FilterArea, true);
            Font font = PivotPainter.ResolveFont(appearance.FieldHeader, Font);
            if (filters.Count == 0)
            {
                filterStrip.Controls.Add(new Label { AutoSize = true, Text = "Drop Filter Fields Here", ForeColor = Color.Gray, Font = font, Margin = new Padding(4) });
            }
            foreach (PivotGridField f in filters)
            {
                Label l = new Label
                {
                    AutoSize = true,
                    Text = f.DisplayText,
                    Font = font,
                    // Mono draws no text in a bordered label through TextRenderer (the program turns
                    // compatible text rendering off).
                    UseCompatibleTextRendering = true,
                    BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
                    BackColor = Color.FromArgb(250, 250, 250),
                    Padding = new Padding(4, 2, 4, 2),
                    Margin = new Padding(3)
                };
                filterStrip.Controls.Add(l);
            }
            filterStrip.ResumeLayout();
        }

        // ---- field list ----

        /// <summary>Opens the field list (customisation form) for this grid.</summary>
        public void FieldsCustomization()
        {
            if (customizationForm == null || customizationForm.IsDisposed)
                customizationForm = new DevExpress.XtraPivotGrid.Customization.CustomizationForm(this);
            Form owner = FindForm();
            if (owner != null && customizationForm.Owner == null && owner != customizationForm) customizationForm.Owner = owner;
            customizationForm.RefreshLists();
            if (!customizationForm.Visible) customizationForm.Show();
            customizationForm.BringToFront();
        }

        /// <summary>The field list window, or null while it has not been opened.</summary>
        public DevExpress.XtraPivotGrid.Customization.CustomizationForm CustomizationForm
        {
            get { return customizationForm != null && !customizationForm.IsDisposed ? customizationForm : null; }
        }

        // ---- layout ----

        public void SaveLayoutToXml(string xmlFile, OptionsLayoutBase options)
        {
            System.IO.File.WriteAllText(xmlFile, PivotLayoutSerializer.Save(this, options ?? OptionsLayoutBase.FullLayout), new System.Text.UTF8Encoding(false));
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            PivotLayoutSerializer.Restore(this, System.IO.File.ReadAllText(xmlFile), optionsLayout.Columns.RemoveOldColumns);
        }

        /// <summary>Writes the current data and the field layout to one file (read back by PivotFileDataSource).</summary>
        public void SavePivotGridToFile(string path)
        {
            DevExpress.Data.PivotGrid.PivotFileDataSource.Save(path, table, PivotLayoutSerializer.Save(this, OptionsLayoutBase.FullLayout));
        }

        // ---- print and export ----

        /// <summary>Shows the pivot's print preview: the print document's pages in the stand-in's preview
        /// window (Mono's PrintPreviewDialog draws landscape pages on portrait paper, cutting them off).</summary>
        public void ShowRibbonPrintPreview()
        {
            PivotTableModel m = PivotTableModel.Build(this, true);
            Form owner = FindForm();
            using (PivotPrintDocument doc = new PivotPrintDocument(this, m))
            using (PivotPrintPreviewForm dlg = new PivotPrintPreviewForm(doc))
            {
                if (owner != null) dlg.ShowDialog(owner); else dlg.ShowDialog();
            }
        }

        internal PivotTableModel BuildExportModel()
        {
            PivotTableModel m = PivotTableModel.Build(this, true);
            m.ApplyExportAppearance(this);
            return m;
        }

        internal void RaiseExportCell(AppearanceObject a) { EventHandler<CustomExportCellEventArgs> h = CustomExportCell; if (h != null) h(this, new CustomExportCellEventArgs(a)); }
        internal void RaiseExportFieldValue(AppearanceObject a) { EventHandler<CustomExportFieldValueEventArgs> h = CustomExportFieldValue; if (h != null) h(this, new CustomExportFieldValueEventArgs(a)); }
        internal void RaiseExportHeader(AppearanceObject a) { EventHandler<CustomExportHeaderEventArgs> h = CustomExportHeader; if (h != null) h(this, new CustomExportHeaderEventArgs(a)); }

        public void ExportToXlsx(string filePath, DevExpress.XtraPrinting.XlsxExportOptionsEx options)
        {
            // Only the ExportType of the options is read, and null options are accepted. The other
            // XlsxExportOptionsEx settings, which DevExpress applies to the file, have no effect
            // here.
            DevExpress.XtraExport.PivotSpreadsheetWriter.Write(BuildExportModel(), filePath, true, options == null || options.ExportType != DevExpress.Export.ExportType.DataAware);
        }

        public void ExportToXls(string filePath, DevExpress.XtraPrinting.XlsExportOptionsEx options)
        {
            // As with Xlsx, only ExportType is taken from the XlsExportOptionsEx, and its other
            // settings are ignored here, unlike in DevExpress.
            DevExpress.XtraExport.PivotSpreadsheetWriter.Write(BuildExportModel(), filePath, false, options == null || options.ExportType != DevExpress.Export.ExportType.DataAware);
        }

        public void ExportToHtml(string filePath) { DevExpress.XtraExport.PivotTextWriter.WriteHtml(BuildExportModel(), filePath, Name); }

        public void ExportToCsv(string filePath) { DevExpress.XtraExport.PivotTextWriter.WriteSeparated(BuildExportModel(), filePath, ","); }

        public void ExportToText(string filePath) { DevExpress.XtraExport.PivotTextWriter.WriteSeparated(BuildExportModel(), filePath, "\t"); }

        public void ExportToPdf(string filePath) { DevExpress.XtraExport.PivotPdfWriter.Write(BuildExportModel(), filePath); }

        // ---- ISupportInitialize ----

        void ISupportInitialize.BeginInit() { initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) RefreshData();
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); RefreshData(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && customizationForm != null && !customizationForm.IsDisposed) customizationForm.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The owner-drawn, scrollable pivot table. Clicking a row/column field header flips its sort order.</summary>
    internal class PivotTableView : ScrollableControl
    {
        readonly PivotGridControl owner;
        System.Windows.Forms.BorderStyle borderStyle = System.Windows.Forms.BorderStyle.None;

        public PivotTableView(PivotGridControl owner)
        {
            this.owner = owner;
            AutoScroll = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public System.Windows.Forms.BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        PivotPainter painter;
        PivotTableModel painted;

        public void ModelChanged()
        {
            painter = null;
            if (!IsHandleCreated) return;
            EnsurePainter();
            Invalidate();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            EnsurePainter();
        }

        PivotPainter EnsurePainter()
        {
            PivotTableModel m = owner.Model;
            if (painter == null || painted != m)
            {
                painter = new PivotPainter(owner, m);
                using (Graphics g = CreateGraphics()) painter.Measure(g);
                painted = m;
                AutoScrollMinSize = new Size(painter.TotalWidth + 2, painter.TotalHeight + 2);
            }
            return painter;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color empty = owner.Appearance.Empty.BackColor;
            e.Graphics.Clear(empty.IsEmpty ? Color.FromArgb(227, 227, 227) : empty);
            PivotPainter p = EnsurePainter();
            PivotTableModel m = painted;
            if (p.RowHeight > 0 && m.RowCount > 0)
            {
                int top = -AutoScrollPosition.Y + e.ClipRectangle.Top;
                int r0 = Math.Max(0, top / p.RowHeight);
                int r1 = Math.Min(m.RowCount, (top + e.ClipRectangle.Height) / p.RowHeight + 2);
                e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
                p.DrawRows(e.Graphics, r0, r1, 0, r0 * p.RowHeight, null);
                e.Graphics.ResetTransform();
            }
            if (borderStyle != System.Windows.Forms.BorderStyle.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            PivotPainter p = EnsurePainter();
            PivotCell c = p.HitTest(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
            if (c != null && c.Field != null && (c.Kind == PivotCellKind.RowHeader || c.Kind == PivotCellKind.ColumnHeader))
                c.Field.SortOrder = c.Field.SortOrder == PivotSortOrder.Ascending ? PivotSortOrder.Descending : PivotSortOrder.Ascending;
        }
    }
}

namespace DevExpress.XtraPivotGrid.Customization
{
    /// <summary>
    /// The field list: one list per area plus the hidden fields (listed with their folder);
    /// the buttons move the selected field to an area, hide it, or move it up/down in its area.
    /// </summary>
    public class CustomizationForm : Form
    {
        readonly PivotGridControl grid;
        readonly ListBox hiddenList, filterList, columnList, rowList, dataList;
        bool refreshing;

        internal CustomizationForm(PivotGridControl grid)
        {
            this.grid = grid;
            Text = "PivotGrid Field List";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Size = new Size(350, 650);
            MinimumSize = new Size(260, 360);
            Font = new Font(FontFamily.GenericSansSerif, 8.5f);

            hiddenList = NewList();
            filterList = NewList();
            columnList = NewList();
            rowList = NewList();
            dataList = NewList();

            TableLayoutPanel areas = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
            areas.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            areas.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            areas.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            areas.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            areas.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            areas.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            areas.Controls.Add(Caption("Filter Area"), 0, 0);
            areas.Controls.Add(Caption("Column Area"), 1, 0);
            areas.Controls.Add(filterList, 0, 1);
            areas.Controls.Add(columnList, 1, 1);
            areas.Controls.Add(Caption("Row Area"), 0, 2);
            areas.Controls.Add(Caption("Data Area"), 1, 2);
            areas.Controls.Add(rowList, 0, 3);
            areas.Controls.Add(dataList, 1, 3);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = true, Padding = new Padding(2) };
            buttons.Controls.Add(NewButton("To Rows", delegate { MoveTo(PivotArea.RowArea); }));
            buttons.Controls.Add(NewButton("To Columns", delegate { MoveTo(PivotArea.ColumnArea); }));
            buttons.Controls.Add(NewButton("To Data", delegate { MoveTo(PivotArea.DataArea); }));
            buttons.Controls.Add(NewButton("To Filter", delegate { MoveTo(PivotArea.FilterArea); }));
            buttons.Controls.Add(NewButton("Hide", delegate { HideField(Selected()); }));
            buttons.Controls.Add(NewButton("Up", delegate { Shift(-1); }));
            buttons.Controls.Add(NewButton("Down", delegate { Shift(1); }));

            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            Panel top = split.Panel1;
            top.Controls.Add(hiddenList);
            top.Controls.Add(Caption("Hidden Fields"));
            split.Panel2.Controls.Add(areas);

            Controls.Add(split);
            Controls.Add(buttons);
            Load += delegate { split.SplitterDistance = Math.Max(80, ClientSize.Height / 3); };
        }

        static Label Caption(string text)
        {
            return new Label { Text = text, Dock = DockStyle.Top, AutoSize = true, Font = new Font(FontFamily.GenericSansSerif, 8.5f, FontStyle.Bold), Padding = new Padding(0, 3, 0, 1) };
        }

        ListBox NewList()
        {
            ListBox l = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, HorizontalScrollbar = true };
            l.SelectedIndexChanged += delegate
            {
                if (refreshing || l.SelectedIndex < 0) return;
                refreshing = true;
                foreach (ListBox other in new[] { hiddenList, filterList, columnList, rowList, dataList })
                    if (other != l) other.ClearSelected();
                refreshing = false;
            };
            return l;
        }

        static Button NewButton(string text, EventHandler click)
        {
            Button b = new Button { Text = text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(2) };
            b.Click += click;
            return b;
        }

        sealed class Item
        {
            public PivotGridField Field;
            public string Text;
            public override string ToString() { return Text; }
        }

        internal void RefreshLists()
        {
            PivotGridField selected = Selected();
            refreshing = true;
            try
            {
                Fill(filterList, grid.FieldsInArea(PivotArea.FilterArea, true), false, selected);
                Fill(columnList, grid.FieldsInArea(PivotArea.ColumnArea, true), false, selected);
                Fill(rowList, grid.FieldsInArea(PivotArea.RowArea, true), false, selected);
                Fill(dataList, grid.FieldsInArea(PivotArea.DataArea, true), false, selected);
                List<PivotGridField> hidden = new List<PivotGridField>();
                foreach (PivotGridField f in grid.Fields) if (!f.Visible) hidden.Add(f);
                hidden.Sort(delegate (PivotGridField a, PivotGridField b)
                {
                    int c = string.Compare(a.DisplayFolder ?? "", b.DisplayFolder ?? "", StringComparison.CurrentCultureIgnoreCase);
                    return c != 0 ? c : string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCultureIgnoreCase);
                });
                Fill(hiddenList, hidden, true, selected);
            }
            finally { refreshing = false; }
        }

        static void Fill(ListBox list, List<PivotGridField> items, bool withFolder, PivotGridField selected)
        {
            list.BeginUpdate();
            list.Items.Clear();
            foreach (PivotGridField f in items)
            {
                string text = withFolder && !string.IsNullOrEmpty(f.DisplayFolder) ? f.DisplayFolder + " / " + f.DisplayText : f.DisplayText;
                int i = list.Items.Add(new Item { Field = f, Text = text });
                if (f == selected) list.SelectedIndex = i;
            }
            list.EndUpdate();
        }

        PivotGridField Selected()
        {
            if (hiddenList == null) return null;
            foreach (ListBox l in new[] { hiddenList, filterList, columnList, rowList, dataList })
            {
                Item it = l.SelectedItem as Item;
                if (it != null) return it.Field;
            }
            return null;
        }

        void MoveTo(PivotArea area)
        {
            PivotGridField f = Selected();
            if (f == null) return;
            grid.BeginUpdate();
            try
            {
                PivotArea old = f.Area;
                int last = grid.FieldsInArea(area, true).Count;
                f.Area = area;
                f.AreaIndex = last + 1;
                f.Visible = true;
                grid.NormalizeAreaIndexes(old);
                grid.NormalizeAreaIndexes(area);
            }
            finally { grid.EndUpdate(); }
        }

        void HideField(PivotGridField f)
        {
            if (f == null) return;
            grid.BeginUpdate();
            try
            {
                f.Visible = false;
                grid.NormalizeAreaIndexes(f.Area);
            }
            finally { grid.EndUpdate(); }
        }

        void Shift(int delta)
        {
            PivotGridField f = Selected();
            if (f == null || !f.Visible) return;
            List<PivotGridField> list = grid.FieldsInArea(f.Area, true);
            int i = list.IndexOf(f), j = i + delta;
            if (i < 0 || j < 0 || j >= list.Count) return;
            list[i] = list[j];
            list[j] = f;
            grid.BeginUpdate();
            try { for (int k = 0; k < list.Count; k++) list[k].AreaIndex = k; }
            finally { grid.EndUpdate(); }
        }
    }
}
