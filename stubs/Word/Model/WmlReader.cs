// Stand-in for Microsoft Word (a host program, not rebuilt): reads WordprocessingML (2003 or Office Open XML) into story positions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Reads paragraphs, runs (text, tabs, breaks, symbols, pictures), fields, tables (heading
    /// rows, spans, vertical merges, shading) and bookmarks. Elements are matched by local name,
    /// so both the 2003 and the 2006 namespaces read the same.
    /// </summary>
    internal sealed class WmlReader
    {
        /// <summary>Picture bytes and extension for a relationship id, or null.</summary>
        private readonly Func<string, Tuple<byte[], string>> image;
        private List<Chr> items;
        private readonly Stack<Field> fields = new Stack<Field>();
        private readonly Stack<byte> roles = new Stack<byte>();
        private readonly Dictionary<string, Tuple<string, int>> open = new Dictionary<string, Tuple<string, int>>();
        /// <summary>Bookmarks read: name, start, end.</summary>
        internal readonly List<Tuple<string, int, int>> Marks = new List<Tuple<string, int, int>>();

        internal WmlReader(Func<string, Tuple<byte[], string>> image)
        {
            this.image = image;
        }

        internal List<Chr> Read(XElement root)
        {
            items = new List<Chr>();
            XElement body = root.Name.LocalName == "body" ? root : root.Descendants().FirstOrDefault(e => e.Name.LocalName == "body") ?? root;
            Blocks(body, null);
            return items;
        }

        private static string Val(XElement e, string name = "val")
        {
            return e?.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;
        }

        private static XElement Child(XElement e, string name)
        {
            return e?.Elements().FirstOrDefault(c => c.Name.LocalName == name);
        }

        private static bool On(XElement e)
        {
            if (e == null) return false;
            string v = Val(e);
            return v == null || !(v == "0" || v == "false" || v == "off");
        }

        private Field CurField
        {
            get { return fields.Count > 0 ? fields.Peek() : null; }
        }

        private byte CurRole
        {
            get { return roles.Count > 0 ? roles.Peek() : Chr.None; }
        }

        private void Blocks(XElement container, TableCell cell)
        {
            foreach (XElement e in container.Elements())
            {
                switch (e.Name.LocalName)
                {
                    case "p": Paragraph(e, cell); break;
                    // A table inside a cell is flattened into that cell's paragraphs in this stub,
                    // unlike Word, which keeps it as a nested table reachable through the cell.
                    case "tbl":
                        if (cell == null) Table(e);
                        else Blocks(e, cell);
                        break;
                    case "bookmarkStart":
                    case "bookmarkEnd": Bookmark(e); break;
                    case "sectPr":
                    case "tblPr":
                    case "tblGrid":
                    case "trPr":
                    case "tcPr": break;
                    default:
                        if (e.HasElements) Blocks(e, cell);
                        break;
                }
            }
        }

        private void Paragraph(XElement p, TableCell cell)
        {
            var pf = new ParaFormat();
            XElement ppr = Child(p, "pPr");
            string style = Val(Child(ppr, "pStyle"));
            if (!string.IsNullOrEmpty(style))
            {
                // Only Heading N, TOC N and Caption are kept; any other paragraph style is dropped
                // here, whereas Word keeps each paragraph's own style.
                if (style.StartsWith("Heading") && style.Length > 7 && char.IsDigit(style[style.Length - 1]))
                    pf.Style = "Heading " + style[style.Length - 1];
                else if (style.StartsWith("TOC") && style.Length > 3 && char.IsDigit(style[style.Length - 1]))
                    pf.Style = "TOC " + style[style.Length - 1];
                else if (style == "Caption")
                    pf.Style = "Caption";
            }
            switch (Val(Child(ppr, "jc")))
            {
                case "center": pf.Alignment = WdParagraphAlignment.wdAlignParagraphCenter; break;
                case "right":
                case "end": pf.Alignment = WdParagraphAlignment.wdAlignParagraphRight; break;
                // Distributed alignment is read as justified in this stub, whereas Word has a
                // separate distributed alignment.
                case "both":
                case "distribute": pf.Alignment = WdParagraphAlignment.wdAlignParagraphJustify; break;
            }
            XElement ind = Child(ppr, "ind");
            if (int.TryParse(Val(ind, "left") ?? Val(ind, "start"), out int left)) pf.LeftIndent = left / 20f;
            if (int.TryParse(Val(ind, "leftChars") ?? Val(ind, "startChars"), out int chars)) pf.CharacterUnitLeftIndent = chars / 100f;
            CharFormat markFormat = RunFormat(Child(ppr, "rPr"));
            Inline(p, cell);
            bool section = Child(ppr, "sectPr") != null;
            items.Add(new Chr { C = section ? Chr.Section : Chr.Para, F = markFormat, P = pf, Cell = cell, Field = CurRole == Chr.Result ? CurField : null, Role = CurRole == Chr.Result ? Chr.Result : Chr.None });
        }

        private void Inline(XElement parent, TableCell cell)
        {
            foreach (XElement e in parent.Elements())
            {
                switch (e.Name.LocalName)
                {
                    case "r": Run(e, cell); break;
                    case "bookmarkStart":
                    case "bookmarkEnd": Bookmark(e); break;
                    case "fldSimple":
                        FieldBegin(cell, RunFormat(null));
                        Add(" " + Val(e, "instr").Trim() + " ", new CharFormat(), cell);
                        FieldSeparate(cell, new CharFormat());
                        Inline(e, cell);
                        FieldFinish(cell, new CharFormat());
                        break;
                    case "pPr":
                    case "rPr": break;
                    default:
                        if (e.HasElements) Inline(e, cell);
                        break;
                }
            }
        }

        private static CharFormat RunFormat(XElement rpr)
        {
            var f = new CharFormat();
            if (rpr == null) return f;
            XElement fonts = Child(rpr, "rFonts");
            string name = Val(fonts, "ascii") ?? Val(fonts, "hAnsi") ?? Val(fonts, "eastAsia");
            if (!string.IsNullOrEmpty(name)) f.Name = name;
            if (int.TryParse(Val(Child(rpr, "sz")), out int hp)) f.Size = hp / 2f;
            // Formatting comes only from the run's own properties; this stub ignores paragraph and
            // character styles and document defaults, which Word applies to the run.
            f.Bold = On(Child(rpr, "b")) ? 1 : 0;
            f.Italic = On(Child(rpr, "i")) ? 1 : 0;
            string u = Val(Child(rpr, "u"));
            // Every underline value other than none and double, such as dotted or wavy, becomes
            // single underline here, whereas Word keeps each underline style.
            if (Child(rpr, "u") != null)
                f.Underline = u == "none" ? 0 : u == "double" ? 3 : 1;
            string color = Val(Child(rpr, "color"));
            if (color != null && color.Length == 6 && int.TryParse(color, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int rgb))
                f.Color = ((rgb >> 16) & 0xFF) | (rgb & 0xFF00) | ((rgb & 0xFF) << 16);
            string va = Val(Child(rpr, "vertAlign"));
            f.Superscript = va == "superscript" ? 1 : 0;
            f.Subscript = va == "subscript" ? 1 : 0;
            return f;
        }

        private void Add(string text, CharFormat f, TableCell cell)
        {
            foreach (char ch in text)
                items.Add(new Chr { C = ch, F = f, Cell = cell, Field = CurField, Role = CurRole });
        }

        private void Run(XElement r, TableCell cell)
        {
            CharFormat f = RunFormat(Child(r, "rPr"));
            foreach (XElement e in r.Elements())
            {
                switch (e.Name.LocalName)
                {
                    case "t":
                    case "instrText":
                        Add(e.Value.Replace("\r\n", "\v").Replace('\n', '\v').Replace('\r', '\v'), f, cell);
                        break;
                    case "tab": Add("\t", f, cell); break;
                    case "br":
                    case "cr": Add("\v", f, cell); break;
                    case "sym":
                        if (int.TryParse(Val(e, "char"), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int code))
                        {
                            CharFormat sf = f.Clone();
                            sf.Name = Val(e, "font") ?? f.Name;
                            Add(((char)(code >= 0xF000 ? code - 0xF000 : code)).ToString(), sf, cell);
                        }
                        break;
                    case "fldChar":
                        string kind = Val(e, "fldCharType");
                        if (kind == "begin") FieldBegin(cell, f);
                        else if (kind == "separate") FieldSeparate(cell, f);
                        else if (kind == "end") FieldFinish(cell, f);
                        break;
                    case "drawing":
                    case "pict":
                        Picture(e, f, cell);
                        break;
                }
            }
        }

        private void FieldBegin(TableCell cell, CharFormat f)
        {
            var field = new Field(WdFieldType.wdFieldEmpty);
            fields.Push(field);
            roles.Push(Chr.Begin);
            items.Add(new Chr { C = Chr.FieldBegin, F = f, Cell = cell, Field = field, Role = Chr.Begin });
            roles.Pop();
            roles.Push(Chr.Code);
        }

        private string CodeOf(Field field)
        {
            var sb = new System.Text.StringBuilder();
            foreach (Chr c in items)
                if (c.Field == field && c.Role == Chr.Code) sb.Append(c.C);
            return sb.ToString();
        }

        private void FieldSeparate(TableCell cell, CharFormat f)
        {
            Field field = CurField;
            if (field == null || CurRole != Chr.Code) return;
            field.type = Field.TypeOfCode(CodeOf(field));
            items.Add(new Chr { C = Chr.FieldSep, F = f, Cell = cell, Field = field, Role = Chr.Sep });
            roles.Pop();
            roles.Push(Chr.Result);
        }

        private void FieldFinish(TableCell cell, CharFormat f)
        {
            Field field = CurField;
            if (field == null) return;
            if (CurRole == Chr.Code)
                FieldSeparate(cell, f);
            items.Add(new Chr { C = Chr.FieldEnd, F = f, Cell = cell, Field = field, Role = Chr.End });
            fields.Pop();
            roles.Pop();
        }

        private void Picture(XElement e, CharFormat f, TableCell cell)
        {
            Tuple<byte[], string> data = null;
            XElement blip = e.Descendants().FirstOrDefault(d => d.Name.LocalName == "blip" || d.Name.LocalName == "imagedata");
            string rid = Val(blip, "embed") ?? Val(blip, "id");
            if (rid != null && image != null)
                data = image(rid);
            XElement bin = e.Descendants().FirstOrDefault(d => d.Name.LocalName == "binData");
            if (data == null && bin != null)
                data = Tuple.Create(Convert.FromBase64String(bin.Value), System.IO.Path.GetExtension(Val(bin, "name") ?? ".png"));
            if (data == null)
                return;
            var shape = new InlineShape(data.Item1, data.Item2);
            XElement extent = e.Descendants().FirstOrDefault(d => d.Name.LocalName == "extent");
            if (long.TryParse(Val(extent, "cx"), out long cx) && long.TryParse(Val(extent, "cy"), out long cy))
            {
                shape.ScaleWidth = cx * 100f / (shape.PixelWidth * 9525f);
                shape.ScaleHeight = cy * 100f / (shape.PixelHeight * 9525f);
            }
            items.Add(new Chr { C = Chr.Picture, F = f, Shape = shape, Cell = cell });
        }

        private void Table(XElement tbl)
        {
            var table = new Table();
            foreach (XElement tr in tbl.Elements().Where(e => e.Name.LocalName == "tr"))
            {
                var row = new TableRow { Table = table, IsHeader = On(Child(Child(tr, "trPr"), "tblHeader")) };
                foreach (XElement tc in tr.Elements().Where(e => e.Name.LocalName == "tc"))
                {
                    XElement tcpr = Child(tc, "tcPr");
                    var cell = new TableCell { Row = row };
                    if (int.TryParse(Val(Child(tcpr, "gridSpan")), out int span) && span > 1)
                        cell.GridSpan = span;
                    XElement vm = Child(tcpr, "vMerge") ?? Child(tcpr, "vmerge");
                    if (vm != null)
                        cell.VMerge = Val(vm) == "restart" ? "restart" : "continue";
                    string fill = Val(Child(tcpr, "shd"), "fill");
                    if (fill != null && fill.Length == 6 && fill != "auto")
                        cell.Fill = fill.ToUpperInvariant();
                    int before = items.Count;
                    Blocks(tc, cell);
                    Chr last = items.Count > before ? items[items.Count - 1] : null;
                    if (last != null && last.C == Chr.Para && last.Cell == cell && last.Role == Chr.None)
                        last.C = Chr.CellEnd;
                    else
                        items.Add(new Chr { C = Chr.CellEnd, F = new CharFormat(), P = new ParaFormat(), Cell = cell });
                }
            }
        }

        private void Bookmark(XElement e)
        {
            string id = Val(e, "id");
            if (id == null) return;
            if (e.Name.LocalName == "bookmarkStart")
            {
                string name = Val(e, "name");
                if (!string.IsNullOrEmpty(name) && !name.StartsWith("_"))
                    open[id] = Tuple.Create(name, items.Count);
            }
            else if (open.TryGetValue(id, out Tuple<string, int> s))
            {
                Marks.Add(Tuple.Create(s.Item1, s.Item2, items.Count));
                open.Remove(id);
            }
        }
    }
}
