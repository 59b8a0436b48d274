// Stand-in for Microsoft Word (a host program, not rebuilt): the open documents.
using System.IO;
using System.Reflection;

namespace Microsoft.Office.Interop.Word
{
    public class Documents
    {
        private readonly ApplicationClass app;

        internal Documents(ApplicationClass app)
        {
            this.app = app;
        }

        public int Count
        {
            get { return app.Docs.Count; }
        }

        /// <summary>A new empty document; Visible false keeps it out of the window (and the selection).</summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            var doc = new Document(app, app.NextName(), !(Visible is bool v) || v);
            app.Docs.Add(doc);
            app.Created(doc);
            return doc;
        }

        /// <summary>Opens a .docx (or WordprocessingML, or plain text) file; the twelfth argument is Visible.</summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            string path = Path.GetFullPath(StandInPath.Local((string)FileName));
            var doc = new Document(app, Path.GetFileName(path), !(Visible is bool v) || v);
            DocxReader.Load(doc, path);
            doc.SetFile(path);
            app.Docs.Add(doc);
            app.Opened(doc);
            return doc;
        }

        /// <summary>Closes every open document.</summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (Document d in app.Docs.ToArray())
                d.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }
    }
}
