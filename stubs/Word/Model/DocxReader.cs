// Stand-in for Microsoft Word (a host program, not rebuilt): opens a document file into a Document.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Loads a file by its first two bytes: a zip package goes through the Open XML SDK, text
    /// starting with '&lt;' is read as WordprocessingML, and anything else is read as plain text.
    /// Word keeps headers and footers per section, but this stub reads only the first header part
    /// and the first footer part.
    /// </summary>
    internal static class DocxReader
    {
        /// <summary>
        /// Reads an Office Open XML package (body, bookmarks, pictures, first header and footer),
        /// a WordprocessingML file, or else plain text, one paragraph a line.
        /// </summary>
        internal static void Load(Document doc, string path)
        {
            byte[] head = new byte[2];
            using (FileStream fs = File.OpenRead(path))
                fs.Read(head, 0, 2);
            if (head[0] == 'P' && head[1] == 'K')
            {
                using (WordprocessingDocument pkg = WordprocessingDocument.Open(path, false))
                {
                    MainDocumentPart main = pkg.MainDocumentPart;
                    Fill(doc, doc.Main, XElement.Parse(main.Document.Body.OuterXml), main);
                    HeaderPart hp = main.HeaderParts.FirstOrDefault();
                    if (hp?.Header != null)
                        Fill(doc, doc.Header, XElement.Parse(hp.Header.OuterXml), hp);
                    FooterPart fp = main.FooterParts.FirstOrDefault();
                    if (fp?.Footer != null)
                        Fill(doc, doc.Footer, XElement.Parse(fp.Footer.OuterXml), fp);
                }
                return;
            }
            string text = File.ReadAllText(path);
            if (text.TrimStart().StartsWith("<"))
            {
                Fill(doc, doc.Main, XElement.Parse(text), null);
                return;
            }
            doc.Main.InsertText(0, text.TrimEnd('\r', '\n'), null);
        }

        private static void Fill(Document doc, Story story, XElement root, OpenXmlPart part)
        {
            var reader = new WmlReader(rid =>
            {
                if (part == null || !(part.GetPartById(rid) is ImagePart ip))
                    return null;
                using (Stream s = ip.GetStream())
                using (var ms = new MemoryStream())
                {
                    s.CopyTo(ms);
                    return Tuple.Create(ms.ToArray(), Path.GetExtension(ip.Uri.OriginalString));
                }
            });
            List<Chr> items = reader.Read(root);
            // The body's last paragraph becomes the story's own last mark.
            if (items.Count > 0 && items[items.Count - 1].C == Chr.Para && items[items.Count - 1].Cell == null)
            {
                story.Chars[0] = items[items.Count - 1];
                items.RemoveAt(items.Count - 1);
            }
            story.Insert(0, items);
            foreach (Chr c in story.Chars)
            {
                if (c.Shape != null)
                    c.Shape.Story = story;
            }
            object range;
            foreach (Tuple<string, int, int> m in reader.Marks)
            {
                range = new Range(story, m.Item2, m.Item3);
                doc.Bookmarks.Add(m.Item1, ref range);
            }
        }
    }
}
