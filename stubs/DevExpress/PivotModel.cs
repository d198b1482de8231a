// Stand-in for the DevExpress WinForms controls (the pivot grid's engine), built on
// System.Windows.Forms and System.Drawing. Internal: the grouping/summing of the pivot into a
// table of cells, the painter shared by the screen and the print preview, the print document,
// and the layout XML serializer.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>
    /// Groups the rows of the grid's DataTable by the row fields and by the column fields into two
    /// value trees, flattens each tree into an ordered list of leaves with optional total and
    /// grand-total entries, and lays the result out as a rectangle of PivotCell entries in which
    /// every cell under a span points back to its owner. PivotPainter measures column widths from
    /// that model and draws bands of rows. The print document and the preview draw their pages
    /// through the same painter and can repeat the header rows on each page. PivotLayoutSerializer
    /// writes the fields' area, order, visibility, sort order, width and formats to an XML string,
    /// and applies such a string back between BeginUpdate and EndUpdate.
    /// </summary>
    internal enum PivotCellKind
    {
        Blank,
        FilterHeader,
        DataHeader,
        ColumnHeader,
        RowHeader,
        ColumnValue,
        RowValue,
        DataCaption,
        ValueTotal,
        ValueGrandTotal,
        Cell,
        TotalCell,
        GrandTotalCell
    }

    internal sealed class PivotCell
    {
        public PivotCellKind Kind;
        public string Text = "";
        public object Value;
        public PivotGridField Field;
        public int RowSpan = 1, ColSpan = 1;
        public int OwnerRow = -1, OwnerCol = -1;
        public Color BackColor, ForeColor;
        public bool Bold;

        public bool Covered { get { return OwnerRow >= 0; } }

        public bool IsHeader { get { return Kind == PivotCellKind.FilterHeader || Kind == PivotCellKind.DataHeader || Kind == PivotCellKind.ColumnHeader || Kind == PivotCellKind.RowHeader; } }

        public bool IsFieldValue { get { return Kind == PivotCellKind.ColumnValue || Kind == PivotCellKind.RowValue || Kind == PivotCellKind.DataCaption || Kind == PivotCellKind.ValueTotal || Kind == PivotCellKind.ValueGrandTotal; } }

        public bool IsDataCell { get { return Kind == PivotCellKind.Cell || Kind == PivotCellKind.TotalCell || Kind == PivotCellKind.GrandTotalCell; } }
    }

    /// <summary>
    /// The pivot laid out as a rectangle of cells: header rows on top (filter headers when exported,
    /// column-field headers, one row per column field's values, data-field captions), row-field
    /// values on the left, summed data cells, "X Total" rows/columns and the "Grand Total" row/column.
    /// </summary>
    internal sealed class PivotTableModel
    {
        public int RowCount, ColCount, HeaderRowCount, LeftColCount;
        public PivotCell[,] Cells;
        public List<PivotGridField> RowFields, ColumnFields, DataFields, FilterFields;
        public bool RepeatHeaders;

        sealed class Node
        {
            public object Value;
            public string Text = "";
            public int Level = -1;
            public Node Parent;
            public List<Node> Children = new List<Node>();
            public List<int> Rows = new List<int>();
            public int ValueLeaf = -1, TotalLeaf = -1;
        }

        sealed class Leaf
        {
            public Node Node;
            public bool Total, Grand;
        }

        sealed class Open
        {
            public Node Node;
            public int Row, Col;
        }

        static readonly object NullKey = new object();

        public static PivotTableModel Build(PivotGridControl grid, bool forExport)
        {
            PivotTableModel m = new PivotTableModel();
            m.RowFields = grid.FieldsInArea(PivotArea.RowArea, true);
            m.ColumnFields = grid.FieldsInArea(PivotArea.ColumnArea, true);
            m.DataFields = grid.FieldsInArea(PivotArea.DataArea, true);
            m.FilterFields = grid.FieldsInArea(PivotArea.FilterArea, true);
            m.RepeatHeaders = grid.OptionsPrint.PrintHeadersOnEveryPage;

            DataTable t = grid.DataTable;
            int n = t == null ? 0 : t.Rows.Count;
            int R = m.RowFields.Count, C = m.ColumnFields.Count, D = m.DataFields.Count;

            int[] rowCols = ColumnIndexes(t, m.RowFields);
            int[] colCols = ColumnIndexes(t, m.ColumnFields);
            int[] dataCols = ColumnIndexes(t, m.DataFields);

            Node[] innerRow = new Node[n], innerCol = new Node[n];
            Node rowRoot = BuildTree(t, n, m.RowFields, rowCols, innerRow);
            Node colRoot = BuildTree(t, n, m.ColumnFields, colCols, innerCol);

            // No row fields: one "Grand Total" row. No column fields: one plain column per data field.
            List<Leaf> rowLeaves = n == 0 ? new List<Leaf>() : Leaves(rowRoot, R, grid.OptionsView.ShowRowTotals, grid.OptionsView.ShowRowGrandTotals, true);
            List<Leaf> colLeaves = (C == 0 && D == 0) ? new List<Leaf>() : Leaves(colRoot, C, grid.OptionsView.ShowColumnTotals, grid.OptionsView.ShowColumnGrandTotals, false);

            // Geometry.
            bool filterRow = forExport && grid.OptionsPrint.PrintFilterHeaders != DefaultBoolean.False && m.FilterFields.Count > 0;
            int f = filterRow ? 1 : 0;
            int colHeaderRow = C > 0 ? f : -1;
            int valueTop = f + (C > 0 ? 1 : 0);
            int captionRow = (D > 1 || (C == 0 && D >= 1)) ? valueTop + C : -1;
            int H = valueTop + C + (captionRow >= 0 ? 1 : 0);
            if (H == f) H = f + 1;
            int L = Math.Max(R, 1);
            int P = Math.Max(D, 1);

            m.HeaderRowCount = H;
            m.LeftColCount = L;
            m.RowCount = H + rowLeaves.Count;
            m.ColCount = L + colLeaves.Count * P;
            m.Cells = new PivotCell[m.RowCount, m.ColCount];

            // Filter headers (exports only; on screen they are in the strip above the table).
            if (filterRow)
            {
                for (int i = 0; i < m.FilterFields.Count; i++)
                {
                    int c = Math.Min(i, m.ColCount - 1);
                    PivotCell cell = m.Cells[0, c];
                    if (cell == null) m.Cells[0, c] = new PivotCell { Kind = PivotCellKind.FilterHeader, Text = m.FilterFields[i].DisplayText, Field = m.FilterFields[i] };
                    else cell.Text += ", " + m.FilterFields[i].DisplayText;
                }
            }

            // Data header area (top-left corner) and column-field headers.
            if (colHeaderRow >= 0)
            {
                bool showDataHeaders = !forExport || grid.OptionsPrint.PrintDataHeaders != DefaultBoolean.False;
                if (D > 0 && showDataHeaders)
                {
                    List<string> captions = new List<string>();
                    foreach (PivotGridField df in m.DataFields) captions.Add(df.DisplayText);
                    PivotCell dh = new PivotCell { Kind = PivotCellKind.DataHeader, Text = string.Join(", ", captions.ToArray()), ColSpan = L, Field = m.DataFields[0] };
                    Place(m, colHeaderRow, 0, dh);
                }
                for (int k = 0; k < C; k++)
                {
                    int c = Math.Min(L + k, m.ColCount - 1);
                    PivotCell existing = m.Cells[colHeaderRow, c];
                    if (existing == null) m.Cells[colHeaderRow, c] = new PivotCell { Kind = PivotCellKind.ColumnHeader, Text = m.ColumnFields[k].DisplayText, Field = m.ColumnFields[k] };
                    else existing.Text += ", " + m.ColumnFields[k].DisplayText;
                }
            }

            // Row-field headers.
            for (int k = 0; k < R; k++)
                m.Cells[H - 1, k] = new PivotCell { Kind = PivotCellKind.RowHeader, Text = m.RowFields[k].DisplayText, Field = m.RowFields[k] };

            // Column values, totals and data captions.
            Open[] open = new Open[Math.Max(C, 1)];
            for (int li = 0; li < colLeaves.Count; li++)
            {
                Leaf leaf = colLeaves[li];
                int start = L + li * P;
                if (C > 0)
                {
                    if (leaf.Grand)
                    {
                        // "Grand Total" here and the " Total" suffix below are fixed English text.
                        // The DevExpress control takes these captions from its localizer, so there
                        // they follow the application's localization.
                        Place(m, valueTop, start, new PivotCell { Kind = PivotCellKind.ValueGrandTotal, Text = "Grand Total", RowSpan = C, ColSpan = P });
                        for (int k = 0; k < C; k++) open[k] = null;
                    }
                    else
                    {
                        Node[] path = PathOf(leaf.Node);
                        int upto = leaf.Total ? leaf.Node.Level : C;
                        for (int k = 0; k < upto; k++)
                        {
                            if (open[k] != null && open[k].Node == path[k])
                            {
                                Extend(m, open[k].Row, open[k].Col, 0, P);
                            }
                            else
                            {
                                Place(m, valueTop + k, start, new PivotCell { Kind = PivotCellKind.ColumnValue, Text = path[k].Text, Value = path[k].Value, Field = m.ColumnFields[k], ColSpan = P });
                                open[k] = new Open { Node = path[k], Row = valueTop + k, Col = start };
                                for (int j = k + 1; j < C; j++) open[j] = null;
                            }
                        }
                        if (leaf.Total)
                        {
                            int k = leaf.Node.Level;
                            Place(m, valueTop + k, start, new PivotCell { Kind = PivotCellKind.ValueTotal, Text = leaf.Node.Text + " Total", Value = leaf.Node.Value, Field = m.ColumnFields[k], RowSpan = C - k, ColSpan = P });
                            for (int j = k; j < C; j++) open[j] = null;
                        }
                    }
                }
                if (captionRow >= 0)
                    for (int d = 0; d < D; d++)
                        m.Cells[captionRow, start + d] = new PivotCell { Kind = PivotCellKind.DataCaption, Text = m.DataFields[d].DisplayText, Field = m.DataFields[d] };
            }

            // Row values and totals.
            Open[] ropen = new Open[Math.Max(R, 1)];
            for (int i = 0; i < rowLeaves.Count; i++)
            {
                Leaf leaf = rowLeaves[i];
                int row = H + i;
                if (leaf.Grand)
                {
                    Place(m, row, 0, new PivotCell { Kind = PivotCellKind.ValueGrandTotal, Text = "Grand Total", ColSpan = L });
                    for (int k = 0; k < ropen.Length; k++) ropen[k] = null;
                    continue;
                }
                Node[] path = PathOf(leaf.Node);
                int upto = leaf.Total ? leaf.Node.Level : R;
                for (int k = 0; k < upto; k++)
                {
                    if (ropen[k] != null && ropen[k].Node == path[k])
                    {
                        Extend(m, ropen[k].Row, ropen[k].Col, 1, 0);
                    }
                    else
                    {
                        Place(m, row, k, new PivotCell { Kind = PivotCellKind.RowValue, Text = path[k].Text, Value = path[k].Value, Field = m.RowFields[k] });
                        ropen[k] = new Open { Node = path[k], Row = row, Col = k };
                        for (int j = k + 1; j < R; j++) ropen[j] = null;
                    }
                }
                if (leaf.Total)
                {
                    int k = leaf.Node.Level;
                    Place(m, row, k, new PivotCell { Kind = PivotCellKind.ValueTotal, Text = leaf.Node.Text + " Total", Value = leaf.Node.Value, Field = m.RowFields[k], ColSpan = R - k });
                    for (int j = k; j < R; j++) ropen[j] = null;
                }
            }

            // Data cells: each source row adds to the column leaves it belongs to.
            if (rowLeaves.Count > 0 && colLeaves.Count > 0)
            {
                for (int li = 0; li < colLeaves.Count; li++)
                {
                    Leaf leaf = colLeaves[li];
                    if (leaf.Grand) leaf.Node.ValueLeaf = li;
                    else if (leaf.Total) leaf.Node.TotalLeaf = li;
                    else leaf.Node.ValueLeaf = li;
                }
                List<int>[] contributes = new List<int>[n];
                for (int r = 0; r < n; r++)
                {
                    List<int> list = new List<int>();
                    for (Node x = innerCol[r]; x != null; x = x.Parent)
                    {
                        if (x.ValueLeaf >= 0) list.Add(x.ValueLeaf);
                        if (x.TotalLeaf >= 0) list.Add(x.TotalLeaf);
                    }
                    contributes[r] = list;
                }
                object[,] values = new object[n, D];
                for (int r = 0; r < n; r++)
                    for (int d = 0; d < D; d++)
                        values[r, d] = ToNumber(Get(t, r, dataCols[d]));

                for (int i = 0; i < rowLeaves.Count; i++)
                {
                    Leaf rl = rowLeaves[i];
                    int row = H + i;
                    decimal?[] acc = new decimal?[colLeaves.Count * P];
                    if (D > 0)
                    {
                        foreach (int r in rl.Node.Rows)
                            foreach (int li in contributes[r])
                                for (int d = 0; d < D; d++)
                                {
                                    object v = values[r, d];
                                    if (v == null) continue;
                                    int idx = li * P + d;
                                    // Every data field is summed here as a decimal, and any value
                                    // that ToNumber turns into null (strings, dates, booleans and
                                    // the like) adds nothing. The DevExpress control computes each
                                    // data field's summary by its SummaryType: Sum is the default,
                                    // and Count, Average, Min, Max and others are also available.
                                    // So only Sum gives the same figures here, and counting
                                    // non-numeric values shows blanks instead of counts.
                                    try { acc[idx] = (acc[idx] ?? 0m) + (decimal)v; }
                                    catch (OverflowException) { }
                                }
                    }
                    for (int li = 0; li < colLeaves.Count; li++)
                    {
                        Leaf cl = colLeaves[li];
                        PivotCellKind kind = (rl.Grand || cl.Grand) ? PivotCellKind.GrandTotalCell : (rl.Total || cl.Total) ? PivotCellKind.TotalCell : PivotCellKind.Cell;
                        for (int d = 0; d < P; d++)
                        {
                            decimal? v = acc[li * P + d];
                            PivotGridField df = D > 0 ? m.DataFields[d] : null;
                            m.Cells[row, L + li * P + d] = new PivotCell
                            {
                                Kind = kind,
                                Field = df,
                                Value = v.HasValue ? (object)v.Value : null,
                                Text = v.HasValue ? FormatValue(v.Value, df == null ? null : df.CellFormat) : ""
                            };
                        }
                    }
                }
            }

            for (int r = 0; r < m.RowCount; r++)
                for (int c = 0; c < m.ColCount; c++)
                    if (m.Cells[r, c] == null) m.Cells[r, c] = new PivotCell { Kind = PivotCellKind.Blank };
            return m;
        }

        static int[] ColumnIndexes(DataTable t, List<PivotGridField> fields)
        {
            int[] result = new int[fields.Count];
            for (int i = 0; i < fields.Count; i++)
                // DataColumnCollection.IndexOf falls back to a case-insensitive match.
                result[i] = t == null || string.IsNullOrEmpty(fields[i].FieldName) ? -1 : t.Columns.IndexOf(fields[i].FieldName);
            return result;
        }

        static object Get(DataTable t, int row, int col)
        {
            if (t == null || col < 0) return null;
            object v = t.Rows[row][col];
            return v == DBNull.Value ? null : v;
        }

        static object ToNumber(object v)
        {
            if (v == null) return null;
            if (v is decimal) return v;
            if (v is string || v is DateTime || v is bool || v is char || v is TimeSpan || v is Guid) return null;
            IConvertible c = v as IConvertible;
            if (c == null) return null;
            try { return Convert.ToDecimal(v, CultureInfo.InvariantCulture); }
            catch (Exception) { return null; }
        }

        static Node BuildTree(DataTable t, int n, List<PivotGridField> fields, int[] cols, Node[] inner)
        {
            Node root = new Node();
            for (int r = 0; r < n; r++) root.Rows.Add(r);
            Split(root, 0, t, fields, cols, inner);
            return root;
        }

        static void Split(Node node, int level, DataTable t, List<PivotGridField> fields, int[] cols, Node[] inner)
        {
            if (level == fields.Count)
            {
                foreach (int r in node.Rows) inner[r] = node;
                return;
            }
            Dictionary<object, Node> groups = new Dictionary<object, Node>();
            foreach (int r in node.Rows)
            {
                object v = Get(t, r, cols[level]);
                object key = v ?? NullKey;
                Node child;
                if (!groups.TryGetValue(key, out child))
                {
                    child = new Node { Value = v, Level = level, Parent = node };
                    groups.Add(key, child);
                    node.Children.Add(child);
                }
                child.Rows.Add(r);
            }
            node.Children.Sort(delegate (Node a, Node b) { return CompareValues(a.Value, b.Value); });
            if (fields[level].SortOrder == PivotSortOrder.Descending) node.Children.Reverse();
            foreach (Node child in node.Children)
            {
                child.Text = FormatValue(child.Value, fields[level].ValueFormat);
                Split(child, level + 1, t, fields, cols, inner);
            }
        }

        internal static int CompareValues(object a, object b)
        {
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            object na = ToNumber(a), nb = ToNumber(b);
            if (na != null && nb != null) return ((decimal)na).CompareTo((decimal)nb);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        static List<Leaf> Leaves(Node root, int fieldCount, bool showTotals, bool showGrand, bool emptyIsGrand)
        {
            List<Leaf> list = new List<Leaf>();
            if (fieldCount == 0)
            {
                list.Add(new Leaf { Node = root, Grand = emptyIsGrand });
                return list;
            }
            Walk(root, fieldCount, showTotals, list);
            if (showGrand) list.Add(new Leaf { Node = root, Grand = true });
            return list;
        }

        static void Walk(Node node, int fieldCount, bool showTotals, List<Leaf> list)
        {
            foreach (Node child in node.Children)
            {
                if (child.Level == fieldCount - 1)
                {
                    list.Add(new Leaf { Node = child });
                }
                else
                {
                    Walk(child, fieldCount, showTotals, list);
                    // Like the real control, no total for a value holding a single nested value.
                    if (showTotals && child.Children.Count > 1) list.Add(new Leaf { Node = child, Total = true });
                }
            }
        }

        static Node[] PathOf(Node node)
        {
            Node[] path = new Node[node.Level + 1];
            for (Node x = node; x != null && x.Level >= 0; x = x.Parent) path[x.Level] = x;
            return path;
        }

        static void Place(PivotTableModel m, int row, int col, PivotCell cell)
        {
            m.Cells[row, col] = cell;
            for (int r = row; r < row + cell.RowSpan; r++)
                for (int c = col; c < col + cell.ColSpan; c++)
                    if (r != row || c != col)
                        m.Cells[r, c] = new PivotCell { Kind = cell.Kind, OwnerRow = row, OwnerCol = col };
        }

        /// <summary>Grows an owner cell by rows/cols at its bottom/right edge.</summary>
        static void Extend(PivotTableModel m, int row, int col, int addRows, int addCols)
        {
            PivotCell owner = m.Cells[row, col];
            int oldRows = owner.RowSpan, oldCols = owner.ColSpan;
            owner.RowSpan += addRows;
            owner.ColSpan += addCols;
            for (int r = row; r < row + owner.RowSpan; r++)
                for (int c = col; c < col + owner.ColSpan; c++)
                    if (r >= row + oldRows || c >= col + oldCols)
                        m.Cells[r, c] = new PivotCell { Kind = owner.Kind, OwnerRow = row, OwnerCol = col };
        }

        internal static string FormatValue(object value, FormatInfo format)
        {
            if (value == null) return "";
            if (format != null && !string.IsNullOrEmpty(format.FormatString)
                && (format.FormatType == FormatType.DateTime || format.FormatType == FormatType.Numeric)
                && value is IFormattable)
            {
                try { return ((IFormattable)value).ToString(format.FormatString, CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            if (value is DateTime)
            {
                DateTime dt = (DateTime)value;
                return dt.TimeOfDay == TimeSpan.Zero ? dt.ToString("d", CultureInfo.CurrentCulture) : dt.ToString(CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public PivotCell Owner(int row, int col)
        {
            PivotCell c = Cells[row, col];
            return c.Covered ? Cells[c.OwnerRow, c.OwnerCol] : c;
        }

        // ---- colours (shared by screen, preview and exports) ----

        internal static Color DefaultBack(PivotCellKind kind)
        {
            switch (kind)
            {
                case PivotCellKind.FilterHeader:
                case PivotCellKind.DataHeader:
                case PivotCellKind.ColumnHeader:
                case PivotCellKind.RowHeader: return Color.FromArgb(214, 214, 214);
                case PivotCellKind.ColumnValue:
                case PivotCellKind.RowValue:
                case PivotCellKind.DataCaption: return Color.FromArgb(240, 240, 240);
                case PivotCellKind.ValueTotal: return Color.FromArgb(226, 232, 242);
                case PivotCellKind.ValueGrandTotal: return Color.FromArgb(208, 218, 234);
                case PivotCellKind.TotalCell: return Color.FromArgb(240, 244, 250);
                case PivotCellKind.GrandTotalCell: return Color.FromArgb(228, 235, 246);
                default: return Color.White;
            }
        }

        static AppearanceObject FieldAppearance(PivotCell cell)
        {
            if (cell.Field == null) return null;
            PivotGridFieldAppearances a = cell.Field.Appearance;
            switch (cell.Kind)
            {
                case PivotCellKind.FilterHeader:
                case PivotCellKind.DataHeader:
                case PivotCellKind.ColumnHeader:
                case PivotCellKind.RowHeader: return a.Header;
                case PivotCellKind.ColumnValue:
                case PivotCellKind.RowValue:
                case PivotCellKind.DataCaption: return a.Value;
                case PivotCellKind.ValueTotal: return a.ValueTotal;
                case PivotCellKind.ValueGrandTotal: return a.ValueGrandTotal;
                case PivotCellKind.Cell: return a.Cell;
                case PivotCellKind.TotalCell: return a.CellTotal;
                case PivotCellKind.GrandTotalCell: return a.CellGrandTotal;
            }
            return null;
        }

        internal static Color DefaultFore(PivotCell cell)
        {
            AppearanceObject a = FieldAppearance(cell);
            if (a != null && a.Options.UseForeColor && !a.ForeColor.IsEmpty) return a.ForeColor;
            return Color.Black;
        }

        internal static bool DefaultBold(PivotCell cell)
        {
            if (cell.IsHeader || cell.Kind == PivotCellKind.ValueTotal || cell.Kind == PivotCellKind.ValueGrandTotal || cell.Kind == PivotCellKind.GrandTotalCell) return true;
            AppearanceObject a = FieldAppearance(cell);
            return a != null && a.Options.UseFont && a.Font != null && a.Font.Bold;
        }

        /// <summary>Raises CustomExportHeader / CustomExportFieldValue / CustomExportCell for every exported
        /// cell and keeps the colours the handlers leave in e.Appearance.</summary>
        public void ApplyExportAppearance(PivotGridControl grid)
        {
            for (int r = 0; r < RowCount; r++)
                for (int c = 0; c < ColCount; c++)
                {
                    PivotCell cell = Cells[r, c];
                    if (cell.Covered) continue;
                    Color back = DefaultBack(cell.Kind), fore = DefaultFore(cell);
                    cell.Bold = DefaultBold(cell);
                    if (cell.Kind != PivotCellKind.Blank)
                    {
                        AppearanceObject a = new AppearanceObject();
                        a.BackColor = back;
                        a.ForeColor = fore;
                        if (cell.IsHeader) grid.RaiseExportHeader(a);
                        else if (cell.IsFieldValue) grid.RaiseExportFieldValue(a);
                        else grid.RaiseExportCell(a);
                        if (!a.BackColor.IsEmpty) back = a.BackColor;
                        if (!a.ForeColor.IsEmpty) fore = a.ForeColor;
                    }
                    cell.BackColor = back;
                    cell.ForeColor = fore;
                }
        }
    }

    /// <summary>Draws a PivotTableModel (screen and print preview).</summary>
    internal sealed class PivotPainter
    {
        static readonly Dictionary<Font, Font> boldFonts = new Dictionary<Font, Font>();
        readonly PivotGridControl grid;
        readonly PivotTableModel m;
        public int[] ColWidths;
        public int[] ColLefts;
        public int RowHeight;
        public int TotalWidth, TotalHeight;
        Font normal, bold;

        public PivotPainter(PivotGridControl grid, PivotTableModel model)
        {
            this.grid = grid;
            m = model;
        }

        public static Font ResolveFont(AppearanceObject a, Font fallback)
        {
            if (a != null && a.Options.UseFont && a.Font != null) return a.Font;
            return fallback;
        }

        static Font BoldOf(Font f)
        {
            if (f.Bold) return f;
            lock (boldFonts)
            {
                Font b;
                if (!boldFonts.TryGetValue(f, out b)) { b = new Font(f, FontStyle.Bold); boldFonts[f] = b; }
                return b;
            }
        }

        Font FontFor(PivotCell cell)
        {
            return PivotTableModel.DefaultBold(cell) ? bold : normal;
        }

        public void Measure(Graphics g)
        {
            normal = ResolveFont(grid.Appearance.Cell, grid.Font);
            bold = BoldOf(normal);
            RowHeight = (int)Math.Ceiling(normal.GetHeight(g)) + 8;
            ColWidths = new int[m.ColCount];
            for (int c = 0; c < m.ColCount; c++) ColWidths[c] = 50;
            List<PivotCell> spanning = new List<PivotCell>();
            List<int> spanningCol = new List<int>();
            for (int r = 0; r < m.RowCount; r++)
                for (int c = 0; c < m.ColCount; c++)
                {
                    PivotCell cell = m.Cells[r, c];
                    if (cell.Covered || cell.Text.Length == 0) continue;
                    if (cell.ColSpan > 1) { spanning.Add(cell); spanningCol.Add(c); continue; }
                    int w = (int)Math.Ceiling(g.MeasureString(cell.Text, FontFor(cell)).Width) + 14;
                    if (cell.Field != null && cell.Kind == PivotCellKind.RowValue) w = Math.Max(w, Math.Min(cell.Field.Width, 400));
                    ColWidths[c] = Math.Max(ColWidths[c], Math.Min(w, 420));
                }
            for (int i = 0; i < spanning.Count; i++)
            {
                PivotCell cell = spanning[i];
                int c0 = spanningCol[i];
                int need = Math.Min((int)Math.Ceiling(g.MeasureString(cell.Text, FontFor(cell)).Width) + 14, 600);
                int have = 0;
                for (int c = c0; c < c0 + cell.ColSpan; c++) have += ColWidths[c];
                if (need > have)
                {
                    int extra = (need - have + cell.ColSpan - 1) / cell.ColSpan;
                    for (int c = c0; c < c0 + cell.ColSpan; c++) ColWidths[c] += extra;
                }
            }
            ColLefts = new int[m.ColCount + 1];
            for (int c = 0; c < m.ColCount; c++) ColLefts[c + 1] = ColLefts[c] + ColWidths[c];
            TotalWidth = ColLefts[m.ColCount];
            TotalHeight = RowHeight * m.RowCount;
        }

        /// <summary>Draws rows [r0, r1) with row r0's top at y0; cells spanning into the band from
        /// outside it are drawn clipped to the band.</summary>
        public void DrawRows(Graphics g, int r0, int r1, float x0, float y0, Rectangle? visible)
        {
            if (r1 <= r0 || m.ColCount == 0) return;
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            RectangleF band = new RectangleF(x0, y0, TotalWidth + 1, (r1 - r0) * RowHeight + 1);
            g.SetClip(band, System.Drawing.Drawing2D.CombineMode.Intersect);
            HashSet<long> drawn = new HashSet<long>();
            using (Pen border = new Pen(Color.FromArgb(170, 170, 170)))
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
            {
                sf.Trimming = StringTrimming.EllipsisCharacter;
                for (int r = r0; r < r1; r++)
                {
                    for (int c = 0; c < m.ColCount; c++)
                    {
                        PivotCell cell = m.Cells[r, c];
                        int orow = cell.Covered ? cell.OwnerRow : r, ocol = cell.Covered ? cell.OwnerCol : c;
                        if (!drawn.Add((long)orow * m.ColCount + ocol)) continue;
                        PivotCell owner = m.Cells[orow, ocol];
                        RectangleF rect = new RectangleF(x0 + ColLefts[ocol], y0 + (orow - r0) * RowHeight,
                            ColLefts[ocol + owner.ColSpan] - ColLefts[ocol], owner.RowSpan * RowHeight);
                        if (visible.HasValue && !rect.IntersectsWith(visible.Value)) continue;
                        DrawCell(g, owner, rect, border, sf);
                    }
                }
            }
            g.Restore(state);
        }

        void DrawCell(Graphics g, PivotCell cell, RectangleF rect, Pen border, StringFormat sf)
        {
            Color back = PivotTableModel.DefaultBack(cell.Kind);
            if (cell.Kind == PivotCellKind.Blank) return;
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, rect);
            g.DrawRectangle(border, rect.X, rect.Y, rect.Width, rect.Height);
            if (cell.Text.Length == 0) return;
            sf.Alignment = cell.IsDataCell ? StringAlignment.Far
                : (cell.Kind == PivotCellKind.ColumnValue || cell.Kind == PivotCellKind.DataCaption || cell.Kind == PivotCellKind.ColumnHeader) ? StringAlignment.Center
                : StringAlignment.Near;
            sf.LineAlignment = cell.RowSpan > 1 && cell.Kind == PivotCellKind.RowValue ? StringAlignment.Near : StringAlignment.Center;
            RectangleF textRect = new RectangleF(rect.X + 5, rect.Y + 3, Math.Max(1, rect.Width - 10), Math.Max(1, (cell.RowSpan > 1 && cell.Kind == PivotCellKind.RowValue ? RowHeight : rect.Height) - 6));
            using (SolidBrush fb = new SolidBrush(PivotTableModel.DefaultFore(cell)))
                g.DrawString(cell.Text, FontFor(cell), fb, textRect, sf);
        }

        public PivotCell HitTest(int x, int y)
        {
            if (ColLefts == null || RowHeight <= 0 || x < 0 || y < 0) return null;
            int row = y / RowHeight;
            if (row >= m.RowCount) return null;
            for (int c = 0; c < m.ColCount; c++)
                if (x >= ColLefts[c] && x < ColLefts[c + 1]) return m.Owner(row, c);
            return null;
        }
    }

    /// <summary>Prints the pivot: scaled to the page width, landscape when wide, header rows
    /// repeated on every page when OptionsPrint.PrintHeadersOnEveryPage is set.</summary>
    internal sealed class PivotPrintDocument : PrintDocument
    {
        readonly PivotGridControl grid;
        readonly PivotTableModel model;
        PivotPainter painter;
        int nextRow;
        int page;
        readonly bool landscape;
        const int PageMargin = 50;

        public PivotPrintDocument(PivotGridControl grid, PivotTableModel model)
        {
            this.grid = grid;
            this.model = model;
            DocumentName = grid.FindForm() != null ? grid.FindForm().Text : grid.Name;
            // A4 set here so the preview needs nothing from a printer (none may be installed).
            DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
            DefaultPageSettings.Margins = new Margins(PageMargin, PageMargin, PageMargin, PageMargin);
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                PivotPainter p = new PivotPainter(grid, model);
                p.Measure(g);
                landscape = p.TotalWidth > 827 - 2 * PageMargin;
                DefaultPageSettings.Landscape = landscape;
            }
        }

        /// <summary>Draws every page into a bitmap (1/100 inch per pixel, as the printer's Display
        /// unit), without a printer: Mono's PrintDocument.Print needs an installed printer.</summary>
        internal List<Bitmap> RenderPages()
        {
            // (Mono's PageSettings getters throw without a printer, so the document's own values are used.)
            PageSettings ps = DefaultPageSettings;
            Size paper = landscape ? new Size(1169, 827) : new Size(827, 1169);
            Rectangle pageBounds = new Rectangle(Point.Empty, paper);
            Rectangle marginBounds = new Rectangle(PageMargin, PageMargin, paper.Width - 2 * PageMargin, paper.Height - 2 * PageMargin);
            List<Bitmap> pages = new List<Bitmap>();
            OnBeginPrint(new PrintEventArgs());
            bool more;
            do
            {
                Bitmap bmp = new Bitmap(paper.Width, paper.Height);
                bmp.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    PrintPageEventArgs e = new PrintPageEventArgs(g, marginBounds, pageBounds, ps);
                    OnPrintPage(e);
                    more = e.HasMorePages && pages.Count < 500;
                }
                pages.Add(bmp);
            } while (more);
            OnEndPrint(new PrintEventArgs());
            return pages;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            nextRow = model.HeaderRowCount;
            page = 0;
            painter = null;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Graphics g = e.Graphics;
            if (painter == null)
            {
                painter = new PivotPainter(grid, model);
                painter.Measure(g);
            }
            Rectangle mb = e.MarginBounds;
            float scale = painter.TotalWidth > mb.Width ? (float)mb.Width / painter.TotalWidth : 1f;
            System.Drawing.Drawing2D.GraphicsState st = g.Save();
            g.TranslateTransform(mb.Left, mb.Top);
            g.ScaleTransform(scale, scale);
            float avail = mb.Height / scale;
            float y = 0;
            if (page == 0 || model.RepeatHeaders)
            {
                painter.DrawRows(g, 0, model.HeaderRowCount, 0, 0, null);
                y = model.HeaderRowCount * painter.RowHeight;
            }
            int fit = Math.Max(1, (int)((avail - y) / painter.RowHeight));
            int end = Math.Min(model.RowCount, nextRow + fit);
            painter.DrawRows(g, nextRow, end, 0, y, null);
            g.Restore(st);
            nextRow = end;
            page++;
            e.HasMorePages = nextRow < model.RowCount;
        }
    }

    /// <summary>The print preview: the document's pages (drawn by
    /// the same PrintPage code) shown one under another, with zoom, page count, Print and Close.</summary>
    internal sealed class PivotPrintPreviewForm : Form
    {
        readonly PrintDocument document;
        readonly List<Bitmap> pages;
        readonly Panel scroller;
        readonly PagesView view;
        readonly ToolStripLabel pageLabel;
        float zoom = 1f;

        public PivotPrintPreviewForm(PivotPrintDocument document)
        {
            this.document = document;
            pages = document.RenderPages();
            Text = "Print Preview";
            Rectangle wa = Screen.PrimaryScreen.WorkingArea;
            Size = new Size(Math.Min(1000, wa.Width - 20), Math.Min(720, wa.Height - 20));
            StartPosition = FormStartPosition.Manual;
            Location = new Point(wa.Left + (wa.Width - Width) / 2, wa.Top + (wa.Height - Height) / 2);
            ShowInTaskbar = false;

            ToolStrip bar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            bar.Items.Add(new ToolStripButton("Print...", null, delegate { PrintNow(); }));
            bar.Items.Add(new ToolStripSeparator());
            bar.Items.Add(new ToolStripButton("Zoom In", null, delegate { SetZoom(zoom * 1.25f); }));
            bar.Items.Add(new ToolStripButton("Zoom Out", null, delegate { SetZoom(zoom / 1.25f); }));
            bar.Items.Add(new ToolStripButton("100%", null, delegate { SetZoom(1f); }));
            bar.Items.Add(new ToolStripButton("Page Width", null, delegate { FitWidth(); }));
            bar.Items.Add(new ToolStripSeparator());
            pageLabel = new ToolStripLabel(pages.Count == 1 ? "1 page" : pages.Count + " pages");
            bar.Items.Add(pageLabel);
            bar.Items.Add(new ToolStripSeparator());
            bar.Items.Add(new ToolStripButton("Close", null, delegate { Close(); }));

            scroller = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.FromArgb(128, 128, 128) };
            view = new PagesView(this) { Location = new Point(0, 0) };
            scroller.Controls.Add(view);
            Controls.Add(scroller);
            Controls.Add(bar);
            Shown += delegate { FitWidth(); };
            scroller.Resize += delegate { view.Left = Math.Max(0, (scroller.ClientSize.Width - view.Width) / 2); };
        }

        void FitWidth()
        {
            int widest = 1;
            foreach (Bitmap b in pages) widest = Math.Max(widest, b.Width);
            SetZoom(Math.Max(0.1f, (scroller.ClientSize.Width - 60f) / widest));
        }

        void SetZoom(float z)
        {
            zoom = Math.Max(0.1f, Math.Min(4f, z));
            int w = 0, h = 20;
            foreach (Bitmap b in pages) { w = Math.Max(w, (int)(b.Width * zoom)); h += (int)(b.Height * zoom) + 20; }
            view.Size = new Size(w + 40, h);
            view.Left = Math.Max(0, (scroller.ClientSize.Width - view.Width) / 2);
            view.Invalidate();
        }

        void PrintNow()
        {
            using (PrintDialog dlg = new PrintDialog { Document = document, UseEXDialog = true })
            {
                try
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK) document.Print();
                }
                catch (Exception ex) { MessageBox.Show(this, ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (Bitmap b in pages) b.Dispose();
            base.Dispose(disposing);
        }

        sealed class PagesView : Control
        {
            readonly PivotPrintPreviewForm owner;

            public PagesView(PivotPrintPreviewForm owner)
            {
                this.owner = owner;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
                BackColor = Color.FromArgb(128, 128, 128);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(BackColor);
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                int y = 20;
                foreach (Bitmap b in owner.pages)
                {
                    int w = (int)(b.Width * owner.zoom), h = (int)(b.Height * owner.zoom);
                    Rectangle r = new Rectangle((Width - w) / 2, y, w, h);
                    if (r.IntersectsWith(e.ClipRectangle))
                    {
                        e.Graphics.FillRectangle(Brushes.DimGray, r.X + 4, r.Y + 4, w, h);
                        e.Graphics.DrawImage(b, r);
                        e.Graphics.DrawRectangle(Pens.Black, r);
                    }
                    y += h + 20;
                }
            }
        }
    }

    /// <summary>The layout file: plain XML, one element per field with its area, index,
    /// visibility, caption, folder, sort order, width and formats.</summary>
    internal static class PivotLayoutSerializer
    {
        /// <summary>
        /// The options argument is never read, and the XML always holds ShowRowTotals plus the same
        /// set of field attributes. The DevExpress control uses OptionsLayoutBase to choose what
        /// gets stored, and it writes its own serializer format. A layout file saved by the
        /// DevExpress control is therefore rejected by Restore below, which requires a
        /// PivotGridLayout root element.
        /// </summary>
        public static string Save(PivotGridControl grid, OptionsLayoutBase options)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings s = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false), OmitXmlDeclaration = false };
            using (StringWriter sw = new Utf8StringWriter(sb))
            using (XmlWriter w = XmlWriter.Create(sw, s))
            {
                w.WriteStartElement("PivotGridLayout");
                w.WriteAttributeString("version", "1");
                w.WriteStartElement("OptionsView");
                w.WriteAttributeString("ShowRowTotals", XmlConvert.ToString(grid.OptionsView.ShowRowTotals));
                w.WriteEndElement();
                w.WriteStartElement("Fields");
                foreach (PivotGridField f in grid.Fields)
                {
                    w.WriteStartElement("Field");
                    w.WriteAttributeString("Name", f.Name ?? "");
                    w.WriteAttributeString("FieldName", f.FieldName);
                    w.WriteAttributeString("Caption", f.Caption);
                    w.WriteAttributeString("Area", f.Area.ToString());
                    w.WriteAttributeString("AreaIndex", XmlConvert.ToString(f.AreaIndex));
                    w.WriteAttributeString("Visible", XmlConvert.ToString(f.Visible));
                    w.WriteAttributeString("SortOrder", f.SortOrder.ToString());
                    w.WriteAttributeString("DisplayFolder", f.DisplayFolder ?? "");
                    w.WriteAttributeString("Width", XmlConvert.ToString(f.Width));
                    w.WriteAttributeString("CellFormatType", f.CellFormat.FormatType.ToString());
                    w.WriteAttributeString("CellFormatString", f.CellFormat.FormatString ?? "");
                    w.WriteAttributeString("ValueFormatType", f.ValueFormat.FormatType.ToString());
                    w.WriteAttributeString("ValueFormatString", f.ValueFormat.FormatString ?? "");
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        sealed class Utf8StringWriter : StringWriter
        {
            public Utf8StringWriter(StringBuilder sb) : base(sb, CultureInfo.InvariantCulture) { }
            public override Encoding Encoding { get { return Encoding.UTF8; } }
        }

        /// <summary>Applies a saved layout. Fields are matched by Name (by FieldName when the entry has
        /// no Name). Entries for fields the grid lacks are dropped when removeOldColumns, else added.</summary>
        public static void Restore(PivotGridControl grid, string xml, bool removeOldColumns)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != "PivotGridLayout")
                throw new XmlException("Not a pivot grid layout (root element <PivotGridLayout> expected).");
            grid.BeginUpdate();
            try
            {
                XmlElement ov = root["OptionsView"];
                if (ov != null && ov.HasAttribute("ShowRowTotals")) grid.OptionsView.ShowRowTotals = XmlConvert.ToBoolean(ov.GetAttribute("ShowRowTotals"));
                XmlElement fieldsEl = root["Fields"];
                if (fieldsEl == null) return;
                foreach (XmlNode node in fieldsEl.ChildNodes)
                {
                    XmlElement e = node as XmlElement;
                    if (e == null || e.Name != "Field") continue;
                    string name = e.GetAttribute("Name"), fieldName = e.GetAttribute("FieldName");
                    PivotGridField f = null;
                    foreach (PivotGridField x in grid.Fields)
                        if (name.Length > 0 ? x.Name == name : (string.IsNullOrEmpty(x.Name) && string.Equals(x.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))) { f = x; break; }
                    if (f == null)
                    {
                        if (removeOldColumns) continue;
                        f = new PivotGridField { Name = name, FieldName = fieldName };
                        grid.Fields.Add(f);
                    }
                    if (e.HasAttribute("FieldName")) f.FieldName = fieldName;
                    if (e.HasAttribute("Caption")) f.Caption = e.GetAttribute("Caption");
                    if (e.HasAttribute("Area")) f.Area = (PivotArea)Enum.Parse(typeof(PivotArea), e.GetAttribute("Area"));
                    if (e.HasAttribute("AreaIndex")) f.AreaIndex = XmlConvert.ToInt32(e.GetAttribute("AreaIndex"));
                    if (e.HasAttribute("Visible")) f.Visible = XmlConvert.ToBoolean(e.GetAttribute("Visible"));
                    if (e.HasAttribute("SortOrder")) f.SortOrder = (PivotSortOrder)Enum.Parse(typeof(PivotSortOrder), e.GetAttribute("SortOrder"));
                    if (e.HasAttribute("DisplayFolder")) f.DisplayFolder = e.GetAttribute("DisplayFolder");
                    if (e.HasAttribute("Width")) f.Width = XmlConvert.ToInt32(e.GetAttribute("Width"));
                    ReadFormat(e, "Cell", f.CellFormat);
                    ReadFormat(e, "Value", f.ValueFormat);
                }
            }
            finally { grid.EndUpdate(); }
        }

        static void ReadFormat(XmlElement e, string prefix, FormatInfo format)
        {
            if (e.HasAttribute(prefix + "FormatType"))
            {
                try { format.FormatType = (FormatType)Enum.Parse(typeof(FormatType), e.GetAttribute(prefix + "FormatType")); }
                catch (ArgumentException) { }
            }
            if (e.HasAttribute(prefix + "FormatString")) format.FormatString = e.GetAttribute(prefix + "FormatString");
        }
    }
}
