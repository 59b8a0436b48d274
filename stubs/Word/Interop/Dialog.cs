// Stand-in for Microsoft Word (a host program, not rebuilt): a built-in dialog box (Save As).
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    public class Dialog
    {
        private readonly ApplicationClass app;
        private readonly WdWordDialog kind;

        internal Dialog(ApplicationClass app, WdWordDialog kind)
        {
            this.app = app;
            this.kind = kind;
            Document doc = app.Active;
            Name = doc != null ? doc.Name : "";
        }

        /// <summary>The file name the Save As dialog offers.</summary>
        public string Name { get; set; }

        /// <summary>
        /// Shows the Save As dialog and saves the active document under the name chosen: -1 when
        /// saved, 0 when cancelled.
        /// </summary>
        public int Show(ref object TimeOut)
        {
            if (kind != WdWordDialog.wdDialogFileSaveAs || app.Active == null)
                return 0;
            using (var dlg = new SaveFileDialog { FileName = StandInPath.Local(Name), Filter = "Word (*.docx)|*.docx|Word 97-2003 (*.doc)|*.doc|HTML (*.htm;*.hwp)|*.htm;*.hwp" })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return 0;
                Name = dlg.FileName;
            }
            object name = Name, missing = Missing.Value;
            app.Active.SaveAs(ref name, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            return -1;
        }
    }
}
