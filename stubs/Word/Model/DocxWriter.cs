// Stand-in for Microsoft Word (a host program, not rebuilt): writes a Document as Office Open XML with DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Writes a Document as a .docx through the Open XML SDK. A Builder turns each story span into
    /// paragraphs and tables, and each section break gets the shared header and footer references.
    /// Word saves the document's own styles and page setup; this stub writes a fixed style set, an
    /// A4 page with one-inch margins, and one header and footer for all sections.
    /// </summary>
    internal static class DocxWriter
    {
        internal static void Save(Document doc, string path)
        {
            using (WordprocessingDocument pkg = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = pkg.AddMainDocumentPart();
                main.AddNewPart<StyleDefinitionsPart>().Styles = Styles();
                var builder = new Builder(doc.Main, main, doc.Bookmarks.List.Where(b => b.Span.story == doc.Main));
                List<OpenXmlElement> blocks = builder.Build(0, doc.Main.Length);

                string headerId = null, footerId = null;
                if (doc.Header.Length > 1 || doc.Header.Text(0, 1).Length > 0)
                {
                    HeaderPart hp = main.AddNewPart<HeaderPart>();
                    hp.Header = new W.Header(new Builder(doc.Header, null, Enumerable.Empty<Bookmark>()).Build(0, doc.Header.Length));
                    headerId = main.GetIdOfPart(hp);
                }
                if (doc.Footer.Length > 1 || doc.Footer.Text(0, 1).Length > 0)
                {
                    FooterPart fp = main.AddNewPart<FooterPart>();
                    fp.Footer = new W.Footer(new Builder(doc.Footer, null, Enumerable.Empty<Bookmark>()).Build(0, doc.Footer.Length));
                    footerId = main.GetIdOfPart(fp);
                }
                string firstHeaderId = null, firstFooterId = null;
                if (!doc.NumberFirstPage)
                {
                    HeaderPart hp = main.AddNewPart<HeaderPart>();
                    hp.Header = new W.Header(new W.Paragraph());
                    firstHeaderId = main.GetIdOfPart(hp);
                    FooterPart fp = main.AddNewPart<FooterPart>();
                    fp.Footer = new W.Footer(new W.Paragraph());
                    firstFooterId = main.GetIdOfPart(fp);
                }
                // Every section points at the same header and footer parts here, while Word saves
                // each section's own headers and footers.
                foreach (W.SectionProperties sp in builder.Sections)
                    Refs(sp, headerId, footerId, firstHeaderId, firstFooterId, true);
                var body = new W.Body(blocks);
                body.Append(Refs(new W.SectionProperties(), headerId, footerId, firstHeaderId, firstFooterId, false));
                main.Document = new W.Document(body);
                main.Document.Save();
            }
        }

        /// <summary>[a, b) of a story as a WordprocessingML document (pictures left out).</summary>
        internal static string BodyXml(Story story, int a, int b)
        {
            var body = new W.Body(new Builder(story, null, Enumerable.Empty<Bookmark>()).Build(a, b));
            return new W.Document(body).OuterXml;
        }

        /// <summary>Fills a section's properties: the shared header and footer, next-page start for a section break, A4 page.</summary>
        private static W.SectionProperties Refs(W.SectionProperties sp, string header, string footer, string firstHeader, string firstFooter, bool nextPage)
        {
            if (header != null) sp.Append(new W.HeaderReference { Type = W.HeaderFooterValues.Default, Id = header });
            if (firstHeader != null) sp.Append(new W.HeaderReference { Type = W.HeaderFooterValues.First, Id = firstHeader });
            if (footer != null) sp.Append(new W.FooterReference { Type = W.HeaderFooterValues.Default, Id = footer });
            if (firstFooter != null) sp.Append(new W.FooterReference { Type = W.HeaderFooterValues.First, Id = firstFooter });
            if (nextPage) sp.Append(new W.SectionType { Val = W.SectionMarkValues.NextPage });
            sp.Append(new W.PageSize { Width = 11906U, Height = 16838U });
            sp.Append(new W.PageMargin { Top = 1440, Right = 1440U, Bottom = 1440, Left = 1440U, Header = 720U, Footer = 720U, Gutter = 0U });
            if (firstHeader != null) sp.Append(new W.TitlePage());
            return sp;
        }

        private static W.Styles Styles()
        {
            var styles = new W.Styles(
                new W.DocDefaults(new W.RunPropertiesDefault(new W.RunPropertiesBaseStyle(
                    new W.RunFonts { Ascii = "Times New Roman", HighAnsi = "Times New Roman", EastAsia = "Times New Roman" },
                    new W.FontSize { Val = "20" }))),
                new W.Style(new W.StyleName { Val = "Normal" }, new W.PrimaryStyle()) { Type = W.StyleValues.Paragraph, StyleId = "Normal", Default = true },
                new W.Style(new W.StyleName { Val = "caption" }, new W.BasedOn { Val = "Normal" }, new W.NextParagraphStyle { Val = "Normal" },
                    new W.StyleRunProperties(new W.Bold(), new W.FontSize { Val = "18" })) { Type = W.StyleValues.Paragraph, StyleId = "Caption" });
            for (int k = 1; k <= 9; k++)
            {
                styles.Append(new W.Style(new W.StyleName { Val = "heading " + k }, new W.BasedOn { Val = "Normal" }, new W.NextParagraphStyle { Val = "Normal" },
                    new W.StyleParagraphProperties(new W.KeepNext(), new W.OutlineLevel { Val = k - 1 }),
                    new W.StyleRunProperties(new W.Bold(), new W.FontSize { Val = Math.Max(20, 32 - 4 * (k - 1)).ToString() })) { Type = W.StyleValues.Paragraph, StyleId = "Heading" + k });
                styles.Append(new W.Style(new W.StyleName { Val = "toc " + k }, new W.BasedOn { Val = "Normal" }, new W.NextParagraphStyle { Val = "Normal" },
                    new W.StyleParagraphProperties(new W.Indentation { Left = ((k - 1) * 200).ToString() })) { Type = W.StyleValues.Paragraph, StyleId = "TOC" + k });
            }
            return styles;
        }

        private static string Hex(int bgr)
        {
            return ((bgr & 0xFF) << 16 | (bgr & 0xFF00) | ((bgr >> 16) & 0xFF)).ToString("X6");
        }

        private static string StyleId(string style)
        {
            if (style == null || style == "Normal") return null;
            return style.Replace(" ", "");
        }

        /// <summary>Builds the paragraphs and tables of a span of a story.</summary>
        private sealed class Builder
        {
            private readonly Story story;
            private readonly MainDocumentPart main;
            private readonly List<Bookmark> marks;
            private readonly Dictionary<Bookmark, int> ids = new Dictionary<Bookmark, int>();
            internal readonly List<W.SectionProperties> Sections = new List<W.SectionProperties>();
            private List<OpenXmlElement> top;
            private W.Table tbl;
            private W.TableRow tr;
            private W.TableCell tc;
            private TableCell curCell;
            private TableRow curRow;
            private Table curTable;
            private W.Paragraph para, lastPara;
            private W.Run run;
            private CharFormat runFmt;
            private bool runIsCode;
            private readonly StringBuilder text = new StringBuilder();
            private int pictureId;

            internal Builder(Story story, MainDocumentPart main, IEnumerable<Bookmark> marks)
            {
                this.story = story;
                this.main = main;
                this.marks = marks.ToList();
                for (int i = 0; i < this.marks.Count; i++)
                    ids[this.marks[i]] = i + 1;
            }

            internal List<OpenXmlElement> Build(int a, int b)
            {
                top = new List<OpenXmlElement>();
                for (int i = a; i < b; i++)
                {
                    Chr c = story.Chars[i];
                    Container(c.Cell);
                    Marks(i, a, b);
                    if (c.IsParaEnd)
                    {
                        Para();
                        CloseRun();
                        var ppr = ParaProps(c.P);
                        if (c.C == Chr.Section)
                        {
                            var sp = new W.SectionProperties();
                            Sections.Add(sp);
                            ppr.Append(sp);
                        }
                        if (ppr.HasChildren)
                            para.PrependChild(ppr);
                        para = null;
                    }
                    else if (c.Shape != null)
                    {
                        Para();
                        CloseRun();
                        if (main != null)
                            para.Append(new W.Run(RunProps(c.F), Picture(c.Shape)));
                    }
                    else if (c.Role == Chr.Begin || c.Role == Chr.Sep || c.Role == Chr.End)
                    {
                        Para();
                        CloseRun();
                        var kind = c.Role == Chr.Begin ? W.FieldCharValues.Begin : c.Role == Chr.Sep ? W.FieldCharValues.Separate : W.FieldCharValues.End;
                        var fc = new W.FieldChar { FieldCharType = kind };
                        if (c.Role == Chr.Begin && c.Field.Type != WdFieldType.wdFieldSequence && c.Field.Type != WdFieldType.wdFieldPage)
                            fc.Dirty = true;
                        para.Append(new W.Run(RunProps(c.F), fc));
                    }
                    else
                    {
                        Para();
                        bool code = c.Role == Chr.Code;
                        if (run == null || !runFmt.SameAs(c.F) || runIsCode != code)
                        {
                            CloseRun();
                            run = new W.Run(RunProps(c.F));
                            runFmt = c.F;
                            runIsCode = code;
                        }
                        if (c.C == '\t') { Flush(); run.Append(new W.TabChar()); }
                        else if (c.C == '\v') { Flush(); run.Append(new W.Break()); }
                        else if (c.C >= ' ' && c.C != '\uFFFE' && c.C != '\uFFFF') text.Append(c.C);
                    }
                }
                CloseRun();
                foreach (Bookmark m in marks)
                {
                    if (m.Span.end >= b && m.Span.start < b && m.Span.start >= a)
                    {
                        W.Paragraph target = lastPara ?? Para();
                        target.Append(new W.BookmarkEnd { Id = ids[m].ToString() });
                    }
                }
                foreach (W.Table t in top.OfType<W.Table>())
                    Grid(t);
                return top;
            }

            private void Marks(int i, int a, int b)
            {
                foreach (Bookmark m in marks)
                {
                    if (m.Span.start < a || m.Span.start >= b)
                        continue;
                    if (m.Span.end == i && m.Span.end > m.Span.start)
                        Para().Append(new W.BookmarkEnd { Id = ids[m].ToString() });
                    if (m.Span.start == i)
                    {
                        Para().Append(new W.BookmarkStart { Name = m.Name, Id = ids[m].ToString() });
                        if (m.Span.end == m.Span.start)
                            para.Append(new W.BookmarkEnd { Id = ids[m].ToString() });
                    }
                }
            }

            private void Container(TableCell cell)
            {
                if (cell == curCell)
                    return;
                CloseRun();
                para = null;
                curCell = cell;
                if (cell == null)
                {
                    tbl = null;
                    tr = null;
                    tc = null;
                    curTable = null;
                    curRow = null;
                    return;
                }
                if (cell.Row.Table != curTable)
                {
                    curTable = cell.Row.Table;
                    curRow = null;
                    // Every table is written with single borders of size 4 on all sides and
                    // inside, whatever borders the table had, while Word saves each table's own
                    // borders.
                    tbl = new W.Table(new W.TableProperties(
                        new W.TableWidth { Width = "0", Type = W.TableWidthUnitValues.Auto },
                        new W.TableBorders(
                            new W.TopBorder { Val = W.BorderValues.Single, Size = 4U },
                            new W.LeftBorder { Val = W.BorderValues.Single, Size = 4U },
                            new W.BottomBorder { Val = W.BorderValues.Single, Size = 4U },
                            new W.RightBorder { Val = W.BorderValues.Single, Size = 4U },
                            new W.InsideHorizontalBorder { Val = W.BorderValues.Single, Size = 4U },
                            new W.InsideVerticalBorder { Val = W.BorderValues.Single, Size = 4U })));
                    top.Add(tbl);
                }
                if (cell.Row != curRow)
                {
                    curRow = cell.Row;
                    tr = new W.TableRow();
                    if (cell.Row.IsHeader)
                        tr.Append(new W.TableRowProperties(new W.TableHeader()));
                    tbl.Append(tr);
                }
                var props = new W.TableCellProperties();
                if (cell.GridSpan > 1)
                    props.Append(new W.GridSpan { Val = cell.GridSpan });
                if (cell.VMerge != null)
                    props.Append(new W.VerticalMerge { Val = cell.VMerge == "restart" ? W.MergedCellValues.Restart : W.MergedCellValues.Continue });
                if (cell.Fill != null)
                    props.Append(new W.Shading { Val = W.ShadingPatternValues.Clear, Color = "auto", Fill = cell.Fill });
                tc = new W.TableCell(props);
                tr.Append(tc);
            }

            private static void Grid(W.Table t)
            {
                int cols = 1;
                foreach (W.TableRow row in t.Elements<W.TableRow>())
                {
                    int n = row.Elements<W.TableCell>().Sum(c => (int?)c.TableCellProperties?.GridSpan?.Val?.Value ?? 1);
                    cols = Math.Max(cols, n);
                }
                var grid = new W.TableGrid();
                for (int k = 0; k < cols; k++)
                    grid.Append(new W.GridColumn { Width = (9000 / cols).ToString() });
                t.InsertAfter(grid, t.GetFirstChild<W.TableProperties>());
            }

            private W.Paragraph Para()
            {
                if (para == null)
                {
                    para = new W.Paragraph();
                    lastPara = para;
                    if (tc != null)
                        tc.Append(para);
                    else
                        top.Add(para);
                }
                return para;
            }

            private void Flush()
            {
                if (text.Length == 0)
                    return;
                if (runIsCode)
                    run.Append(new W.FieldCode(text.ToString()) { Space = SpaceProcessingModeValues.Preserve });
                else
                    run.Append(new W.Text(text.ToString()) { Space = SpaceProcessingModeValues.Preserve });
                text.Clear();
            }

            private void CloseRun()
            {
                if (run == null)
                    return;
                Flush();
                para.Append(run);
                run = null;
            }

            private static W.ParagraphProperties ParaProps(ParaFormat p)
            {
                var ppr = new W.ParagraphProperties();
                if (p == null)
                    return ppr;
                string id = StyleId(p.Style);
                if (id != null)
                    ppr.Append(new W.ParagraphStyleId { Val = id });
                if (p.LeftIndent != 0 || p.CharacterUnitLeftIndent != 0)
                {
                    var ind = new W.Indentation();
                    if (p.LeftIndent != 0) ind.Left = ((int)(p.LeftIndent * 20)).ToString();
                    if (p.CharacterUnitLeftIndent != 0) ind.LeftChars = (int)(p.CharacterUnitLeftIndent * 100);
                    ppr.Append(ind);
                }
                if (p.Alignment != WdParagraphAlignment.wdAlignParagraphLeft)
                {
                    // Every alignment other than left, center and right, such as distributed, is
                    // written as justified here, while Word keeps each kind.
                    W.JustificationValues jc = p.Alignment == WdParagraphAlignment.wdAlignParagraphCenter ? W.JustificationValues.Center
                        : p.Alignment == WdParagraphAlignment.wdAlignParagraphRight ? W.JustificationValues.Right : W.JustificationValues.Both;
                    ppr.Append(new W.Justification { Val = jc });
                }
                return ppr;
            }

            private static W.RunProperties RunProps(CharFormat f)
            {
                var rpr = new W.RunProperties();
                rpr.Append(new W.RunFonts { Ascii = f.Name, HighAnsi = f.Name, EastAsia = f.Name, ComplexScript = f.Name });
                if (f.Bold != 0) rpr.Append(new W.Bold());
                if (f.Italic != 0) rpr.Append(new W.Italic());
                if (f.Color != (int)WdColor.wdColorAutomatic && f.Color >= 0) rpr.Append(new W.Color { Val = Hex(f.Color) });
                if (f.Size > 0) rpr.Append(new W.FontSize { Val = ((int)Math.Round(f.Size * 2)).ToString() });
                // Only single and double underline come out. Value 3 (wdUnderlineDouble) gives
                // double and every other positive value gives single, so Word's dotted, wavy or
                // thick lines become single here.
                if (f.Underline > 0) rpr.Append(new W.Underline { Val = f.Underline == 3 ? W.UnderlineValues.Double : W.UnderlineValues.Single });
                if (f.Superscript != 0) rpr.Append(new W.VerticalTextAlignment { Val = W.VerticalPositionValues.Superscript });
                else if (f.Subscript != 0) rpr.Append(new W.VerticalTextAlignment { Val = W.VerticalPositionValues.Subscript });
                return rpr;
            }

            private W.Drawing Picture(InlineShape shape)
            {
                ImagePart part = main.AddImagePart(shape.ContentType);
                using (var ms = new MemoryStream(shape.Data))
                    part.FeedData(ms);
                string rid = main.GetIdOfPart(part);
                long cx = (long)(shape.PixelWidth * 9525L * shape.ScaleWidth / 100f);
                long cy = (long)(shape.PixelHeight * 9525L * shape.ScaleHeight / 100f);
                uint id = (uint)(++pictureId);
                return new W.Drawing(new DW.Inline(
                    new DW.Extent { Cx = cx, Cy = cy },
                    new DW.EffectExtent { LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L },
                    new DW.DocProperties { Id = id, Name = "Picture " + id },
                    new DW.NonVisualGraphicFrameDrawingProperties(new A.GraphicFrameLocks { NoChangeAspect = true }),
                    new A.Graphic(new A.GraphicData(
                        new PIC.Picture(
                            new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = 0U, Name = "Picture " + id }, new PIC.NonVisualPictureDrawingProperties()),
                            new PIC.BlipFill(new A.Blip { Embed = rid }, new A.Stretch(new A.FillRectangle())),
                            new PIC.ShapeProperties(
                                new A.Transform2D(new A.Offset { X = 0L, Y = 0L }, new A.Extents { Cx = cx, Cy = cy }),
                                new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })))
                    { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
                { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U });
            }
        }
    }
}
