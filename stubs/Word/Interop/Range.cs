// Stand-in for Microsoft Word (a host program, not rebuilt): a span of a story that follows its edits.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;

namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        internal Story story;
        internal int start, end;
        /// <summary>Text inserted at the start goes before the span, not into it (bookmarks).</summary>
        internal bool KeepsStart;

        internal Range(Story story, int start, int end)
        {
            this.story = story;
            this.start = story.Clamp(Math.Min(start, end));
            this.end = story.Clamp(Math.Max(start, end));
            story.Track(this);
        }

        public int Start
        {
            get { return start; }
        }

        public int End
        {
            get { return end; }
        }

        public Application Application
        {
            get { return story.Doc.Application; }
        }

        public string Text
        {
            get { return story.Text(start, end); }
            set
            {
                story.Delete(start, end);
                int n = story.InsertText(start, value, null);
                end = start + n;
            }
        }

        public Font Font
        {
            get { return new Font(this, null); }
        }

        public ParagraphFormat ParagraphFormat
        {
            get { return new ParagraphFormat(this); }
        }

        public Paragraphs Paragraphs
        {
            get { return new Paragraphs(story, start, end); }
        }

        public Tables Tables
        {
            get { return new Tables(story, start, end); }
        }

        public Fields Fields
        {
            get { return new Fields(story, start, end, null); }
        }

        public void Select()
        {
            story.Doc.Selection.SetRange(story, start, end);
        }

        /// <summary>Adds the text at the end of the range, which grows to hold it.</summary>
        public void InsertAfter(string Text)
        {
            int n = story.InsertText(end, Text, null);
            end += n;
        }

        public void InsertParagraphAfter()
        {
            InsertAfter("\r");
        }

        /// <summary>Replaces the range with an empty paragraph; the range is then that paragraph mark.</summary>
        public void InsertParagraph()
        {
            Text = "\r";
        }

        public void Cut()
        {
            story.Doc.App.Clipboard = story.Copy(start, end);
            story.Delete(start, end);
            end = start;
        }

        /// <summary>Replaces the range with the clipboard; the range then holds what was pasted.</summary>
        public void Paste()
        {
            int n = PasteAt(story, start, end, story.Doc.App.Clipboard);
            end = start + n;
        }

        /// <summary>Puts a copy of the clipboard in place of [a, b); an empty clipboard changes nothing.</summary>
        internal static int PasteAt(Story s, int a, int b, List<Chr> clip)
        {
            if (clip == null || clip.Count == 0)
                return b - a;
            s.Delete(a, b);
            List<Chr> items = Story.CloneAll(clip);
            if (items[0].Cell != null && a > s.ParaStart(a) && s.Chars[a].Cell == null)
            {
                // A table starts a paragraph of its own.
                s.InsertText(a, "\r", null);
                a++;
            }
            s.Insert(a, items);
            return items.Count;
        }

        /// <summary>Moves (wdMove) or extends the end of the range to the end of the unit it ends in.</summary>
        public int EndOf(ref object Unit, ref object Extend)
        {
            WdUnits unit = Unit is WdUnits u ? u : WdUnits.wdWord;
            int pos = end > start ? end - 1 : end;
            int target;
            if (unit == WdUnits.wdStory)
                target = story.Length;
            else if (unit == WdUnits.wdLine)
                target = story.ParaEndIndex(pos);
            else if (unit == WdUnits.wdParagraph)
                target = story.ParaEndIndex(pos) + 1;
            else
                target = end;
            int moved = target - end;
            if (Extend is WdMovementType m && m == WdMovementType.wdExtend)
                end = target;
            else
                start = end = target;
            return moved;
        }

        /// <summary>Paragraph style by WdBuiltinStyle (Normal, Heading 1..9) or by name.</summary>
        public void set_Style(ref object Style)
        {
            string name = Style as string;
            if (Style is WdBuiltinStyle b)
                name = b == WdBuiltinStyle.wdStyleNormal ? "Normal" : "Heading " + (-1 - (int)b);
            if (string.IsNullOrEmpty(name))
                return;
            foreach (int[] p in story.Paragraphs(start, end))
                story.Chars[p[1] - 1].P = WithStyle(story.Chars[p[1] - 1].P, name);
            story.Changed();
        }

        private static ParaFormat WithStyle(ParaFormat p, string name)
        {
            ParaFormat n = (p ?? new ParaFormat()).Clone();
            n.Style = name;
            return n;
        }

        /// <summary>
        /// Adds a caption paragraph "Label N Title" (N a SEQ field) above or below the range; in a
        /// table, above or below the whole table. Without a position it goes below.
        /// </summary>
        public void InsertCaption(ref object Label, ref object Title, ref object TitleAutoText, ref object Position, ref object ExcludeLabel)
        {
            string label = Label is WdCaptionLabelID id ? (id == WdCaptionLabelID.wdCaptionTable ? "Table" : "Figure") : Convert.ToString(Label);
            bool above = Position is WdCaptionPosition pos && pos == WdCaptionPosition.wdCaptionPositionAbove;
            bool noLabel = ExcludeLabel is bool ex && ex;
            string title = Title as string ?? "";

            int at;
            Table table = start < story.Length ? story.Chars[start].Cell?.Row.Table : null;
            if (table != null)
            {
                story.TableExtent(table, out int ts, out int te);
                at = above ? ts : te;
            }
            else
            {
                at = above ? story.ParaStart(start) : story.ParaEndIndex(end > start ? end - 1 : end);
            }

            int number = 1;
            for (int i = 0; i < at; i++)
            {
                Chr c = story.Chars[i];
                if (c.Role == Chr.Begin && c.Field.Type == WdFieldType.wdFieldSequence && CodeOf(c.Field).Contains(" " + label + " "))
                    number++;
            }

            CharFormat fmt = new CharFormat();
            var items = new List<Chr>();
            bool belowInText = !above && table == null;
            if (belowInText)
                items.Add(new Chr { C = Chr.Para, F = fmt, P = story.Chars[at].P.Clone() });
            if (!noLabel)
                foreach (char ch in label + " ")
                    items.Add(new Chr { C = ch, F = fmt });
            items.AddRange(Field.Build(new Field(WdFieldType.wdFieldSequence), " SEQ " + label + " \\* ARABIC ", number.ToString(), fmt, null));
            foreach (char ch in title)
                items.Add(new Chr { C = ch, F = fmt });
            var captionStyle = new ParaFormat { Style = "Caption", Alignment = story.Chars[Math.Min(at, story.Length - 1)].P?.Alignment ?? WdParagraphAlignment.wdAlignParagraphLeft };
            if (belowInText)
                story.Chars[at].P = captionStyle;
            else
                items.Add(new Chr { C = Chr.Para, F = fmt, P = captionStyle });
            story.Insert(at, items);
        }

        private string CodeOf(Field f)
        {
            story.FieldExtent(f, out int b, out int s, out int e);
            var sb = new System.Text.StringBuilder();
            for (int i = b + 1; i >= 1 && i < story.Length && story.Chars[i].Role == Chr.Code; i++)
                sb.Append(story.Chars[i].C);
            return sb.ToString();
        }

        /// <summary>
        /// Puts WordprocessingML in place of the range. A Transform names an XSL file (which may
        /// import others beside it) that turns the given XML into WordprocessingML first.
        /// </summary>
        public void InsertXML(string XML, ref object Transform)
        {
            string xml = XML;
            string xsl = Transform as string;
            if (!string.IsNullOrEmpty(xsl))
            {
                var t = new XslCompiledTransform();
                using (XmlReader xr = XmlReader.Create(StandInPath.Local(xsl), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                    t.Load(xr, XsltSettings.Default, new XmlUrlResolver());
                var sw = new StringWriter();
                using (XmlReader input = XmlReader.Create(new StringReader(xml)))
                using (XmlWriter output = XmlWriter.Create(sw, t.OutputSettings))
                    t.Transform(input, output);
                xml = sw.ToString();
            }
            var reader = new WmlReader(null);
            List<Chr> items = reader.Read(XElement.Parse(xml));
            story.Delete(start, end);
            story.Insert(start, items);
            end = start + items.Count;
        }

        /// <summary>The range as WordprocessingML (pictures left out), which InsertXML takes back.</summary>
        public string get_XML(bool DataOnly)
        {
            return DocxWriter.BodyXml(story, start, end);
        }
    }
}
