// Stand-in for Microsoft Word (a host program, not rebuilt): a document kept in memory and written on SaveAs.
using System;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        private readonly ApplicationClass app;
        private string fullName;
        private bool hasFile;
        internal readonly Story Main, Header, Footer;
        internal readonly Selection Selection;
        internal readonly Window Window;
        internal readonly bool Visible;
        /// <summary>False when the page number is left off the first page.</summary>
        internal bool NumberFirstPage = true;

        internal Document(ApplicationClass app, string name, bool visible)
        {
            this.app = app;
            fullName = name;
            Visible = visible;
            Main = new Story(this);
            Header = new Story(this);
            Footer = new Story(this);
            Selection = new Selection(Main);
            Window = new Window(this);
            Bookmarks = new Bookmarks();
            Comments = new Comments();
            TablesOfContents = new TablesOfContents(this);
            Saved = true;
        }

        internal void SetFile(string path)
        {
            fullName = path;
            hasFile = true;
            Saved = true;
        }

        public Application Application
        {
            get { return app; }
        }

        internal ApplicationClass App
        {
            get { return app; }
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(fullName); }
        }

        public string FullName
        {
            get { return fullName; }
        }

        /// <summary>Folder of the document's file, empty while it has never been saved.</summary>
        public string Path
        {
            get { return hasFile ? System.IO.Path.GetDirectoryName(fullName) : ""; }
        }

        public bool Saved { get; set; }

        public Range Content
        {
            get { return new Range(Main, 0, Main.Length); }
        }

        /// <summary>The span [Start, End) of the document's text.</summary>
        public Range Range(ref object Start, ref object End)
        {
            int a = Start is int s ? s : 0;
            int b = End is int e ? e : Main.Length;
            return new Range(Main, a, b);
        }

        public Bookmarks Bookmarks { get; private set; }

        public Comments Comments { get; private set; }

        public TablesOfContents TablesOfContents { get; private set; }

        /// <summary>
        /// Writes the document: filtered HTML for wdFormatFilteredHTML or an .htm/.html/.hwp name,
        /// otherwise an Office Open XML document (also for a .doc name).
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // In this stub every argument but FileName and FileFormat is ignored, so a Password or
            // WritePassword sets no protection, unlike Word, which applies them to the saved file.
            string name = FileName as string ?? fullName;
            string path = System.IO.Path.GetFullPath(StandInPath.Local(name));
            string ext = System.IO.Path.GetExtension(path).ToLowerInvariant();
            bool html = (FileFormat is WdSaveFormat f && f == WdSaveFormat.wdFormatFilteredHTML)
                || ext == ".htm" || ext == ".html" || ext == ".hwp";
            if (html)
                HtmlWriter.Save(this, path);
            else
                DocxWriter.Save(this, path);
            SetFile(path);
        }

        /// <summary>Closes unless a DocumentBeforeClose handler cancels; saves first only when asked to.</summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (!app.Docs.Contains(this) || app.BeforeClose(this))
                return;
            bool save = SaveChanges is bool b ? b : SaveChanges is WdSaveOptions o && o == WdSaveOptions.wdSaveChanges;
            // In this stub a document that has never had a file is closed unsaved even when saving
            // is asked, and wdPromptToSaveChanges or a missing SaveChanges never prompts, unlike
            // Word, which asks the user in those cases.
            if (save && !Saved && hasFile)
            {
                object name = fullName, missing = System.Reflection.Missing.Value;
                SaveAs(ref name, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }
            app.Docs.Remove(this);
        }
    }
}
