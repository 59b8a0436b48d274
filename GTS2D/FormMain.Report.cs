using System;
using System.IO;
using System.Windows.Forms;
using BelveTo;
using gdbAdapter;
using GTS2D_adp;

namespace GTS2D
{
    /// <summary>RUNREPORT: BelveTo writes the report of the open document where the user chooses.</summary>
    public partial class FormMain
    {
        partial void RegisterReportCommands()
        {
            _jobs["RUNREPORT"] = () =>
            {
                using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Word (*.docx)|*.docx|HTML (*.htm)|*.htm", DefaultExt = "docx" })
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        WriteReport(dlg.FileName);
                    }
                }
            };
        }

        /// <summary>
        /// Builds the report of the open document through BelveTo and saves it to <paramref name="path"/>;
        /// returns BelveTo's result (0 when every item went in).
        /// </summary>
        public int WriteReport(string path)
        {
            string product = DBAdapter.GetProductName();
            string model = GdbDocument.Current.FilePath ?? TM._LS("IDS_UNTITLED");
            // BelveTo looks up Word's window with user32's FindWindow, which Mono does not have; the
            // Word stand-in has no window, so the handle is given here.
            if (Type.GetType("Mono.Runtime") != null && WordControl.wordWnd == IntPtr.Zero)
            {
                WordControl.wordWnd = new IntPtr(1);
            }
            WordControl.CreateWord(Handle.ToInt64(), Application.StartupPath, product, Path.GetDirectoryName(Path.GetFullPath(path)), "US");
            WordControl.LoadDocument(Handle.ToInt64(), string.Empty, 1);
            WordControl.ITEM_TAG[] items =
            {
                ReportItem("SET", "setup", string.Empty),
                ReportItem("TXT", TM._LS("IDS_MODEL"), model),
                ReportItem("TXT", TM._LS("IDS_ANALYSIS"), ScreenName()),
            };
            int result = WordControl.EmbedWordInside(items.Length, items);
            WordControl.DocumentSave(path);
            Message(string.Format(TM._LS("IDS_REPORT_SAVED_"), path));
            return result;
        }

        private static WordControl.ITEM_TAG ReportItem(string type, string name, string contents)
        {
            return new WordControl.ITEM_TAG
            {
                sProductInfo = DBAdapter.GetProductName(), sType = type, sExtInfo = name, sContents = contents,
                sFullPath = string.Empty, sCaption = string.Empty, sExt = string.Empty, iAppendFlag = 0
            };
        }
    }
}
