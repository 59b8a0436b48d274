// Stand-in for Microsoft Word (a host program, not rebuilt): writes a Document as filtered HTML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Writes only the main story as HTML, paragraph by paragraph. Table rows and cells open as the
    /// paragraphs' cells change, and rowspans are counted for vertical merges. Word's filtered HTML
    /// writes pictures as separate files beside the page, but this stub embeds each picture as
    /// base64 data in its img tag.
    /// </summary>
    internal static class HtmlWriter
    {
        /// <summary>Paragraphs, formatted text, tables (spans and merges) and pictures (inline data); fields show their results.</summary>
        internal static void Save(Document doc, string path)
        {
            Story s = doc.Main;
            var html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body>\n");
            Table table = null;
            TableRow row = null;
            var rowSpans = new Dictionary<TableCell, int>();
            foreach (int[] p in s.Paragraphs(0, s.Length))
            {
                TableCell cell = s.Chars[p[0]].Cell;
                Table t = cell?.Row.Table;
                if (t != table)
                {
                    if (table != null) html.Append("</tr></table>\n");
                    if (t != null) { html.Append("<table border=\"1\" cellspacing=\"0\">"); rowSpans = RowSpans(s, t); }
                    table = t;
                    row = null;
                }
                if (cell != null && (p[0] == 0 || s.Chars[p[0] - 1].Cell != cell))
                {
                    if (cell.Row != row)
                    {
                        if (row != null) html.Append("</tr>");
                        html.Append("<tr>");
                        row = cell.Row;
                    }
                    if (cell.VMerge != "continue")
                    {
                        html.Append("<td");
                        if (cell.GridSpan > 1) html.Append(" colspan=\"" + cell.GridSpan + "\"");
                        if (rowSpans.TryGetValue(cell, out int rs) && rs > 1) html.Append(" rowspan=\"" + rs + "\"");
                        if (cell.Fill != null) html.Append(" style=\"background:#" + cell.Fill + "\"");
                        html.Append(">");
                    }
                }
                if (cell == null || cell.VMerge != "continue")
                    Paragraph(s, p[0], p[1], html);
                if (cell != null && s.Chars[p[1] - 1].C == Chr.CellEnd && cell.VMerge != "continue")
                    html.Append("</td>");
            }
            if (table != null) html.Append("</tr></table>\n");
            html.Append("</body></html>\n");
            File.WriteAllText(path, html.ToString(), new UTF8Encoding(false));
        }

        /// <summary>For each cell starting a vertical merge, the number of rows it covers.</summary>
        private static Dictionary<TableCell, int> RowSpans(Story s, Table t)
        {
            var spans = new Dictionary<TableCell, int>();
            var open = new Dictionary<int, TableCell>();
            TableRow row = null;
            int col = 0;
            TableCell last = null;
            foreach (Chr c in s.Chars)
            {
                if (c.Cell == null || c.Cell.Row.Table != t || c.Cell == last) continue;
                last = c.Cell;
                if (c.Cell.Row != row) { row = c.Cell.Row; col = 0; }
                if (c.Cell.VMerge == "restart") { open[col] = c.Cell; spans[c.Cell] = 1; }
                else if (c.Cell.VMerge == "continue" && open.TryGetValue(col, out TableCell top)) spans[top]++;
                else open.Remove(col);
                col += c.Cell.GridSpan;
            }
            return spans;
        }

        private static void Paragraph(Story s, int a, int b, StringBuilder html)
        {
            ParaFormat pf = s.Chars[b - 1].P ?? new ParaFormat();
            string tag = pf.Style.StartsWith("Heading ") ? "h" + pf.Style.Substring(8) : "p";
            string align = pf.Alignment == WdParagraphAlignment.wdAlignParagraphCenter ? "center"
                : pf.Alignment == WdParagraphAlignment.wdAlignParagraphRight ? "right"
                : pf.Alignment == WdParagraphAlignment.wdAlignParagraphJustify ? "justify" : "left";
            html.Append("<" + tag + " style=\"text-align:" + align + "\">");
            CharFormat open = null;
            for (int i = a; i < b - 1; i++)
            {
                Chr c = s.Chars[i];
                if (s.Hidden(i) || c.Role == Chr.Begin || c.Role == Chr.End)
                    continue;
                if (c.Shape != null)
                {
                    if (open != null) html.Append("</span>");
                    open = null;
                    html.Append("<img src=\"data:" + c.Shape.ContentType + ";base64," + Convert.ToBase64String(c.Shape.Data) + "\" width=\""
                        + (int)(c.Shape.PixelWidth * c.Shape.ScaleWidth / 100) + "\">");
                    continue;
                }
                CharFormat f = c.F;
                if (!f.SameAs(open))
                {
                    if (open != null) html.Append("</span>");
                    open = f;
                    string color = f.Color >= 0 ? ";color:#" + ((f.Color & 0xFF) << 16 | (f.Color & 0xFF00) | ((f.Color >> 16) & 0xFF)).ToString("X6") : "";
                    html.Append("<span style=\"font-family:'" + f.Name + "';font-size:" + f.Size + "pt" + color
                        + (f.Bold != 0 ? ";font-weight:bold" : "") + (f.Italic != 0 ? ";font-style:italic" : "")
                        + (f.Underline != 0 ? ";text-decoration:underline" : "")
                        + (f.Superscript != 0 ? ";vertical-align:super" : f.Subscript != 0 ? ";vertical-align:sub" : "") + "\">");
                }
                html.Append(c.C == '\v' ? "<br>" : c.C == Chr.Section ? "" : WebUtility.HtmlEncode(c.C.ToString()));
            }
            if (open != null)
                html.Append("</span>");
            html.Append("</" + tag + ">\n");
        }
    }
}
