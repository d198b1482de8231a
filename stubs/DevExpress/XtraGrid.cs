// Stand-in for the DevExpress WinForms controls (DevExpress.XtraGrid, its Views and Columns namespaces, and the
// view's DevExpress.Data.DataController), built on System.Windows.Forms. Written from the program's callers only.
// A GridControl shows its MainView in a DataGridView. The GridView keeps a DataView over its DataSource (a
// DataTable or DataView), binds its GridColumns to the data columns by FieldName (case-insensitive), shows a
// RepositoryItemCheckEdit column (or a bool column) as check boxes, writes edited cells back into the table, and
// applies DataController.FilterCriteria as a real row filter (DataView.RowFilter).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    /// <summary>The view's data handling; setting FilterCriteria filters the rows shown (null shows all).</summary>
    public class DataController
    {
        private readonly Action filterChanged;
        private CriteriaOperator filterCriteria;

        internal DataController(Action filterChanged) { this.filterChanged = filterChanged; }

        public CriteriaOperator FilterCriteria
        {
            get { return filterCriteria; }
            set { filterCriteria = value; filterChanged(); }
        }
    }
}

namespace DevExpress.XtraGrid
{
    public class ViewCollection : NotifyingCollection<BaseView> { }

    /// <summary>The grid: hosts a DataGridView showing MainView; DataSource is handed to MainView.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        internal readonly GridBox Grid;
        private object dataSource;
        private BaseView mainView;
        private int initCount;

        public GridControl()
        {
            Grid = new GridBox { Dock = DockStyle.Fill };
            Controls.Add(Grid);
            ViewCollection = new ViewCollection();
            RepositoryItems = new RepositoryItemCollection();
            // The look-and-feel object is only kept. Nothing in this stub reads it, so its skin
            // and style settings leave the grid's look unchanged, whereas in DevExpress they
            // decide how the grid is painted.
            LookAndFeel = new UserLookAndFeel();
            Size = new Size(400, 200);
        }

        public ViewCollection ViewCollection { get; private set; }
        /// <summary>The editors the grid's columns use (ColumnEdit).</summary>
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; if (mainView != null) mainView.BindData(value); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                if (mainView != null) mainView.Detach(Grid);
                mainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                if (value.GridControl != this) value.GridControl = this;
                if (dataSource != null) value.BindData(dataSource);
                if (initCount == 0) value.Attach(Grid);
            }
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0 && mainView != null) mainView.Attach(Grid);
        }
    }

    /// <summary>The DataGridView inside a GridControl, with the behaviour the view asks of it.</summary>
    internal sealed class GridBox : DataGridView
    {
        internal GridView View;

        public GridBox()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            MultiSelect = false;
            RowHeadersWidth = 24;
            BackgroundColor = SystemColors.Window;
            // A value the column cannot take keeps the cell in edit with the reason shown, as the real grid does.
            DataError += (s, e) =>
            {
                e.ThrowException = false;
                e.Cancel = true;
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Exception != null)
                    Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = e.Exception.Message;
            };
            CellEndEdit += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "";
                DataRowView rv = Rows[e.RowIndex].DataBoundItem as DataRowView;
                BeginInvoke(new Action(() => DropNoOpChange(rv)));
            };
            // Check boxes post their value at once.
            CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (IsCurrentCellDirty && CurrentCell is DataGridViewCheckBoxCell) CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            CellFormatting += (s, e) => { if (View != null && e.RowIndex >= 0 && Rows[e.RowIndex].IsNewRow) View.FormatNewRow(e.CellStyle); };
            CurrentCellChanged += (s, e) => { if (View != null) View.OnGridFocusChanged(this); };
            DataBindingComplete += (s, e) => ScheduleSync();
            VisibleChanged += (s, e) => ScheduleSync();
            HandleCreated += (s, e) => ScheduleSync();
        }

        internal void ScheduleSync()
        {
            if (View == null || !View.HasPendingFocus || !IsHandleCreated || !Visible) return;
            BeginInvoke(new Action(() => { if (View != null) View.SyncFocus(this); }));
        }

        /// <summary>Leaving the grid posts the edited cell and ends the row edit, so the DataTable holds the change.</summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            PostEdit();
        }

        internal void PostEdit()
        {
            if (IsCurrentCellInEditMode) { if (IsCurrentCellDirty) EndEdit(); else CancelEdit(); }
            PostRow();
            if (CurrentRow != null) DropNoOpChange(CurrentRow.DataBoundItem as DataRowView);
        }

        /// <summary>A row whose values all equal their originals again counts as unchanged (some DataGridViews write an
        /// unedited cell back on leaving it).</summary>
        private static void DropNoOpChange(DataRowView rv)
        {
            DataRow r = rv == null ? null : rv.Row;
            if (r == null || r.RowState != DataRowState.Modified || r.HasVersion(DataRowVersion.Proposed)) return;
            if (r.Table.Columns.Cast<DataColumn>().All(c => Equals(r[c, DataRowVersion.Original], r[c, DataRowVersion.Current]))) r.RejectChanges();
        }

        private void PostRow()
        {
            if (DataSource == null || BindingContext == null || (CurrentRow != null && CurrentRow.IsNewRow)) return;
            CurrencyManager cm = BindingContext[DataSource] as CurrencyManager;
            if (cm == null || cm.Position < 0 || cm.Position >= cm.Count) return;
            DataRowView rv = cm.Current as DataRowView;
            if (rv == null || !rv.IsEdit) return;
            // A row only opened for editing stays unchanged; a typed new row or changed values are committed.
            DataRow r = rv.Row;
            bool changed = rv.IsNew || (r.HasVersion(DataRowVersion.Proposed) && r.HasVersion(DataRowVersion.Current)
                && r.Table.Columns.Cast<DataColumn>().Any(c => !Equals(r[c, DataRowVersion.Proposed], r[c, DataRowVersion.Current])));
            if (changed) cm.EndCurrentEdit(); else cm.CancelCurrentEdit();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && EnterMovesNextColumn() && MoveNextColumn()) return true;
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter && EnterMovesNextColumn() && MoveNextColumn()) return true;
            return base.ProcessDataGridViewKey(e);
        }

        private bool EnterMovesNextColumn() { return View != null && View.OptionsNavigation.EnterMoveNextColumn; }

        /// <summary>Enter moves to the next column, or to the first column of the next row.</summary>
        private bool MoveNextColumn()
        {
            DataGridViewCell cell = CurrentCell;
            if (cell == null) return false;
            if (IsCurrentCellInEditMode && !EndEdit()) return true;
            List<DataGridViewColumn> cols = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            int ci = cols.IndexOf(Columns[cell.ColumnIndex]);
            int row = cell.RowIndex;
            if (ci + 1 < cols.Count) CurrentCell = Rows[row].Cells[cols[ci + 1].Index];
            else if (row + 1 < Rows.Count) CurrentCell = Rows[row + 1].Cells[cols[0].Index];
            return true;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Always, Never }

    /// <summary>A view of a GridControl's data.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int initCount;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value == null) return;
                if (!value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
                if (value.MainView == this) Attach(value.Grid);
            }
        }

        internal bool IsInitializing { get { return initCount > 0; } }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0) Refresh(); }

        /// <summary>Shows the view in the grid control's DataGridView (when it is the main view).</summary>
        internal abstract void Attach(GridBox grid);
        internal abstract void Detach(GridBox grid);
        internal abstract void BindData(object dataSource);
        internal abstract void Refresh();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly Action changed;
        private bool allowSize = true, fixedWidth;
        private DefaultBoolean allowSort;
        internal OptionsColumn(Action changed) { this.changed = changed; }
        public bool AllowSize { get { return allowSize; } set { allowSize = value; changed(); } }
        public bool FixedWidth { get { return fixedWidth; } set { fixedWidth = value; changed(); } }
        public DefaultBoolean AllowSort { get { return allowSort; } set { allowSort = value; changed(); } }
    }

    /// <summary>A column of a GridView, bound to the data column named FieldName.</summary>
    public class GridColumn : Component
    {
        private string caption = "", fieldName = "", name = "";
        private bool visible;
        private int visibleIndex = -1, width = 75;
        private RepositoryItem columnEdit;
        internal GridView View;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(Changed);
            DisplayFormat = new FormatInfo();
        }

        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public string Name { get { return name; } set { name = value ?? ""; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public OptionsColumn OptionsColumn { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        /// <summary>The in-place editor, e.g. a RepositoryItemCheckEdit shows the column as check boxes.</summary>
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (value && visibleIndex < 0) visibleIndex = View == null ? 0 : View.Columns.Count(c => c != this && c.Visible);
                if (!value) visibleIndex = -1;
                visible = value;
                Changed();
            }
        }

        /// <summary>Position among the shown columns; a negative index hides the column.</summary>
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value < 0 ? -1 : value; visible = value >= 0; Changed(); }
        }

        private void Changed() { if (View != null) View.Refresh(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;
        private bool adding;

        internal GridColumnCollection(GridView view) { this.view = view; }

        /// <summary>The column bound to fieldName (exact, then case-insensitive), else the column with that Name.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                return this.FirstOrDefault(c => c.FieldName == fieldName)
                    ?? this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
                    ?? this.FirstOrDefault(c => c.Name == fieldName);
            }
        }

        public void AddRange(GridColumn[] columns)
        {
            adding = true;
            try { foreach (GridColumn c in columns) Add(c); }
            finally { adding = false; }
            view.Refresh();
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            if (!adding) view.Refresh();
        }

        protected override void SetItem(int index, GridColumn item)
        {
            this[index].View = null;
            base.SetItem(index, item);
            item.View = view;
            view.Refresh();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.Refresh();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn c in this) c.View = null;
            base.ClearItems();
            view.Refresh();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { CellFocus, RowFocus, None }

    public class GridViewAppearances
    {
        internal GridViewAppearances(Action changed)
        {
            AppearanceObject[] all = { Empty = new AppearanceObject(), FocusedCell = new AppearanceObject(), FocusedRow = new AppearanceObject(),
                GroupFooter = new AppearanceObject(), GroupPanel = new AppearanceObject(), HeaderPanel = new AppearanceObject(),
                SelectedRow = new AppearanceObject(), TopNewRow = new AppearanceObject(), ViewCaption = new AppearanceObject() };
            foreach (AppearanceObject a in all) a.Changed += (s, e) => changed();
        }
        /// <summary>The area below the rows.</summary>
        public AppearanceObject Empty { get; private set; }
        public AppearanceObject FocusedCell { get; private set; }
        public AppearanceObject FocusedRow { get; private set; }
        /// <summary>Look only: the grid shows no group rows.</summary>
        public AppearanceObject GroupFooter { get; private set; }
        /// <summary>Look only: the grid shows no group panel.</summary>
        public AppearanceObject GroupPanel { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
        public AppearanceObject SelectedRow { get; private set; }
        /// <summary>The row where new rows are typed.</summary>
        public AppearanceObject TopNewRow { get; private set; }
        /// <summary>Look only: the grid shows no view caption.</summary>
        public AppearanceObject ViewCaption { get; private set; }
    }

    public class GridOptionsBehavior
    {
        private readonly Action changed;
        private DefaultBoolean allowAddRows;
        internal GridOptionsBehavior(Action changed) { this.changed = changed; }
        /// <summary>True shows a new-row line where the user can type a row that is added to the table.</summary>
        public DefaultBoolean AllowAddRows { get { return allowAddRows; } set { allowAddRows = value; changed(); } }
    }

    public class GridOptionsMenu
    {
        /// <summary>Look only: the grid has no footer summary menu.</summary>
        public DefaultBoolean ShowAddNewSummaryItem { get; set; }
    }

    public class GridOptionsNavigation
    {
        /// <summary>Enter moves to the next column (then the next row) instead of down.</summary>
        public bool EnterMoveNextColumn { get; set; }
    }

    public class GridOptionsView
    {
        /// <summary>Look only: the grid never shows a group panel.</summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        private readonly Action changed;
        private bool enableAppearanceFocusedCell = true;
        internal GridOptionsSelection(Action changed) { this.changed = changed; }
        /// <summary>Whether the focused cell takes the FocusedCell appearance (else the row's).</summary>
        public bool EnableAppearanceFocusedCell { get { return enableAppearanceFocusedCell; } set { enableAppearanceFocusedCell = value; changed(); } }
    }

    /// <summary>The table view: columns, focused row, options and appearance over a DataView of the data.</summary>
    public class GridView : BaseView
    {
        private GridBox grid;
        private DataView data;
        private string baseFilter = "";
        private int focusedIndex = -1;
        private bool pendingFocus, pendingEditor, populating;
        private DrawFocusRectStyle focusRectStyle = DrawFocusRectStyle.CellFocus;
        private ScrollVisibility vertScrollVisibility;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            Appearance = new GridViewAppearances(Refresh);
            OptionsBehavior = new GridOptionsBehavior(Refresh);
            OptionsMenu = new GridOptionsMenu();
            OptionsNavigation = new GridOptionsNavigation();
            OptionsView = new GridOptionsView();
            OptionsSelection = new GridOptionsSelection(Refresh);
            DataController = new DataController(ApplyFilter);
        }

        public GridColumnCollection Columns { get; private set; }
        public GridViewAppearances Appearance { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsNavigation OptionsNavigation { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public DataController DataController { get; private set; }

        /// <summary>RowFocus highlights the whole focused row.</summary>
        public DrawFocusRectStyle FocusRectStyle { get { return focusRectStyle; } set { focusRectStyle = value; Refresh(); } }
        /// <summary>Never hides the vertical scroll bar; Auto/Always show it when rows overflow.</summary>
        public ScrollVisibility VertScrollVisibility { get { return vertScrollVisibility; } set { vertScrollVisibility = value; Refresh(); } }

        /// <summary>The shown columns in their order.</summary>
        public ReadOnlyCollection<GridColumn> VisibleColumns
        {
            get
            {
                return Columns.Select((c, i) => new { c, i }).Where(x => x.c.Visible)
                    .OrderBy(x => x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList().AsReadOnly();
            }
        }

        /// <summary>Focuses the last row (keeping the focused column).</summary>
        public void MoveLastVisible()
        {
            if (data == null || data.Count == 0) return;
            focusedIndex = data.Count - 1;
            pendingFocus = true;
            if (grid != null) grid.ScheduleSync();
        }

        /// <summary>Opens the in-place editor of the focused cell (once the grid is on screen).</summary>
        public void ShowEditor()
        {
            pendingEditor = true;
            if (grid != null) grid.ScheduleSync();
        }

        /// <summary>The focused row's value of the column's field (null when no row is focused).</summary>
        public object GetFocusedRowCellValue(GridColumn column)
        {
            DataRowView row = FocusedRowView;
            string field = column == null ? null : ResolveField(column.FieldName);
            return row == null || field == null ? null : row[field];
        }

        internal DataRowView FocusedRowView
        {
            get { return data != null && focusedIndex >= 0 && focusedIndex < data.Count ? data[focusedIndex] : null; }
        }

        internal bool HasPendingFocus { get { return pendingFocus || pendingEditor; } }

        internal void FocusRow(DataRow row)
        {
            if (data == null) return;
            focusedIndex = data.Count > 0 ? 0 : -1;
            for (int i = 0; row != null && i < data.Count; i++)
                if (data[i].Row == row) { focusedIndex = i; break; }
            pendingFocus = focusedIndex >= 0;
            if (grid != null) grid.ScheduleSync();
        }

        /// <summary>A DataView over a DataTable / DataView / DataSet (first table) source; null for none.</summary>
        internal static DataView CreateView(object source)
        {
            if (source == null) return null;
            DataTable table = source as DataTable;
            if (table != null) return new DataView(table);
            DataView view = source as DataView;
            // A DataView source is copied here (its table, RowFilter, Sort and RowStateFilter)
            // rather than bound itself. Later changes to the caller's DataView therefore do not
            // reach the grid in this stub, unlike DevExpress, which works on the list it is given.
            if (view != null) return new DataView(view.Table, view.RowFilter, view.Sort, view.RowStateFilter);
            DataSet set = source as DataSet;
            if (set != null) return set.Tables.Count > 0 ? new DataView(set.Tables[0]) : null;
            // Any other source throws in this stub, unlike DevExpress, whose grid also binds lists
            // and collections of objects such as a List<T>.
            throw new NotSupportedException("The grid shows a DataTable, DataView or DataSet, not " + source.GetType().Name + ".");
        }

        internal override void BindData(object dataSource)
        {
            if (grid != null && grid.DataSource != null) grid.PostEdit();
            data = CreateView(dataSource);
            baseFilter = data == null ? "" : data.RowFilter;
            if (data != null && Columns.Count == 0) PopulateColumns();
            ApplyFilter();
            focusedIndex = data != null && data.Count > 0 ? 0 : -1;
            Refresh();
        }

        /// <summary>With no columns defined, one visible column per data column.</summary>
        private void PopulateColumns()
        {
            populating = true;
            try
            {
                foreach (DataColumn dc in data.Table.Columns)
                    Columns.Add(new GridColumn { FieldName = dc.ColumnName, Caption = dc.ColumnName, Name = "col" + dc.ColumnName, Visible = true });
            }
            finally { populating = false; }
        }

        private void ApplyFilter()
        {
            if (data == null) return;
            CriteriaOperator criteria = DataController.FilterCriteria;
            string filter = ReferenceEquals(criteria, null) ? "" : criteria.ToRowFilter();
            if (baseFilter.Length > 0 && filter.Length > 0) filter = "(" + baseFilter + ") AND (" + filter + ")";
            else if (filter.Length == 0) filter = baseFilter;
            if (data.RowFilter == filter) return;
            GridBox g = grid;
            // The shown rows are bound afresh (a DataGridView does not always follow a filter change on its own).
            if (g != null && ReferenceEquals(g.DataSource, data)) { g.PostEdit(); g.DataSource = null; }
            data.RowFilter = filter;
            if (focusedIndex >= data.Count) focusedIndex = data.Count - 1;
            if (focusedIndex < 0 && data.Count > 0) focusedIndex = 0;
            if (g != null && !IsInitializing) { BuildColumns(g); g.DataSource = data; }
        }

        private string ResolveField(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName)) return null;
            if (data == null) return fieldName;
            return data.Table.Columns.Contains(fieldName) ? data.Table.Columns[fieldName].ColumnName : null;
        }

        internal override void Attach(GridBox g)
        {
            grid = g;
            g.View = this;
            Refresh();
        }

        internal override void Detach(GridBox g)
        {
            if (grid != g) return;
            g.PostEdit();
            g.View = null;
            g.DataSource = null;
            g.Columns.Clear();
            grid = null;
        }

        /// <summary>Puts options, appearance, columns and data in force on the grid.</summary>
        internal override void Refresh()
        {
            GridBox g = grid;
            if (g == null || IsInitializing || populating) return;
            g.AllowUserToAddRows = OptionsBehavior.AllowAddRows == DefaultBoolean.True && data != null;
            // Only RowFocus changes the selection mode, so None behaves as CellFocus in this stub,
            // while in DevExpress None draws no focus rectangle.
            g.SelectionMode = focusRectStyle == DrawFocusRectStyle.RowFocus ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            g.ScrollBars = vertScrollVisibility == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both;

            AppearanceObject header = Appearance.HeaderPanel;
            g.EnableHeadersVisualStyles = !(header.HasFont || header.HasForeColor || header.HasBackColor);
            header.ApplyTo(g.ColumnHeadersDefaultCellStyle);
            if (Appearance.Empty.HasBackColor) g.BackgroundColor = Appearance.Empty.BackColor;
            AppearanceObject focus = g.SelectionMode == DataGridViewSelectionMode.CellSelect && OptionsSelection.EnableAppearanceFocusedCell
                && Appearance.FocusedCell.HasBackColor ? Appearance.FocusedCell
                : Appearance.FocusedRow.HasBackColor ? Appearance.FocusedRow : Appearance.SelectedRow;
            if (focus.HasBackColor) g.DefaultCellStyle.SelectionBackColor = focus.BackColor;
            if (focus.HasForeColor) g.DefaultCellStyle.SelectionForeColor = focus.ForeColor;

            bool same = g.Columns.Count == VisibleColumns.Count && VisibleColumns.Select((c, i) => g.Columns[i].Tag == c).All(x => x);
            if (!same || !ReferenceEquals(g.DataSource, data))
            {
                g.DataSource = null;
                g.Columns.Clear();
            }
            BuildColumns(g);
            if (!ReferenceEquals(g.DataSource, data)) g.DataSource = data;
            g.ScheduleSync();
        }

        private void BuildColumns(GridBox g)
        {
            List<GridColumn> shown = VisibleColumns.ToList();
            for (int i = 0; i < shown.Count; i++)
            {
                GridColumn col = shown[i];
                string field = ResolveField(col.FieldName);
                DataColumn dc = field != null && data != null ? data.Table.Columns[field] : null;
                // RepositoryItemCheckEdit is the only column editor this stub honours. Any other
                // ColumnEdit still gives a plain text box column, whereas DevExpress edits the
                // cell with that repository item.
                bool check = col.ColumnEdit is RepositoryItemCheckEdit || (dc != null && dc.DataType == typeof(bool));
                DataGridViewColumn c = i < g.Columns.Count ? g.Columns[i] : null;
                if (c == null || (c is DataGridViewCheckBoxColumn) != check)
                {
                    if (c != null) g.Columns.RemoveAt(i);
                    c = check ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    g.Columns.Insert(i, c);
                }
                c.Tag = col;
                c.Name = col.Name.Length > 0 ? col.Name : col.FieldName;
                c.HeaderText = col.Caption.Length > 0 ? col.Caption : col.FieldName;
                c.DataPropertyName = field ?? "";
                c.ReadOnly = field == null;
                c.Width = col.Width > 0 ? col.Width : 75;
                c.Resizable = col.OptionsColumn.AllowSize && !col.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                c.SortMode = col.OptionsColumn.AllowSort == DefaultBoolean.False ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
                c.DefaultCellStyle.Format = col.DisplayFormat.FormatType != FormatType.None ? col.DisplayFormat.FormatString : "";
            }
            while (g.Columns.Count > shown.Count) g.Columns.RemoveAt(g.Columns.Count - 1);
        }

        internal void FormatNewRow(DataGridViewCellStyle style)
        {
            if (Appearance.TopNewRow.HasBackColor) style.BackColor = Appearance.TopNewRow.BackColor;
        }

        internal void OnGridFocusChanged(GridBox g)
        {
            if (pendingFocus || g.CurrentCell == null) return;
            int row = g.CurrentCell.RowIndex;
            if (row >= 0 && data != null && row < data.Count) focusedIndex = row;
        }

        /// <summary>Applies a pending MoveLastVisible/ShowEditor once the grid is shown.</summary>
        internal void SyncFocus(GridBox g)
        {
            if (g != grid || !g.IsHandleCreated || !g.Visible) return;
            if (pendingFocus)
            {
                pendingFocus = false;
                if (focusedIndex >= 0 && focusedIndex < g.Rows.Count && g.Columns.Count > 0)
                {
                    int column = g.CurrentCell != null ? g.CurrentCell.ColumnIndex : g.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;
                    g.CurrentCell = g.Rows[focusedIndex].Cells[column];
                }
            }
            if (pendingEditor)
            {
                pendingEditor = false;
                if (g.CurrentCell != null) { g.Focus(); g.BeginEdit(true); }
            }
        }
    }
}
