/*
 * Covers three parts of the report builder. MakeTableXml turns a source table description into
 * layout XML with header rows, merge attributes and record rows. SetupParse reads bracketed DRG
 * property blocks into formatting settings. WordControl embeds SET, TXT and TBL items into a Word
 * document, and the tests read that document back with the Open XML SDK. Each test gets its own
 * temporary folder, which is created in the constructor and deleted with its contents in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BelveTo;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace SWX.Tests
{
    public class BelveToTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the GUID gives each test its own folder
        /// and leftovers from one test cannot reach another.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "belveto-" + Guid.NewGuid().ToString("N"));

        public BelveToTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // Two header rows (the first cell spans both rows, "Displacement" spans two columns),
        // header repeated on each page, and records.
        private const string SourceTable =
            "<Table><Header><HeaderRowCount>2</HeaderRowCount><HeaderColCount>3</HeaderColCount><HeaderRepeat>true</HeaderRepeat>"
            + "<MergeHeader>"
            + "<MergeRowUnit><StartColNumber>1</StartColNumber><StartRowNumber>1</StartRowNumber><MergeRowCount>2</MergeRowCount></MergeRowUnit>"
            + "<MergeColUnit><StartColNumber>2</StartColNumber><StartRowNumber>1</StartRowNumber><MergeColCount>2</MergeColCount></MergeColUnit>"
            + "</MergeHeader>"
            + "<Titles><Title>Node</Title><Title>Displacement</Title><Title>X</Title><Title>Y</Title></Titles></Header>"
            + "<Record><RecordRowCount>2</RecordRowCount><RecordColCount>3</RecordColCount><MergeRecord></MergeRecord>"
            + "<Data>1</Data><Data>0.5</Data><Data>0.25</Data><Data>2</Data><Data>0.1</Data><Data>0.2</Data></Record></Table>";

        /// <summary>
        /// Writes the text under the test folder and returns the full path, which is what
        /// MakeTableXml and TBL items take as their source.
        /// </summary>
        private string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// sType picks the item kind, and sExtInfo is the item's name, which reappears in its
        /// bookmark ("Intro" becomes SWX_TXT_Intro and "Node Disp" becomes SWX_TBL_Node_Disp).
        /// sContents holds the text, sFullPath the source file, iAppendFlag how the item is placed,
        /// and sCaption the caption.
        /// </summary>
        private static WordControl.ITEM_TAG Item(string type, string ext, string contents, string path = "", int flag = 0, string caption = "")
        {
            return new WordControl.ITEM_TAG
            {
                sProductInfo = "SWX", sType = type, sExtInfo = ext, sContents = contents, sFullPath = path,
                iAppendFlag = flag, sCaption = caption, sExt = ""
            };
        }

        /// <summary>
        /// Src2Xml's result is handed to XElement.Load, so it names the generated XML file; the
        /// default header and cell properties come from a SetupParse given no blocks.
        /// </summary>
        [Fact]
        public void MakeTableXml_WritesTheHeaderRowsMergesAndRecordsTheSourceDescribes()
        {
            var plain = new SetupParse("");
            var mk = new MakeTableXml(Write("table.xml", SourceTable), "");
            XElement table = XElement.Load(mk.Src2Xml(plain.tblHeaderProperty, plain.tblCellProperty));

            XElement header = table.Element("Header");
            // The source's "true" comes out as the attribute value "1".
            Assert.Equal("1", (string)header.Attribute("HeaderRepeat"));
            XElement[] rows = header.Elements("HeaderRow").ToArray();
            Assert.Equal(2, rows.Length);
            // The row merge at column 1, row 1 puts MergeRow="2" on Node, and the column merge at
            // column 2 puts MergeCol="2" on Displacement, so two HeaderCol elements cover the
            // three header columns.
            XElement[] first = rows[0].Elements("HeaderCol").ToArray();
            Assert.Equal(new[] { "Node", "Displacement" }, first.Select(c => c.Value));
            Assert.Equal("2", (string)first[0].Attribute("MergeRow"));
            Assert.Equal("2", (string)first[1].Attribute("MergeCol"));
            // The cell under "Node" is covered by its merge and has no element.
            Assert.Equal(new[] { "X", "Y" }, rows[1].Elements("HeaderCol").Select(c => c.Value));

            // RecordRowCount 2 and RecordColCount 3 split the six Data values in order into two
            // records of three.
            XElement[] records = table.Element("Records").Elements("Record").ToArray();
            Assert.Equal(new[] { "1", "0.5", "0.25" }, records[0].Elements("Data").Select(c => c.Value));
            Assert.Equal(new[] { "2", "0.1", "0.2" }, records[1].Elements("Data").Select(c => c.Value));
        }

        [Fact]
        public void MakeTableXml_RepeatsARecordMergeDownTheRecordsOnlyWhenAsked()
        {
            // A two-row merge on column 1 of a four-row record, with eight values. Traced with
            // repetition, the rows take a1 b1, then b2 (column 1 is covered), then a3 b3 with the
            // merge again, then b4, so x and y are left over.
            string src = Write("rec.xml", "<Table><Header><HeaderRowCount>1</HeaderRowCount><HeaderColCount>2</HeaderColCount><Titles><Title>A</Title><Title>B</Title></Titles></Header>"
                + "<Record><RecordRowCount>4</RecordRowCount><RecordColCount>2</RecordColCount><MergeRecord>"
                + "<MergeRowUnit><StartColNumber>1</StartColNumber><StartRowNumber>1</StartRowNumber><MergeRowCount>2</MergeRowCount></MergeRowUnit>"
                + "</MergeRecord><Data>a1</Data><Data>b1</Data><Data>b2</Data><Data>a3</Data><Data>b3</Data><Data>b4</Data><Data>x</Data><Data>y</Data></Record></Table>");
            var plain = new SetupParse("");

            // "1" makes the merge recur every two rows, so row 2 starts a new MergeRowCount="2"
            // cell.
            XElement[] repeated = XElement.Load(new MakeTableXml(src, "1").Src2Xml(plain.tblHeaderProperty, plain.tblCellProperty))
                .Element("Records").Elements("Record").ToArray();
            Assert.Equal(new[] { "a1", "b1" }, repeated[0].Elements("Data").Select(d => d.Value));
            Assert.Equal(new[] { "b2" }, repeated[1].Elements("Data").Select(d => d.Value));
            Assert.Equal("2", (string)repeated[2].Element("Data").Attribute("MergeRowCount"));
            Assert.Equal(new[] { "b4" }, repeated[3].Elements("Data").Select(d => d.Value));

            // With "0" the merge applies only at its start, so row 2 holds two plain values with
            // no merge attribute.
            XElement[] once = XElement.Load(new MakeTableXml(src, "0").Src2Xml(plain.tblHeaderProperty, plain.tblCellProperty))
                .Element("Records").Elements("Record").ToArray();
            Assert.Equal(new[] { "b2" }, once[1].Elements("Data").Select(d => d.Value));
            Assert.Equal(2, once[2].Elements("Data").Count());
            Assert.Null(once[2].Element("Data").Attribute("MergeRowCount"));
        }

        /// <summary>
        /// The blocks use the form [NAME KEY=VALUE ...]body[/NAME]. Asterisks in a value stand for
        /// spaces, and text values are upper-cased, so Times*New*Roman becomes TIMES NEW ROMAN and
        /// center becomes CENTER. BOLD accepts both true and TRUE, and COLOR left out reads as -1.
        /// </summary>
        [Fact]
        public void SetupParse_ReadsEachDrgPropertyBlock()
        {
            var setup = new SetupParse(
                "[DRG_SETUP APPLYALL=false][/DRG_SETUP]"
                + "[DRG_TXT_PROPERTY FAMILY=Times*New*Roman SIZE=11 BOLD=true ALIGN=center]Body[/DRG_TXT_PROPERTY]"
                + "[DRG_TBLSTYLE_PROPERTY STYLE=3][/DRG_TBLSTYLE_PROPERTY]"
                + "[DRG_TBLHEAD_PROPERTY BOLD=TRUE COLOR=255 SHAPE=16777215][/DRG_TBLHEAD_PROPERTY]"
                + "[DRG_FOOTER_PROPERTY REPEAT=false][/DRG_FOOTER_PROPERTY]");

            Assert.False(setup.setupApplyAll);
            Assert.Equal(3, setup.tableStyle);
            WordControl.GEN_SETUP txt = setup.txtProperty;
            Assert.Equal("TIMES NEW ROMAN", txt.sFontName);
            Assert.Equal(11, txt.iSize);
            Assert.True(txt.bBold);
            Assert.Equal("CENTER", txt.sAlign);
            Assert.Equal(-1, txt.iColor);
            Assert.True(setup.tblHeaderProperty.bBold);
            Assert.Equal(255, setup.tblHeaderProperty.iColor);
            Assert.Equal(16777215, setup.tblHeaderProperty.iShapeColor);
            Assert.False(setup.footerProperty.bRepeat);
            // A kind with no block keeps the defaults.
            Assert.Equal(string.Empty, setup.imgCapProperty.sFontName);
            Assert.True(setup.imgCapProperty.bRepeat);
        }

        [Fact]
        public void SetupParse_ThrowsOnANonNumericSize()
        {
            // SIZE is parsed as a number and a bad value throws FormatException; it is not
            // skipped.
            Assert.Throws<FormatException>(() => new SetupParse("[DRG_TXT_PROPERTY SIZE=big]x[/DRG_TXT_PROPERTY]"));
        }

        /// <summary>
        /// Starts the report on a new document. WordControl.wordWnd stands for the Word window that
        /// LoadDocument_sub would look up with user32's FindWindow, which Mono does not have.
        /// </summary>
        private void NewReport()
        {
            WordControl.wordWnd = new IntPtr(1);
            // CreateWord comes before LoadDocument, and the later EmbedWordInside and DocumentSave
            // calls work on the document these two set up.
            WordControl.CreateWord(0, ProgramFolder.Bin, "SWX", dir, "US");
            WordControl.LoadDocument(0, "", 1);
        }

        /// <summary>
        /// Descendants also reaches paragraphs inside table cells, so the array holds body text,
        /// captions and cell text in document order.
        /// </summary>
        private static string[] Texts(DocumentFormat.OpenXml.OpenXmlElement e)
        {
            return e.Descendants<W.Paragraph>().Select(p => p.InnerText).ToArray();
        }

        [Fact]
        public void EmbedWordInside_PutsTextAndTableItemsIntoTheSavedDocument()
        {
            NewReport();
            var items = new[]
            {
                Item("SET", "setup", "[DRG_TBLHEAD_PROPERTY BOLD=TRUE][/DRG_TBLHEAD_PROPERTY]"),
                Item("TXT", "Intro", "Dynamic analysis of the dam"),
                Item("TBL", "Node Disp", "", Write("disp.xml", SourceTable), caption: "Displacements"),
            };
            // A return of 0 is what the tests treat as success.
            Assert.Equal(0, WordControl.EmbedWordInside(items.Length, items));
            string saved = Path.Combine(dir, "report.docx");
            WordControl.DocumentSave(saved);

            using (WordprocessingDocument doc = WordprocessingDocument.Open(saved, false))
            {
                W.Body body = doc.MainDocumentPart.Document.Body;
                Assert.Contains("Dynamic analysis of the dam", Texts(body));
                // The caption paragraph starts with "Table" and ends with the item's caption, with
                // the table number between the two.
                Assert.Contains(Texts(body), t => t.StartsWith("Table") && t.EndsWith("Displacements"));
                W.Table table = body.Elements<W.Table>().Single();
                W.TableRow[] rows = table.Elements<W.TableRow>().ToArray();
                // Two header rows plus two records give four Word rows.
                Assert.Equal(4, rows.Length);
                Assert.Equal(new[] { "Node", "Displacement" }, rows[0].Elements<W.TableCell>().Select(c => c.InnerText));
                // HeaderRepeat in the source turns into a TableHeader mark on the first row.
                Assert.NotNull(rows[0].TableRowProperties?.GetFirstChild<W.TableHeader>());
                // Unlike the layout XML, the Word row keeps an empty cell under the vertically
                // merged "Node" cell, so the row has three cells.
                Assert.Equal(new[] { "", "X", "Y" }, rows[1].Elements<W.TableCell>().Select(c => c.InnerText));
                Assert.Equal(new[] { "2", "0.1", "0.2" }, rows[3].Elements<W.TableCell>().Select(c => c.InnerText));
                Assert.Contains(body.Descendants<W.BookmarkStart>(), b => b.Name == "SWX_TXT_Intro");
                // The bookmark name is SWX_, then the type, an underscore, and the name with its
                // space replaced by an underscore.
                Assert.Contains(body.Descendants<W.BookmarkStart>(), b => b.Name == "SWX_TBL_Node_Disp");
            }
        }

        [Fact]
        public void EmbedWordInside_ReplacesTheTextOfAnItemFoundByItsBookmark()
        {
            NewReport();
            var first = new[] { Item("SET", "setup", ""), Item("TXT", "Summary", "old summary"), Item("TXT", "End", "closing words") };
            Assert.Equal(0, WordControl.EmbedWordInside(first.Length, first));
            // With flag 9 the Summary item is found again through its bookmark from the first
            // call, and its text is replaced where it stands.
            var again = new[] { Item("TXT", "Summary", "new summary", flag: 9) };
            Assert.Equal(0, WordControl.EmbedWordInside(again.Length, again));
            string saved = Path.Combine(dir, "replaced.docx");
            WordControl.DocumentSave(saved);

            using (WordprocessingDocument doc = WordprocessingDocument.Open(saved, false))
            {
                string[] texts = Texts(doc.MainDocumentPart.Document.Body);
                Assert.DoesNotContain(texts, t => t.Contains("old summary"));
                // Empty paragraphs are filtered out; the order shows the replacement stays ahead
                // of the End item instead of being appended after it.
                Assert.Equal(new[] { "new summary", "closing words" }, texts.Where(t => t.Length > 0));
            }
        }
    }
}
