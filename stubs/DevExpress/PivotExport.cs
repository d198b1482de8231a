// Stand-in for the DevExpress WinForms controls (export options and the pivot grid's export
// writers), built on System.Windows.Forms. xlsx/xls are written with NPOI, pdf with PDFsharp
// (fonts read from the system's TrueType files), html/csv/txt directly.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using DevExpress.XtraPivotGrid;

namespace DevExpress.Export
{
    /// <summary>WYSIWYG: the pivot as laid out on screen (merged value cells); DataAware: every
    /// row carries its row values (no merged cells).</summary>
    public enum ExportType { Default = 0, DataAware = 1, WYSIWYG = 2 }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Only ExportType is kept here, while the DevExpress class carries many more export settings.
    /// </summary>
    public class XlsxExportOptionsEx
    {
        public DevExpress.Export.ExportType ExportType { get; set; }
    }

    /// <summary>
    /// Only ExportType is kept here, while the DevExpress class carries many more export settings.
    /// </summary>
    public class XlsExportOptionsEx
    {
        public DevExpress.Export.ExportType ExportType { get; set; }
    }
}

namespace DevExpress.XtraExport
{
    using NPOI.SS.UserModel;
    using NPOI.SS.Util;

    /// <summary>Writes the pivot to .xlsx (NPOI XSSF) or .xls (NPOI HSSF).</summary>
    internal static class PivotSpreadsheetWriter
    {
        public static void Write(PivotTableModel m, string path, bool xlsx, bool wysiwyg)
        {
            IWorkbook wb = xlsx ? (IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new NPOI.HSSF.UserModel.HSSFWorkbook();
            ISheet sheet = wb.CreateSheet("Sheet");
            StyleCache styles = new StyleCache(wb, xlsx);
            int[] widths = new int[m.ColCount];
            for (int r = 0; r < m.RowCount; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < m.ColCount; c++)
                {
                    PivotCell cell = m.Cells[r, c];
                    PivotCell owner = m.Owner(r, c);
                    ICell xc = row.CreateCell(c);
                    xc.CellStyle = styles.Get(owner);
                    bool write = !cell.Covered || (!wysiwyg && owner.IsFieldValue);
                    if (!write || owner.Kind == PivotCellKind.Blank) continue;
                    if (owner.IsDataCell && owner.Value is decimal)
                        xc.SetCellValue((double)(decimal)owner.Value);
                    else if (owner.Text.Length > 0)
                        xc.SetCellValue(owner.Text);
                    if (owner.ColSpan == 1 || !wysiwyg) widths[c] = Math.Max(widths[c], owner.Text.Length);
                }
            }
            if (wysiwyg)
            {
                for (int r = 0; r < m.RowCount; r++)
                    for (int c = 0; c < m.ColCount; c++)
                    {
                        PivotCell cell = m.Cells[r, c];
                        if (!cell.Covered && (cell.RowSpan > 1 || cell.ColSpan > 1))
                            sheet.AddMergedRegion(new CellRangeAddress(r, r + cell.RowSpan - 1, c, c + cell.ColSpan - 1));
                    }
            }
            for (int c = 0; c < m.ColCount; c++)
                sheet.SetColumnWidth(c, Math.Min(80, Math.Max(8, widths[c] + 3)) * 256);
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                wb.Write(fs);
            wb.Close();
        }

        sealed class StyleCache
        {
            readonly IWorkbook wb;
            readonly bool xlsx;
            readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            readonly Dictionary<int, short> hssfColors = new Dictionary<int, short>();
            short nextHssfIndex = 0x20;

            public StyleCache(IWorkbook wb, bool xlsx) { this.wb = wb; this.xlsx = xlsx; }

            public ICellStyle Get(PivotCell cell)
            {
                HorizontalAlignment align = cell.IsDataCell ? HorizontalAlignment.Right
                    : (cell.Kind == PivotCellKind.ColumnValue || cell.Kind == PivotCellKind.DataCaption || cell.Kind == PivotCellKind.ColumnHeader) ? HorizontalAlignment.Center
                    : HorizontalAlignment.Left;
                int scale = cell.IsDataCell && cell.Value is decimal ? Math.Min(6, (decimal.GetBits((decimal)cell.Value)[3] >> 16) & 0xFF) : -1;
                bool border = cell.Kind != PivotCellKind.Blank;
                string key = cell.BackColor.ToArgb() + "|" + cell.ForeColor.ToArgb() + "|" + cell.Bold + "|" + align + "|" + scale + "|" + border;
                ICellStyle st;
                if (styles.TryGetValue(key, out st)) return st;
                st = wb.CreateCellStyle();
                IFont font = wb.CreateFont();
                font.IsBold = cell.Bold;
                font.FontHeightInPoints = 10;
                if (xlsx)
                {
                    NPOI.XSSF.UserModel.XSSFCellStyle xs = (NPOI.XSSF.UserModel.XSSFCellStyle)st;
                    xs.SetFillForegroundColor(new NPOI.XSSF.UserModel.XSSFColor(Rgb(cell.BackColor)));
                    ((NPOI.XSSF.UserModel.XSSFFont)font).SetColor(new NPOI.XSSF.UserModel.XSSFColor(Rgb(cell.ForeColor)));
                }
                else
                {
                    st.FillForegroundColor = HssfColor(cell.BackColor);
                    font.Color = HssfColor(cell.ForeColor);
                }
                st.FillPattern = FillPattern.SolidForeground;
                st.SetFont(font);
                st.Alignment = align;
                st.VerticalAlignment = VerticalAlignment.Top;
                if (border)
                {
                    st.BorderTop = st.BorderBottom = st.BorderLeft = st.BorderRight = BorderStyle.Thin;
                }
                if (scale >= 0)
                    st.DataFormat = wb.CreateDataFormat().GetFormat(scale == 0 ? "0" : "0." + new string('0', scale));
                styles[key] = st;
                return st;
            }

            static byte[] Rgb(Color c) { return new[] { c.R, c.G, c.B }; }

            short HssfColor(Color c)
            {
                int argb = c.ToArgb();
                short idx;
                if (hssfColors.TryGetValue(argb, out idx)) return idx;
                NPOI.HSSF.UserModel.HSSFPalette palette = ((NPOI.HSSF.UserModel.HSSFWorkbook)wb).GetCustomPalette();
                NPOI.HSSF.Util.HSSFColor found = palette.FindColor(c.R, c.G, c.B);
                if (found != null) idx = found.Indexed;
                else if (nextHssfIndex <= 0x3F)
                {
                    idx = nextHssfIndex++;
                    palette.SetColorAtIndex(idx, c.R, c.G, c.B);
                }
                else idx = palette.FindSimilarColor(c.R, c.G, c.B).Indexed;
                hssfColors[argb] = idx;
                return idx;
            }
        }
    }

    /// <summary>Writes the pivot as an HTML table, or as separated text (csv, txt).</summary>
    internal static class PivotTextWriter
    {
        public static void WriteHtml(PivotTableModel m, string path, string title)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE html>");
            sb.AppendLine("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(title ?? "") + "</title>");
            sb.AppendLine("<style>table{border-collapse:collapse;font-family:Segoe UI,Tahoma,sans-serif;font-size:10pt}td{border:1px solid #aaa;padding:2px 6px;white-space:nowrap;vertical-align:top}td.e{border:none}</style>");
            sb.AppendLine("</head><body>");
            sb.AppendLine("<table>");
            for (int r = 0; r < m.RowCount; r++)
            {
                sb.Append("<tr>");
                for (int c = 0; c < m.ColCount; c++)
                {
                    PivotCell cell = m.Cells[r, c];
                    if (cell.Covered) continue;
                    sb.Append("<td");
                    if (cell.Kind == PivotCellKind.Blank) sb.Append(" class=\"e\"");
                    if (cell.RowSpan > 1) sb.Append(" rowspan=\"" + cell.RowSpan + "\"");
                    if (cell.ColSpan > 1) sb.Append(" colspan=\"" + cell.ColSpan + "\"");
                    sb.Append(" style=\"background-color:" + Css(cell.BackColor) + ";color:" + Css(cell.ForeColor));
                    if (cell.Bold) sb.Append(";font-weight:bold");
                    if (cell.IsDataCell) sb.Append(";text-align:right");
                    else if (cell.Kind == PivotCellKind.ColumnValue || cell.Kind == PivotCellKind.DataCaption || cell.Kind == PivotCellKind.ColumnHeader) sb.Append(";text-align:center");
                    sb.Append("\">");
                    sb.Append(WebUtility.HtmlEncode(cell.Text));
                    sb.Append("</td>");
                }
                sb.AppendLine("</tr>");
            }
            sb.AppendLine("</table>");
            sb.AppendLine("</body></html>");
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        static string Css(Color c) { return "#" + c.R.ToString("x2") + c.G.ToString("x2") + c.B.ToString("x2"); }

        /// <summary>One line per pivot row; a merged value is written in its first cell only.</summary>
        public static void WriteSeparated(PivotTableModel m, string path, string separator)
        {
            StringBuilder sb = new StringBuilder();
            for (int r = 0; r < m.RowCount; r++)
            {
                for (int c = 0; c < m.ColCount; c++)
                {
                    if (c > 0) sb.Append(separator);
                    PivotCell cell = m.Cells[r, c];
                    if (cell.Covered) continue;
                    sb.Append(Quote(cell.Text, separator));
                }
                sb.Append("\r\n");
            }
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(true));
        }

        static string Quote(string text, string separator)
        {
            if (text.IndexOf(separator, StringComparison.Ordinal) < 0 && text.IndexOf('"') < 0 && text.IndexOf('\n') < 0 && text.IndexOf('\r') < 0)
                return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }

    /// <summary>Writes the pivot to PDF with PDFsharp: A4 (landscape when wide), scaled to the page
    /// width, header rows repeated on every page when OptionsPrint.PrintHeadersOnEveryPage.</summary>
    internal static class PivotPdfWriter
    {
        const double Margin = 30, RowHeight = 15, FontSize = 8;

        public static void Write(PivotTableModel m, string path)
        {
            StandInFontResolver.Install();
            PdfSharp.Drawing.XFont normal = new PdfSharp.Drawing.XFont(StandInFontResolver.Family, FontSize);
            PdfSharp.Drawing.XFont bold = new PdfSharp.Drawing.XFont(StandInFontResolver.Family, FontSize, PdfSharp.Drawing.XFontStyleEx.Bold);

            double[] widths = new double[m.ColCount];
            PdfSharp.Pdf.PdfDocument doc = new PdfSharp.Pdf.PdfDocument();
            doc.Info.Title = Path.GetFileNameWithoutExtension(path);
            using (PdfSharp.Drawing.XGraphics mg = PdfSharp.Drawing.XGraphics.CreateMeasureContext(new PdfSharp.Drawing.XSize(2000, 2000), PdfSharp.Drawing.XGraphicsUnit.Point, PdfSharp.Drawing.XPageDirection.Downwards))
            {
                for (int c = 0; c < m.ColCount; c++) widths[c] = 30;
                for (int r = 0; r < m.RowCount; r++)
                    for (int c = 0; c < m.ColCount; c++)
                    {
                        PivotCell cell = m.Cells[r, c];
                        if (cell.Covered || cell.ColSpan > 1 || cell.Text.Length == 0) continue;
                        widths[c] = Math.Max(widths[c], Math.Min(260, mg.MeasureString(cell.Text, cell.Bold ? bold : normal).Width + 8));
                    }
                for (int r = 0; r < m.RowCount; r++)
                    for (int c = 0; c < m.ColCount; c++)
                    {
                        PivotCell cell = m.Cells[r, c];
                        if (cell.Covered || cell.ColSpan <= 1 || cell.Text.Length == 0) continue;
                        double need = Math.Min(360, mg.MeasureString(cell.Text, cell.Bold ? bold : normal).Width + 8), have = 0;
                        for (int k = c; k < c + cell.ColSpan; k++) have += widths[k];
                        if (need > have) for (int k = c; k < c + cell.ColSpan; k++) widths[k] += (need - have) / cell.ColSpan;
                    }
            }
            double[] lefts = new double[m.ColCount + 1];
            for (int c = 0; c < m.ColCount; c++) lefts[c + 1] = lefts[c] + widths[c];
            double total = Math.Max(1, lefts[m.ColCount]);

            bool landscape = total > 595 - 2 * Margin;
            double pageW = landscape ? 842 : 595, pageH = landscape ? 595 : 842;
            double scale = Math.Min(1.0, (pageW - 2 * Margin) / total);
            double avail = (pageH - 2 * Margin) / scale;

            int next = m.HeaderRowCount;
            do
            {
                PdfSharp.Pdf.PdfPage page = doc.AddPage();
                page.Width = PdfSharp.Drawing.XUnit.FromPoint(pageW);
                page.Height = PdfSharp.Drawing.XUnit.FromPoint(pageH);
                using (PdfSharp.Drawing.XGraphics g = PdfSharp.Drawing.XGraphics.FromPdfPage(page))
                {
                    g.TranslateTransform(Margin, Margin);
                    g.ScaleTransform(scale);
                    double y = 0;
                    if (doc.PageCount == 1 || m.RepeatHeaders)
                    {
                        DrawBand(g, m, 0, m.HeaderRowCount, 0, lefts, normal, bold);
                        y = m.HeaderRowCount * RowHeight;
                    }
                    int fit = Math.Max(1, (int)((avail - y) / RowHeight));
                    int end = Math.Min(m.RowCount, next + fit);
                    DrawBand(g, m, next, end, y, lefts, normal, bold);
                    next = end;
                }
            } while (next < m.RowCount);
            doc.Save(path);
        }

        static void DrawBand(PdfSharp.Drawing.XGraphics g, PivotTableModel m, int r0, int r1, double y0, double[] lefts, PdfSharp.Drawing.XFont normal, PdfSharp.Drawing.XFont bold)
        {
            if (r1 <= r0 || m.ColCount == 0) return;
            PdfSharp.Drawing.XGraphicsState state = g.Save();
            g.IntersectClip(new PdfSharp.Drawing.XRect(0, y0, lefts[m.ColCount] + 1, (r1 - r0) * RowHeight + 1));
            PdfSharp.Drawing.XPen pen = new PdfSharp.Drawing.XPen(PdfSharp.Drawing.XColor.FromArgb(150, 150, 150), 0.5);
            HashSet<long> drawn = new HashSet<long>();
            for (int r = r0; r < r1; r++)
                for (int c = 0; c < m.ColCount; c++)
                {
                    PivotCell cell = m.Cells[r, c];
                    int orow = cell.Covered ? cell.OwnerRow : r, ocol = cell.Covered ? cell.OwnerCol : c;
                    if (!drawn.Add((long)orow * m.ColCount + ocol)) continue;
                    PivotCell o = m.Cells[orow, ocol];
                    if (o.Kind == PivotCellKind.Blank) continue;
                    PdfSharp.Drawing.XRect rect = new PdfSharp.Drawing.XRect(lefts[ocol], y0 + (orow - r0) * RowHeight, lefts[ocol + o.ColSpan] - lefts[ocol], o.RowSpan * RowHeight);
                    g.DrawRectangle(pen, new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(o.BackColor.A, o.BackColor.R, o.BackColor.G, o.BackColor.B)), rect);
                    if (o.Text.Length == 0) continue;
                    PdfSharp.Drawing.XFont font = o.Bold ? bold : normal;
                    double textW = rect.Width - 6;
                    string text = Fit(g, o.Text, font, textW);
                    PdfSharp.Drawing.XRect tr = new PdfSharp.Drawing.XRect(rect.X + 3, rect.Y, Math.Max(1, textW), o.Kind == PivotCellKind.RowValue && o.RowSpan > 1 ? RowHeight : rect.Height);
                    PdfSharp.Drawing.XStringFormat fmt = o.IsDataCell ? PdfSharp.Drawing.XStringFormats.CenterRight
                        : (o.Kind == PivotCellKind.ColumnValue || o.Kind == PivotCellKind.DataCaption || o.Kind == PivotCellKind.ColumnHeader) ? PdfSharp.Drawing.XStringFormats.Center
                        : PdfSharp.Drawing.XStringFormats.CenterLeft;
                    g.DrawString(text, font, new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(o.ForeColor.A, o.ForeColor.R, o.ForeColor.G, o.ForeColor.B)), tr, fmt);
                }
            g.Restore(state);
        }

        static string Fit(PdfSharp.Drawing.XGraphics g, string text, PdfSharp.Drawing.XFont font, double width)
        {
            if (g.MeasureString(text, font).Width <= width) return text;
            for (int n = text.Length - 1; n > 0; n--)
            {
                string t = text.Substring(0, n) + "...";
                if (g.MeasureString(t, font).Width <= width) return t;
            }
            return text.Substring(0, 1);
        }
    }

    /// <summary>PDFsharp font resolver: every family maps to a sans-serif TrueType file found on the
    /// system (DejaVu Sans from fonts-dejavu-core, else Liberation Sans, else Arial, else any .ttf).</summary>
    internal sealed class StandInFontResolver : PdfSharp.Fonts.IFontResolver
    {
        public const string Family = "Stand-in Sans";
        static readonly object sync = new object();
        static bool installed;

        public static void Install()
        {
            lock (sync)
            {
                if (installed) return;
                installed = true;
                if (PdfSharp.Fonts.GlobalFontSettings.FontResolver != null) return;
                try { PdfSharp.Fonts.GlobalFontSettings.FontResolver = new StandInFontResolver(); }
                catch (InvalidOperationException) { }
            }
        }

        public PdfSharp.Fonts.FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new PdfSharp.Fonts.FontResolverInfo(isBold ? "StandIn-Bold" : "StandIn-Regular");
        }

        public byte[] GetFont(string faceName)
        {
            bool wantBold = faceName == "StandIn-Bold";
            string file = Find(wantBold) ?? Find(false);
            if (file == null)
                throw new FileNotFoundException("No TrueType font for the PDF export: install the Debian package fonts-dejavu-core.");
            return File.ReadAllBytes(file);
        }

        static string Find(bool bold)
        {
            string win = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            string[] candidates = bold
                ? new[] { "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Bold.ttf", "/usr/share/fonts/truetype/liberation2/LiberationSans-Bold.ttf", string.IsNullOrEmpty(win) ? null : Path.Combine(win, "arialbd.ttf") }
                : new[] { "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf", "/usr/share/fonts/truetype/liberation2/LiberationSans-Regular.ttf", string.IsNullOrEmpty(win) ? null : Path.Combine(win, "arial.ttf") };
            foreach (string c in candidates)
                if (c != null && File.Exists(c)) return c;
            try
            {
                if (Directory.Exists("/usr/share/fonts"))
                    foreach (string f in Directory.GetFiles("/usr/share/fonts", "*.ttf", SearchOption.AllDirectories))
                    {
                        string name = Path.GetFileNameWithoutExtension(f);
                        bool isBold = name.IndexOf("Bold", StringComparison.OrdinalIgnoreCase) >= 0;
                        if (isBold == bold && name.IndexOf("Italic", StringComparison.OrdinalIgnoreCase) < 0 && name.IndexOf("Oblique", StringComparison.OrdinalIgnoreCase) < 0)
                            return f;
                    }
            }
            catch (Exception) { }
            return null;
        }
    }
}
