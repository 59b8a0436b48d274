/*
 * Hosts a running Microsoft Word instance inside a host window and drives it through the Word
 * interop API to build and edit report documents. Each static entry point creates or reuses the
 * single WordControl held in myControl and works on shared static state: the application wd, the
 * open MyDocument, the Word window handle wordWnd and the insertion range tempRange.
 * LoadDocument_sub opens or creates the document, finds the Word window, reparents it under the
 * host and trims Word's interface. EmbedWordInside then hands a batch of ITEM_TAG records to the
 * Embed_* methods; each inserts at tempRange, names its content with a bookmark and leaves
 * tempRange just after what it wrote. Formatting from a SET item is held in static GEN_SETUP
 * fields for later items, and the deActivateEvents flag makes the document event handlers stand
 * aside while the control itself closes or creates documents. CloseControl saves unsaved work,
 * restores Word's window size and ribbon, and quits Word.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using System.IO;
using System.Xml.Linq;

namespace BelveTo
{
    public partial class WordControl
    {
        /// <summary>
        /// Locates a top-level window by window class and caption; LoadDocument_sub uses it to find
        /// Word's main window so it can be reparented under the host.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string strclassName, string strWindowName);

        // Import OS Functions
        //
        [DllImport("user32.dll")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// Resizes a window and places it at the given position; used to fit the embedded Word
        /// window to the host and to give it back its original size on close.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int Width, int Height, bool Repaint);

        [DllImport("user32.dll")]
        private static extern int DrawMenuBar(IntPtr hWnd);

        /// <summary>
        /// GetMenuItemCount, GetSystemMenu and RemoveMenu work together in LoadDocument_sub to
        /// empty Word's system menu once the window is embedded; menu handles are carried as int
        /// here.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetMenuItemCount(int hMenu);

        [DllImport("user32.dll")]
        private static extern int GetSystemMenu(IntPtr hWnd, bool Revert);

        [DllImport("user32.dll")]
        private static extern int RemoveMenu(int hMenu, int nPosition, int wFlags);

        /// <summary>
        /// Sequential layout so the four ints line up with the Win32 RECT that GetWindowRect fills
        /// in: left, top, right, bottom in screen coordinates.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        /// <summary>
        /// Fills a RECT with a window's outer bounds in screen coordinates; width is right minus
        /// left and height is bottom minus top.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowRect(IntPtr hwnd, ref RECT rc);

        [DllImport("user32.dll")]
        public static extern int ScreenToClient(ref RECT rc);

        /// <summary>
        /// Queues a message to a window and returns at once; sendTemplete_Click uses it to notify
        /// the host window without waiting for it to handle the message.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// GetRunningObjectTable and CreateBindCtx give RetrieveDocument access to the COM running
        /// object table, where open documents are registered under monikers.
        /// </summary>
        [DllImport("ole32.dll")]
        private static extern int GetRunningObjectTable(uint reserved, out System.Runtime.InteropServices.ComTypes.IRunningObjectTable pprot);

        [DllImport("ole32.dll")]
        private static extern int CreateBindCtx(uint reserved, out System.Runtime.InteropServices.ComTypes.IBindCtx pctx);

        /// <summary>
        /// Win32 menu and message values passed to RemoveMenu, PostMessage and SendMessage.
        /// </summary>
        const int MF_BYPOSITION = 1024;
        const int MF_REMOVE = 4096;
        const int WM_QUIT = 18;
        const int WM_CLOSE = 16;
        const int WM_COMMAND = 273;
        const int WM_USER = 0x0400;
        /// <summary>
        /// Private message code sent as the wParam of a WM_USER message to the host when the
        /// context-menu button is clicked; the host tells it apart from other WM_USER traffic by
        /// this value.
        /// </summary>
        const int WU_TEMPLETE = WM_USER + 1;
        const int SWP_NOSIZE    = 1;
        const int SWP_NOMOVE    = 2;
        const int SWP_NOZORDER  = 4;
        const int SWP_DRAWFRAME = 32;

        /// <summary>
        /// The one Word application shared by every entry point; null until CreateWord or
        /// LoadAtVSTO sets it, and reset to null by CloseControl and OnQuit.
        /// </summary>
        public static Microsoft.Office.Interop.Word.ApplicationClass wd = null;
        /// <summary>
        /// The document the control is working on; every embed, save and close goes through it, so
        /// it must be set by LoadDocument_sub or LoadAtVSTO first.
        /// </summary>
        public static Microsoft.Office.Interop.Word.Document MyDocument = null;
        public static Microsoft.Office.Interop.Word.Range WordRange = null;
        /// <summary>
        /// Running insertion point for embedded content: each Embed_* method starts from it and
        /// finishes by pointing it at the selection after the content just written, so items land
        /// in order.
        /// </summary>
        public static Microsoft.Office.Interop.Word.Range tempRange = null;
        public static Microsoft.Office.Interop.Word.WdSaveOptions WordWdSaveOption;
        /// <summary>
        /// Last bookmark created by insertBookMark; cleared on close and quit together with the
        /// other document state.
        /// </summary>
        public static Microsoft.Office.Interop.Word.Bookmark bookmark1 = null;
        /// <summary>
        /// Comments collection of MyDocument, taken in LoadDocument_sub so InsertComment can add to
        /// it.
        /// </summary>
        public static Microsoft.Office.Interop.Word.Comments WordComments;
        public static Microsoft.Office.Interop.Word.Comment WordComment;
        /// <summary>
        /// Shared Selection object; many methods reassign it from the current application before
        /// typing, so its value only holds between such reassignments.
        /// </summary>
        public static Microsoft.Office.Interop.Word.Selection WordSelection;
        public static Microsoft.Office.Interop.Word.Fields WordFields;
        /// <summary>
        /// Field most recently added by WriteMathEquation.
        /// </summary>
        public static Microsoft.Office.Interop.Word.Field WordField;
        /// <summary>
        /// Context-menu button tracked for removal on close; CloseControl and OnQuit only try to
        /// delete the button when this is non-null.
        /// </summary>
        public static Microsoft.Office.Core.CommandBarButton sendTemplete = null;

        /// <summary>
        /// Handle of Word's main window; stays zero until LoadDocument_sub finds it and is reset to
        /// zero on close so the next load searches again.
        /// </summary>
        public static System.IntPtr wordWnd = new System.IntPtr();
        /// <summary>
        /// Word's window bounds as captured the first time it is embedded, kept so CloseControl can
        /// give Word back its original width and height before quitting.
        /// </summary>
        static RECT oldWordPos = new RECT();

        /// <summary>
        /// Path of the document last requested by LoadDocument_sub; empty or null means a new blank
        /// document is created.
        /// </summary>
        public static string filename = null;
        /// <summary>
        /// Product path, product info, model path and culture code; LoadDocument_sub passes them to
        /// CreateWord when Word has to be started, mModelPath is the folder for saved and exported
        /// files, and mCulture picks the table style sheet.
        /// </summary>
        public static string mProdPath = null;
        public static string mProdInfo = null;
        public static string mModelPath = null;
        public static string mCulture = null;

        /// <summary>
        /// True when LoadDocument_sub collapsed the ribbon, so CloseControl toggles it back before
        /// quitting.
        /// </summary>
        private static bool bRibbonToggleStatus = false;

        /// <summary>
        /// While true the document event handlers OnClose and OnNewDoc do nothing; it is raised
        /// around every close, open and temporary document the control makes itself.
        /// </summary>
        static bool deActivateEvents = false;
        /// <summary>
        /// Host window that Word is reparented into and that receives the WM_USER notification; the
        /// static entry points set it only when it is still zero, except CreateWord, which always
        /// overwrites it.
        /// </summary>
        static System.IntPtr m_parentWnd = new System.IntPtr();
        static int iParagraphCnt = 0;
        /// <summary>
        /// Copy of the visibility argument of LoadDocument_sub: zero means embedded and shown, any
        /// other value means Word is left hidden and not reparented.
        /// </summary>
        static int ViewHiddenMode = 0;
        /// <summary>
        /// 1-based index into CommandBars of the bar named "Whole Table", where the context-menu
        /// button was added; used again to find and delete that button.
        /// </summary>
        static int contextMenuNumber = 0;
        static object varDummy = null;
        static object varTrue = true;
        static object varFalse = false;
        /// <summary>
        /// COM optional and by-ref arguments must be passed as object variables, so these shared
        /// boxed values stand for missing, true, false and null arguments throughout the file.
        /// </summary>
        static object varMissing = System.Type.Missing;
        static object varParaCount = 2;
        /// <summary>
        /// Paragraph unit and count used with EndOf when tempRange is moved to the end of what was
        /// just inserted.
        /// </summary>
        static object varUnit = WdUnits.wdParagraph;
        static object varCount = 1;
        /// <summary>
        /// Holds wdMove, so EndKey and EndOf calls that pass it move the cursor or collapse the
        /// range instead of extending a selection.
        /// </summary>
        static object varExtend = WdMovementType.wdMove;

        /// <summary>
        /// One unit of content exchanged with the host: sType picks the Embed_* handler,
        /// iAppendFlag picks append or replace, and sProductInfo, sType and sExtInfo together form
        /// the bookmark name that tags the content.
        /// </summary>
        public struct ITEM_TAG // 전달되는 사항을 만드는 구조
        {
            public string sProductInfo;
            public string sCaption;
            public string sType;
            /// <summary>
            /// File read by the handler: a picture for IMG, IFL and CHT, the source table for TBL,
            /// or a WordprocessingML template for TPL.
            /// </summary>
            public string sFullPath;
            public string sExtInfo;
            /// <summary>
            /// Text body for TXT items, which may contain [DRG_MATH], [DRG_IMAGE and [DRG_FONT]
            /// tags, or the setup description parsed by Embed_Setup for SET items.
            /// </summary>
            public string sContents;
            /// <summary>
            /// 0 appends after tempRange, 2 finds the bookmark and removes its content, 9 finds the
            /// bookmark and replaces its content; any other value is reported as an error and the
            /// item fails.
            /// </summary>
            public int iAppendFlag;
            public string sExt;
        }

        /// <summary>
        /// A formatting set from a SET item; the consumers treat an empty font name or alignment, a
        /// size of zero or less, an underline below zero and a colour of -1 as keep what is there,
        /// while bold and italic are always applied.
        /// </summary>
        public struct GEN_SETUP
        {
            public string sFontName;
            public int iSize;
            public bool bBold;
            public bool bItalic;
            public int iUnderline;
            public int iColor;
            public string sAlign;
            /// <summary>
            /// Caption position for pictures and tables: TOP, BOTTOM or NONE, compared without
            /// case.
            /// </summary>
            public string sPos;
            public int iShapeColor;
            /// <summary>
            /// Read by Header and Footer: when a setup is active and this is false for the footer
            /// set, the header or footer call is skipped.
            /// </summary>
            public bool bRepeat;
        }

        /// <summary>
        /// Single shared instance behind every static entry point; most wrappers create it on first
        /// use, but ReDrawWord, EmbedWordInside, ExportWordInside and ExportTemplete call through
        /// it directly and need it created before.
        /// </summary>
        public static WordControl myControl = null;

        // static functions wrapper!
        public static void TestMethod(string cMsg)
        {
            // Shows a fixed confirmation box and then the caller's text, so a host can check that
            // calls into this library get through with their string argument.
            string myMessage = "Receive Message success - BelveTo.dll";
            MessageBox.Show(myMessage);
            myMessage = string.Empty ;
            MessageBox.Show(cMsg);
            cMsg = string.Empty ;
        }

        /// <summary>
        /// Records the host window, makes sure the shared instance exists and starts Word through
        /// the instance CreateWord overload; the returned wordWnd is whatever handle the shared
        /// state holds afterwards.
        /// </summary>
        public static IntPtr CreateWord(long hParentWnd, string FullPath, string ProdInfo, string ModelPath, string paraCulture)
        {
            // Always overwrites the stored host handle, unlike LoadDocument, which only fills it
            // in when it is still zero.
            m_parentWnd = new System.IntPtr(hParentWnd);

            if (myControl == null)
            {
                myControl = new WordControl();
            }

            myControl.CreateWord(FullPath, ProdInfo, ModelPath, paraCulture);

            return wordWnd;
        }

        //static function for events
        public static bool CloseControl(int hWnd)
        {
            // The hWnd argument is not used; the close works on the shared state, and the result
            // is false if any step of the close threw.
            bool ret = false;

            if (myControl == null)
            {
                myControl = new WordControl();
            }

            ret = myControl.CloseControl();

            return ret;
        }

        /// <summary>
        /// Saves MyDocument if it has unsaved changes, then restores Word's window and ribbon,
        /// removes the context-menu button, closes the document, quits Word and clears the shared
        /// state; returns false if anything in the try block throws.
        /// </summary>
        public bool CloseControl()
        {
            bool bRet = true;
            int qRes = 0;
            string Res = "";
            // The major version is read from the first two characters of wd.Version; for example
            // "16.0" gives "16", and 12 or more selects .docx for untitled documents and allows
            // the ribbon toggle.
            Res = wd.Version.Substring(0, 2);
            qRes = System.Convert.ToInt32(Res);

            try
            {
                // Only unsaved documents are written; a saved document goes straight to the close
                // steps.
                if (!MyDocument.Saved)
                {
                    int dotPos = -1;
                    // A document name without a dot is taken to be untitled, so a file name is
                    // generated; a name with a dot means the document already has a file on disk.
                    dotPos = MyDocument.Name.IndexOf('.');
                    string pName = "";
                    if (dotPos == -1)
                    {
                        string filePath = "";
                        // Untitled documents go into the model path, or into the user's Personal
                        // (Documents) folder when no model path is set.
                        if (mModelPath.Trim() == "")
                        {
                            filePath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        }
                        else
                        {
                            filePath = mModelPath;
                        }
                        string tmpFileName = MyDocument.FullName;
                        string tmpExt = ".doc";
                        if (qRes >= 12)
                            tmpExt = ".docx";

                        // First candidate is the folder, the document's FullName and the
                        // extension, for example "Document1.docx" in the chosen folder.
                        pName = filePath + "\\" + tmpFileName + tmpExt;

                        bool bSearch = true;
                        // isUsableFile2 returns true only when no file exists at the path, so the
                        // loop looks for a free name.
                        bSearch = isUsableFile2(pName);

                        int nCnt;
                        // Tries suffixes -1 to -50, for example "Document1-1.docx" then
                        // "Document1-2.docx"; if all are taken the last candidate tried is used.
                        for (nCnt = 1; nCnt <= 50 && !bSearch; nCnt++)
                        {
                            tmpFileName = MyDocument.FullName + "-" + nCnt;
                            pName = filePath + "\\" + tmpFileName + tmpExt;
                            bSearch = isUsableFile2(pName);
                        }
                    }
                    else
                    {
                        pName = MyDocument.FullName;
                    }

                    object writeName = pName;
                    object tmpOptions = null;
                    // The save format follows the extension: .docx uses the default document
                    // format, .doc the binary document format, .hwp filtered HTML, and anything
                    // else lets SaveAs use its default.
                    if (pName.Substring(pName.Length - 5, 5).ToUpper().Equals(".DOCX"))
                    {
                        tmpOptions = WdSaveFormat.wdFormatDocumentDefault;
                        // Documents that already have a file are written to a sibling with "_temp"
                        // before the extension, e.g. "report.docx" becomes "report_temp.docx", so
                        // the original file on disk is left as it was.
                        if (dotPos != -1)
                            writeName = pName.Substring(0, pName.Length - 5) + "_temp.docx";
                    }
                    else if (pName.Substring(pName.Length - 4, 4).ToUpper().Equals(".DOC"))
                    {
                        tmpOptions = WdSaveFormat.wdFormatDocument;
                        if (dotPos != -1)
                            writeName = pName.Substring(0, pName.Length - 4) + "_temp.doc";
                    }
                    else if (pName.Substring(pName.Length - 4, 4).ToUpper().Equals(".HWP"))
                    {
                        tmpOptions = WdSaveFormat.wdFormatFilteredHTML;
                        if (dotPos != -1)
                            writeName = pName.Substring(0, pName.Length - 4) + "_temp.hwp";
                    }
                    else
                    {
                        tmpOptions = varMissing;
                    }
                    // SaveAs takes sixteen by-ref arguments; only the name and format are set and
                    // the rest are passed as missing.
                    MyDocument.SaveAs(ref writeName, ref tmpOptions,
                        ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing,
                        ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing,
                        ref varMissing, ref varMissing);

                    string msg = "";
                    msg = string.Format(TC._K("SAVED"), writeName);

                    MessageBox.Show(msg, TC._K("DYNAMIC_REPORT_GENERATOR"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Raised before closing so OnClose does not cancel the close and OnNewDoc does not
                // react while the document and application shut down.
                deActivateEvents = true;
                object writeCloseName = null;
                object writeCloseSave = false;
                wd.Visible = false;
                // Gives Word back the width and height recorded when it was first embedded, placed
                // at the origin.
                MoveWindow(wordWnd, 0, 0, oldWordPos.right - oldWordPos.left, oldWordPos.bottom - oldWordPos.top, false);

                // Only undoes the ribbon collapse when LoadDocument_sub recorded that it made one;
                // toggling again would otherwise collapse a ribbon the user left open.
                if ((qRes >= 12) && (bRibbonToggleStatus))
                {
                    wd.ActiveWindow.ToggleRibbon();
                }

                // The context-menu button is found on the bar remembered in contextMenuNumber,
                // hidden and deleted; a failure here is shown but does not stop the close.
                if (sendTemplete != null)
                {
                    try
                    {
                        object myIndex = "0";
                        CommandBar myToolBar = wd.CommandBars[contextMenuNumber];
                        CommandBarControl myCtrl = myToolBar.FindControl(Microsoft.Office.Core.MsoControlType.msoControlButton, System.Reflection.Missing.Value, myIndex, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        myCtrl.Visible = false;
                        myCtrl.Delete(varTrue);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                }

                // Close with null by-ref arguments; the document has already been saved above if
                // it needed it.
                if (MyDocument != null)
                {
                    MyDocument.Close(ref writeCloseName, ref writeCloseName, ref writeCloseName);
                }

                // Quits Word without saving changes, then drops all references so the next load
                // starts a fresh Word instance and a new window search.
                wd.Quit(ref writeCloseSave, ref writeCloseName, ref writeCloseName);

                wd = null;
                MyDocument = null;
                WordRange = null;
                bookmark1 = null;
                wordWnd = new System.IntPtr();
                deActivateEvents = false;
            }
            catch (Exception ex)
            {
                // Any failure in saving, closing or quitting ends here; the message is not shown
                // and the caller only sees false.
                string emsg = ex.Message;
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Attaches to a document already open in a running Word process instead of starting one:
        /// the document is looked up by name in the running object table and its application
        /// becomes wd.
        /// </summary>
        public static void LoadAtVSTO(string t_fileName)
        {
            string strFileName = t_fileName;
            Document doc;

            if (myControl == null) myControl = new WordControl();
            doc = myControl.RetrieveDocument(strFileName);
            MyDocument = doc;
            if (doc == null) return;

            // The document's Application is cast to ApplicationClass so the rest of the file can
            // use it as wd; when no document was found the method returns before this with
            // MyDocument set to null.
            wd = (ApplicationClass)doc.Application;
            wd.Visible = true;
            wd.Activate();
        }

        /// <summary>
        /// Walks the COM running object table one moniker at a time and returns the first object
        /// whose display name contains xlfile, cast to Document; returns null when none matches,
        /// the object is not a Document, or any call throws.
        /// </summary>
        private Document RetrieveDocument(string xlfile)
        {
            System.Runtime.InteropServices.ComTypes.IRunningObjectTable pprot = null;
            System.Runtime.InteropServices.ComTypes.IEnumMoniker pmkEnum = null;
            try
            {
                IntPtr pNumFetched = IntPtr.Zero;
                // A non-zero HRESULT or a null table means the table cannot be read, so there is
                // nothing to search.
                if (GetRunningObjectTable(0, out pprot) != 0 || pprot == null)
                {
                    return null;
                }
                pprot.EnumRunning(out pmkEnum);
                pmkEnum.Reset();
                System.Runtime.InteropServices.ComTypes.IMoniker[] rgmk = new System.Runtime.InteropServices.ComTypes.IMoniker[1];
                // Next returns 0 while it still fetched a moniker; passing IntPtr.Zero for the
                // fetched count is allowed when one element is requested.
                while (pmkEnum.Next(1, rgmk, pNumFetched) == 0)
                {
                    System.Runtime.InteropServices.ComTypes.IBindCtx pbind;
                    CreateBindCtx(0, out pbind);
                    string strDisplayName;
                    rgmk[0].GetDisplayName(pbind, null, out strDisplayName);
                    // Each bind context is released as soon as the display name is read so one is
                    // not held per moniker during the walk.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(pbind);
                    // This is a substring match, so a short name such as "report" matches any
                    // registered moniker whose path contains it, and the first match in table
                    // order wins.
                    if (strDisplayName.IndexOf(xlfile) != -1)
                    {
                        object dd;
                        pprot.GetObject(rgmk[0], out dd);
                        return dd as Document;
                    }
                }
            }
            catch
            {
                return null;
            }
            finally
            {
                // The table and enumerator are released on every path, including the early return
                // from inside the loop.
                if (pprot != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(pprot);
                if (pmkEnum != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(pmkEnum);
            }
            return null;
        }

        /// <summary>
        /// Loads t_fileName, or a new blank document when it is empty, into the embedded Word and
        /// returns wordWnd; the host handle is stored only when none is stored yet.
        /// </summary>
        public static IntPtr LoadDocument(long hParentWnd, string t_fileName, int bVisiable)
        {
            if (m_parentWnd == System.IntPtr.Zero)
            {
                m_parentWnd = new System.IntPtr(hParentWnd);
            }

            if (myControl == null)
            {
                myControl = new WordControl();
            }

            // Both branches return the handle, so callers cannot tell a failed load from the
            // result; wordWnd can still hold a handle from an earlier load.
            if (myControl.LoadDocument_sub(m_parentWnd, t_fileName, bVisiable) != true)
            {
                return wordWnd;
            }

            return wordWnd;
        }

        /// <summary>
        /// Checks that the file can be opened for reading by briefly opening it with read sharing,
        /// and shows a message matching the reason when it cannot; true only when the open and
        /// close both succeed.
        /// </summary>
        public bool isUsableFile(string filepath)
        {
            System.IO.FileStream fs = null;
            try
            {
                // FileShare.Read lets the check pass while another process reads the file, but an
                // open for writing elsewhere makes this throw IOException.
                fs = System.IO.File.Open(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            }
            catch (ArgumentNullException)
            {
                // The more specific Argument exceptions are caught before ArgumentException, and
                // the IO subclasses before IOException, as C# requires for catch order.
                MessageBox.Show(TC._K("ERROR_FILE_INVALID_STATUS"));
                return false;
            }
            catch (ArgumentOutOfRangeException)
            {
                MessageBox.Show(TC._K("ERROR_FILE_INVALID_STATUS"));
                return false;
            }
            catch (ArgumentException)
            {
                MessageBox.Show(TC._K("ERROR_FILE_INVALID_STATUS"));
                return false;
            }
            catch (System.IO.FileNotFoundException)
            {
                // A missing file gets its own message; the same case makes isUsableFile2 return
                // true instead.
                MessageBox.Show(TC._K("ERROR_FILE_NOT_FOUND"));
                return false;
            }
            catch (System.IO.PathTooLongException)
            {
                MessageBox.Show(TC._K("ERROR_FILE_LONG_PATH"));
                return false;
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                MessageBox.Show(TC._K("ERROR_FILE_NOT_FOUND_DIR"));
                return false;
            }
            catch (System.UnauthorizedAccessException)
            {
                MessageBox.Show(TC._K("ERROR_FILE_INVALID_STATUS"));
                return false;
            }
            catch (System.NotSupportedException)
            {
                MessageBox.Show(TC._K("ERROR_FILE_INVALID_FORMAT"));
                return false;
            }
            catch (System.IO.IOException)
            {
                // Any other IO error, including a sharing violation, is reported as a file still
                // open elsewhere.
                MessageBox.Show(TC._K("ERROR_FILE_INVALID_STATUS_CLOSE_FILE"));
                return false;
            }

            try
            {
                // The stream is closed at once; the check only needs to know whether the open
                // worked.
                fs.Close();
            }
            catch (System.IO.IOException)
            {
                MessageBox.Show(TC._K("ERROR_FILE_INVALID_STATUS"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tells whether a path is free for a new file: true only when opening it throws
        /// FileNotFoundException. An existing file, a missing directory, a bad path or any other
        /// error all give false. CloseControl uses it to pick an unused save name.
        /// </summary>
        public bool isUsableFile2(string filepath)
        {
            System.IO.FileStream fs = null;
            try
            {
                fs = System.IO.File.Open(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            }
            catch (ArgumentNullException)
            {
                return false;
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (System.IO.FileNotFoundException)
            {
                // The only true result: nothing exists at the path, so it can be used for a new
                // file.
                return true;
            }
            catch (System.IO.PathTooLongException)
            {
                return false;
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                return false;
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
            catch (System.NotSupportedException)
            {
                return false;
            }
            catch (System.IO.IOException)
            {
                return false;
            }

            try
            {
                fs.Close();
            }
            catch (System.IO.IOException)
            {
                return false;
            }

            // Reached when the file exists and could be opened and closed, which means the name is
            // taken.
            return false;
        }

        /// <summary>
        /// Full load sequence: validate the file, start Word if needed, close what is open, open or
        /// create the document, find and reparent Word's window, hide rulers and the system menu,
        /// collapse a tall ribbon and add the context-menu button. Returns false on the first step
        /// that fails; deActivateEvents stays raised on those early returns.
        /// </summary>
        public bool LoadDocument_sub(System.IntPtr hParentWnd, string t_filename, int bVisiable)
        {
            // A null or empty name skips the file check because a new blank document is created
            // instead.
            if (t_filename != null && t_filename != string.Empty)
            {
                if (isUsableFile(t_filename) != true)
                {
                    return false;
                }
            }

            // Raised so the event handlers ignore the close and open that follow; it is lowered
            // again only at the end of a successful load.
            deActivateEvents = true;
            filename = t_filename;
            ViewHiddenMode = bVisiable;

            if (m_parentWnd == System.IntPtr.Zero)
            {
                m_parentWnd = hParentWnd;
            }

            // Word is started on demand with the product and model settings stored from an earlier
            // CreateWord call.
            if (wd == null)
            {
                CreateWord(mProdPath, mProdInfo, mModelPath, mCulture);
            }

            // Closes every open document, not only MyDocument, so the new one is the only document
            // in this Word instance; errors from the close are ignored.
            if (MyDocument != null)
            {
                try
                {
                    object ff = null;
                    wd.Documents.Close(ref ff, ref ff, ref ff);
                }
                catch
                {
                }
            }
            object filen = filename;
            object noParameter = System.Reflection.Missing.Value;
            try
            {
                if (wd == null)
                {
                    // Custom exceptions turn a missing application or Documents collection into
                    // the single error message below.
                    throw new WordInstanceException();
                }
                else if (wd.Documents == null)
                {
                    throw new DocumentInstanceException();
                }
                if (wd != null && wd.Documents != null)
                {
                    // Empty name means a new blank document from the default template.
                    if (String.Compare(filename, "") == 0 || filename == null)
                    {
                        MyDocument = wd.Documents.Add(ref noParameter, ref noParameter,
                            ref noParameter, ref noParameter);
                    }
                    else
                    {
                        object writefalse = false;
                        object writetrue = true;
                        object tmpOptions = WdOpenFormat.wdOpenFormatAuto;
                        // Opens without conversion prompts, not read-only, not added to recent
                        // files, with format detection left to Word and the document window
                        // visible.
                        MyDocument = wd.Documents.Open(ref filen,
                            ref writefalse, ref writefalse, ref writefalse, ref varMissing, ref varMissing,
                            ref writefalse, ref varMissing, ref varMissing, ref tmpOptions, ref varMissing,
                            ref writetrue, ref varMissing, ref varMissing, ref varMissing, ref varMissing);
                    }
                }

                // A null result from Add or Open is also treated as a failed open.
                if (MyDocument == null)
                {
                    throw new ValidDocumentException();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: Document open" + e.Message);
                return false;
            }

            // find the ActiveX server and make sure it's a child of the location
            // of the control
            // to get the HWND (for the find window and the SetParent I need to
            // hook the document...
            // This is a bit of a hack...
            // First I get the title of the active window.
            // When a document
            // is opened it will be "document name - Microsoft Word"
            // When no document is opened it will be blank.
            // Then I search for the active word window:
            //    A window whose class name is "OpusApp" and the title is correct.
            // Then I do the SetParent.
            if (wordWnd == System.IntPtr.Zero)
            {
                // The window search runs only when no handle is known yet, so reloading into the
                // same Word reuses the window found earlier.
                string title;
                title = wd.ActiveWindow.Caption + " - Microsoft Word";
                wordWnd = FindWindow("Opusapp", title);
                if (wordWnd == System.IntPtr.Zero)
                {
                    title = wd.ActiveWindow.Caption + " - Word";
                    wordWnd = FindWindow("Opusapp", title);
                    if (wordWnd == System.IntPtr.Zero)
                    {
                        // Last fallback takes whichever window of that class FindWindow returns
                        // first, without checking its caption.
                        wordWnd = FindWindow("Opusapp", null);
                    }
                }
            }

            // Without Word's window nothing can be embedded or sized, so the load stops here.
            if (wordWnd == System.IntPtr.Zero)
            {
                MessageBox.Show("Error: Cannot Find Microsoft Word");
                return false;
            }
            // Only the visible mode reparents Word into the host; in hidden mode Word keeps its
            // own top-level window.
            if (bVisiable == 0)
            {
                try
                {
                    SetParent(wordWnd, hParentWnd);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error: SetParent " + e.Message);
                }
            }

            // Kept so InsertComment can add comments to the newly loaded document.
            WordComments = MyDocument.Comments;
            try
            {
                // using the application object show the word window, change the properties
                // this just makes things a bit nicer.  The settings for this application are
                // not actually modified.
                wd.ActiveWindow.DisplayScreenTips = false;
                wd.ActiveWindow.DisplayVerticalRuler = false;
                wd.ActiveWindow.DisplayRightRuler = false;
                wd.ActiveWindow.ActivePane.DisplayRulers = false;
                wd.ActiveWindow.Application.CommandBars.LargeButtons = false;
                wd.ActiveWindow.ActivePane.View.Type = Microsoft.Office.Interop.Word.WdViewType.wdPrintView;
            }
            catch
            {
                // A failure while setting view options ends the load with false, leaving Word open
                // and deActivateEvents raised.
                return false;
            }

            int hMenu;
            int nNumberOfMenuItem;
            int nCount;
            try
            {
                // Empties Word's system menu; a handle of zero or below means there is no menu to
                // change.
                hMenu = GetSystemMenu(wordWnd, false);
                if (hMenu > 0)
                {
                    nNumberOfMenuItem = GetMenuItemCount(hMenu);
                    // Runs item count plus one times with the index counting down, e.g. with 7
                    // items RemoveMenu is called with 7, 6, and so on down to 0.
                    for (nCount = 0; nCount < nNumberOfMenuItem + 1; nCount++)
                    {
                        RemoveMenu(hMenu, nNumberOfMenuItem - nCount, MF_REMOVE);
                    }
                    // Redraws the window frame so the changed menu shows at once.
                    DrawMenuBar(wordWnd);
                }
            }
            catch
            {
                return false;
            }

            try
            {
                if (bVisiable == 0)
                {
                    // Captures Word's bounds only while oldWordPos is still empty, so the size
                    // from the first embedding is kept across later loads and restored by
                    // CloseControl.
                    if (oldWordPos.right <= 0 && oldWordPos.bottom <= 0)
                        GetWindowRect(wordWnd, ref oldWordPos);
                    // Fits Word to the host window; GetWindowRect and MoveWindow need the host to
                    // exist, which the catch message below reports.
                    ReDrawWord();
                }
            }
            catch
            {
                MessageBox.Show("Error: do not load the document into the control until the parent window is shown!");
                return false;
            }

            // Word is shown and activated only in embedded mode; hidden mode leaves it invisible
            // for background generation.
            if (ViewHiddenMode == 0)
            {
                wd.Visible = true;
                wd.Activate();
            }

            // 객체의 핸들을 읽어서 After 대상 핸드를 찾는 과정임
            sendTemplete = null;
            // Searches Word's command bars, which are numbered from 1, for the table context menu
            // and the ribbon; sendTemplete is cleared first so a button is added at most once per
            // load.
            int qCommandBars = wd.ActiveWindow.Application.CommandBars.Count;
            int kk;
            for (kk = 1; kk <= qCommandBars; kk++)
            {
                try
                {
                    string tmpName = wd.ActiveWindow.Application.CommandBars[kk].Name;

                    // The first bar named "Whole Table" becomes the place for the context-menu
                    // button, and its index is kept for deleting the button on close.
                    if (tmpName == "Whole Table")
                    {
                        if (sendTemplete == null)
                        {
                            contextMenuNumber = kk;
                            AddPopUp(kk);
                        }
                    }

                    // Stops at the bar named "Ribbon": a ribbon taller than 80 is collapsed on
                    // Word 12 or later, and the loop breaks, so bars after it are not examined.
                    if (tmpName == "Ribbon")
                    {
                        int iSize = wd.ActiveWindow.Application.CommandBars[kk].Height;
                        if (iSize > 80)
                        {
                            int qRes = 0;
                            string Res = "";
                            Res = wd.Version.Substring(0, 2);
                            qRes = System.Convert.ToInt32(Res);
                            if (qRes >= 12)
                            {
                                wd.ActiveWindow.ToggleRibbon();
                                wd.ActiveWindow.ToggleShowAllReviewers();
                                // Remembered so CloseControl expands the ribbon again before
                                // quitting.
                                bRibbonToggleStatus = true;
                            }
                        }
                        break;
                    }
                    tmpName = "";
                }
                catch (Exception e)
                {
                    // A failure on one command bar is shown and the loop goes on to the next.
                    MessageBox.Show(e.Message);
                }
            }

            // 점선 없애기 위해서
            if (ViewHiddenMode == 0)
            {
                // Giving the document window focus and redrawing the embedded frame finishes the
                // visible load.
                wd.ActiveWindow.SetFocus();
                DrawMenuBar(wordWnd);
            }

            // From here on OnClose and OnNewDoc act on user actions again.
            deActivateEvents = false;

            return true;
        }

        /// <summary>
        /// Handler for the context-menu button: posts WM_USER with WU_TEMPLETE as wParam to the
        /// host window, so the host does the rest asynchronously.
        /// </summary>
        private void sendTemplete_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            PostMessage(m_parentWnd, WM_USER, WU_TEMPLETE, 0);
        }

        /// <summary>
        /// Saves the current document under the given name through the shared instance.
        /// </summary>
        public static void DocumentSave(string t_fileName)
        {
            if (myControl == null)
            {
                myControl = new WordControl();
            }

            myControl.DocumentSave_Managed(t_fileName);
        }

        /// <summary>
        /// Saves under saveFileName only when the control was loaded in hidden mode; in embedded
        /// mode the call does nothing. Errors are shown in a message box, and deActivateEvents is
        /// raised during the save and lowered afterwards in both cases.
        /// </summary>
        public void DocumentSave_Managed(string saveFileName)
        {
            object writeName = saveFileName;
            deActivateEvents = true;

            try
            {
                if (ViewHiddenMode != 0)
                {
                    if (saveFileName.Substring(saveFileName.Length - 5, 5).ToUpper().Equals(".DOCX"))
                    {
                    }
                    else if (saveFileName.Substring(saveFileName.Length - 4, 4).ToUpper().Equals(".DOC"))
                    {
                    }

                    // Only the target name is passed; the format and the other SaveAs arguments
                    // are left missing.
                    MyDocument.SaveAs(ref writeName,
                        ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing,
                        ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing,
                        ref varMissing, ref varMissing);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            deActivateEvents = false;
        }

        // for redraw window
        public static void ReDrawWord(int hParentWnd)
        {
            // The argument is not used; myControl must already exist because this wrapper does not
            // create it.
            myControl.ReDrawWord();
        }

        /// <summary>
        /// Sizes the embedded Word window to the host window's width and height at the origin of
        /// the host's client area.
        /// </summary>
        private void ReDrawWord()
        {
            RECT parentLocation = new RECT();

            // Both rectangles come back in screen coordinates; only their sizes are used.
            GetWindowRect(m_parentWnd, ref parentLocation);

            RECT oldwordLocation = new RECT();

            GetWindowRect(wordWnd, ref oldwordLocation);

            // Word's own rectangle is replaced by the host's, so only the host size counts; for a
            // host at (100,50)-(900,650) Word becomes 800 by 600 at 0,0.
            oldwordLocation = parentLocation;

            MoveWindow(wordWnd, 0, 0, oldwordLocation.right - oldwordLocation.left, oldwordLocation.bottom - oldwordLocation.top, true);
        }

        // functions for embed or export
        public static int EmbedWordInside(int itemCnt, ITEM_TAG[] IF_Contents)
        {
            // Embeds itemCnt items into the document and returns the 1-based index of the last
            // item that failed, or 0 when all succeeded.
            IntPtr nItemCnt = new System.IntPtr(itemCnt);
            int returnCnt = myControl.EmbedWordInside_Managed(nItemCnt, IF_Contents);

            // Equation insertion turns field codes on while it edits them, so the result is shown
            // as field results again once the batch ends.
            wd.ActiveWindow.View.ShowFieldCodes = false;
            return returnCnt;
        }

        /// <summary>
        /// Dispatches each item to its Embed_* handler by sType and tracks failures. For items TXT
        /// ok, IMG fail, TXT ok the result is 2; with two failures the later index wins. Only the
        /// first itemCnt entries of the array are read.
        /// </summary>
        public int EmbedWordInside_Managed(System.IntPtr itemCnt, ITEM_TAG[] IfContents)
        {
            bool bValue = true;
            int erroCnt = 0;

            // The batch starts at the current selection; each handler then moves tempRange past
            // what it inserted, so items follow each other in order.
            tempRange = wd.Application.Selection.Range;
            for (int k = 0; k < (int)itemCnt; k++)
            {
                int cnt = wd.Application.Selection.Paragraphs.Count;
                iParagraphCnt++;

                switch (IfContents[k].sType)
                {
                    // SET does not assign bValue, so it carries the previous item's result into
                    // the failure check below.
                    case "SET":
                        Embed_Setup(IfContents[k]);
                        break;
                    case "TXT":
                        bValue = Embed_Text(IfContents[k]);
                        break;
                    case "IMG":
                        bValue = Embed_Image(IfContents[k]);
                        break;
                    case "IFL":
                        bValue = Embed_Image_File(IfContents[k]);
                        break;
                    case "TBL":
                        bValue = Embed_Table(IfContents[k]);
                        break;
                    case "CHT":
                        bValue = Embed_Chart(IfContents[k]);
                        break;
                    case "TPL":
                        bValue = Embed_Table_Templet(IfContents[k]);
                        break;
                    default:
                        bValue = false;
                        break;
                }

                if (bValue == false)
                {
                    // Index is stored 1-based so 0 can mean no failure.
                    erroCnt = k + 1; ;
                }
            }

            return erroCnt;
        }

        public static ITEM_TAG[] ExportWordInside(int itemCnt, int viewFlag, ITEM_TAG[] IF_Contents)
        {
            // Wraps the ints in IntPtr for the instance method, which opens the comparison dialog
            // and returns the items chosen there.
            IntPtr nItemCnt = new System.IntPtr(itemCnt);
            IntPtr nNotCompViewFlag = new IntPtr(viewFlag);

            ITEM_TAG[] Export_Contents = myControl.ExportWordInside_Managed(nItemCnt, nNotCompViewFlag, IF_Contents);
            return Export_Contents;
        }

        /// <summary>
        /// Setup state shared by the Embed_* handlers; bSetupApplyAll keeps a SET applied to every
        /// later item instead of only the next formatted one.
        /// </summary>
        static bool bSetupApplyAll = false;
        static int iTblStyle = 0;
        /// <summary>
        /// Font sets for body text, picture captions, table captions, table header and cells, and
        /// header and footer text, copied from the last SET item.
        /// </summary>
        static WordControl.GEN_SETUP txtFont;
        static WordControl.GEN_SETUP imgCapFont;
        static WordControl.GEN_SETUP tblCapFont;
        static WordControl.GEN_SETUP tblHeaderFont;
        static WordControl.GEN_SETUP tblCellFont;
        static WordControl.GEN_SETUP footerFont;
        /// <summary>
        /// True while a SET is pending; most consumers clear it after use unless bSetupApplyAll is
        /// set, so a SET normally affects only the next formatted element.
        /// </summary>
        static bool bSetupStatus = false;

        /// <summary>
        /// Replaces all setup fields from the SET item's contents and marks the setup as pending;
        /// earlier settings are overwritten, not merged.
        /// </summary>
        private bool Embed_Setup(ITEM_TAG ifContents)
        {
            // Parsing of the setup text is done by SetupParse; this method only copies its results
            // into the static fields.
            SetupParse myStruct = new SetupParse(ifContents.sContents);
            bSetupApplyAll = myStruct.setupApplyAll;
            iTblStyle = myStruct.tableStyle;
            txtFont = myStruct.txtProperty;
            imgCapFont = myStruct.imgCapProperty;
            tblCapFont = myStruct.tblCapProperty;
            tblHeaderFont = myStruct.tblHeaderProperty;
            tblCellFont = myStruct.tblCellProperty;
            footerFont = myStruct.footerProperty;

            bSetupStatus = true;
            return true;
        }

        /// <summary>
        /// Writes one text item. The contents are split on the DRG tags and written piece by piece
        /// at the selection: equations and symbols through the math writers, font changes through
        /// ToFontAttributeInText, plain text through SplitTypeText. The result is bookmarked and
        /// tempRange is moved after it. Returns false on a missing bookmark, an unknown mode or any
        /// exception.
        /// </summary>
        private bool Embed_Text(ITEM_TAG ifContents)
        {
            bool bValue = true;
            // Line unit used with EndKey after each piece so the next piece is typed at the end of
            // the current line.
            Object unit = WdUnits.wdLine;    // Extend unit is line type.

            try
            {
                string bm_Str;
                // Spaces become underscores so the bookmark name is valid, e.g. product "P1", type
                // "TXT", extra "my note" gives "P1_TXT_my_note".
                string ext = ifContents.sExtInfo.Replace(" ", "_");
                if (ifContents.iAppendFlag == 0)
                {
                    // Append mode adds an empty paragraph after the current point and writes into
                    // it.
                    tempRange.Select();
                    tempRange.InsertParagraphAfter();
                }
                else if (ifContents.iAppendFlag == 2 || ifContents.iAppendFlag == 9)
                {
                    // Replace modes look up the content written earlier under the same bookmark
                    // name.
                    bm_Str = ifContents.sProductInfo + "_" + ifContents.sType + "_" + ext;
                    bool find = false;
                    // FindContentsUseBookmark reports whether the bookmark was found and can
                    // repoint tempRange through the ref argument before the cut.
                    find = FindContentsUseBookmark(bm_Str, ref tempRange);
                    if (find == true)
                    {
                        // The old text is removed and an empty paragraph takes its place; in mode
                        // 2 nothing is written afterwards, so the content is only removed.
                        tempRange.Cut();
                        tempRange.Select();
                        tempRange.InsertParagraphAfter();
                    }
                    else
                    {
                        MessageBox.Show(TC._K("ERROR_NOT_CONTENTS_CHECK_DATA_USER"), "ERROR");
                        bValue = false;
                        return bValue;
                    }
                }
                else
                {
                    // The closing bracket appended to the message suggests the localized text ends
                    // with an opening one around the offending mode number.
                    MessageBox.Show(TC._K("ERROR_NOT_DEFINED_MODE_ADD_TEXT") + ifContents.iAppendFlag.ToString() + "]", "ERROR");
                    bValue = false;
                    return bValue;
                }

                // Only append and replace-and-write modes write new text; mode 2 is finished after
                // the cut.
                if (ifContents.iAppendFlag == 0 || ifContents.iAppendFlag == 9)
                {
                    // The current formatting is recorded first; it is the base that |FI| pieces
                    // return to and that |FC| pieces change.
                    string tAttrFontName = tempRange.Font.Name;
                    float tAttrFontSize = tempRange.Font.Size;
                    int tAttrFontBold = tempRange.Font.Bold;
                    int tAttrFontItalic = tempRange.Font.Italic;
                    int tAttrFontUnderline = (int)tempRange.Font.Underline;
                    int tAttrFontColor = (int)tempRange.Font.Color;
                    // Any alignment other than left, right or center, including distributed, is
                    // recorded as JUSTIFY.
                    string tAttrFontAlign = "JUSTIFY";
                    switch (tempRange.ParagraphFormat.Alignment)
                    {
                        case WdParagraphAlignment.wdAlignParagraphLeft:
                            tAttrFontAlign = "LEFT";
                            break;
                        case WdParagraphAlignment.wdAlignParagraphRight:
                            tAttrFontAlign = "RIGHT";
                            break;
                        case WdParagraphAlignment.wdAlignParagraphCenter:
                            tAttrFontAlign = "CENTER";
                            break;
                        default:
                            tAttrFontAlign = "JUSTIFY";
                            break;
                    }

                    // A pending setup overrides both the range formatting and the recorded base,
                    // so later |FI| pieces return to the setup's values.
                    if (bSetupStatus)
                    {
                        // Empty name keeps the font; a size of zero or less keeps the size.
                        if (txtFont.sFontName != string.Empty)
                        {
                            tempRange.Font.Name = tAttrFontName = txtFont.sFontName;
                        }
                        if (txtFont.iSize > 0)
                        {
                            tempRange.Font.Size = tAttrFontSize = txtFont.iSize;
                        }
                        // Bold and italic are always set from the setup, so a SET that leaves them
                        // false turns them off.
                        tempRange.Font.Bold = tAttrFontBold = (txtFont.bBold == true) ? 1 : 0;
                        tempRange.Font.Italic = tAttrFontItalic = (txtFont.bItalic == true) ? 1 : 0;
                        // An underline below zero keeps the current underline, and a colour of -1
                        // keeps the current colour.
                        if (txtFont.iUnderline >= 0)
                        {
                            tAttrFontUnderline = txtFont.iUnderline;
                            tempRange.Font.Underline = (WdUnderline)txtFont.iUnderline;
                        }
                        if (txtFont.iColor > -1)
                        {
                            tAttrFontColor = txtFont.iColor;
                            tempRange.Font.Color = (WdColor)txtFont.iColor;
                        }
                        if (txtFont.sAlign != string.Empty)
                        {
                            tAttrFontAlign = txtFont.sAlign;
                            switch (txtFont.sAlign.ToUpper())
                            {
                                case "LEFT":
                                    tempRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                                    break;
                                case "RIGHT":
                                    tempRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                                    break;
                                case "CENTER":
                                    tempRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                                    break;
                                default:
                                    tempRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
                                    break;
                            }
                        }
                        // Without apply-all the setup is used up by this text item.
                        if (bSetupApplyAll == false)
                        {
                            bSetupStatus = false;
                        }
                    }

                    // The image opener is split without its closing bracket, so the attribute part
                    // that follows it, such as "|width=...|path]", becomes its own piece and is
                    // skipped below.
                    string[] splitString = { "[DRG_MATH]", "[/DRG_MATH]", "[DRG_IMAGE", "[/DRG_IMAGE]", "[DRG_FONT]", "[/DRG_FONT]" };
                    // For example "A[DRG_FONT]|FC|SIZE=12[/DRG_FONT]B" splits into "A",
                    // "|FC|SIZE=12" and "B", written in that order.
                    string[] findTagStr = ifContents.sContents.Split(splitString, StringSplitOptions.None);

                    string nextTagStr = string.Empty;
                    int fIdx = 0;
                    foreach (string str in findTagStr)
                    {
                        // Adjacent tags produce empty pieces, which are skipped.
                        if (str == string.Empty) { continue; }
                        WordSelection = tempRange.Application.Selection;

                        // |EQ| becomes the "EQ " keyword and the piece is written as an equation
                        // field; |SB| becomes "SB " and is written as formatted symbols.
                        if (str.Contains("|EQ|"))
                        {
                            string str_temp = str.Replace("|EQ|", "EQ ");
                            Microsoft.Office.Interop.Word.Range eqRange = tempRange;
                            WriteMathEquation(eqRange, str_temp);
                            // After each piece the cursor moves to the end of the line so the next
                            // piece is added after it.
                            WordSelection.EndKey(ref unit, ref varExtend);
                        }
                        else if (str.Contains("|SB|"))
                        {
                            string str_temp = str.Replace("|SB|", "SB ");
                            Microsoft.Office.Interop.Word.Range sbRange = tempRange;
                            WriteMathSymbol(sbRange, str_temp);
                            WordSelection.EndKey(ref unit, ref varExtend);
                        }
                        else if (str.Contains("|width"))
                        {
                            // Image attribute pieces are not written here; pictures in text are
                            // not inserted by this method.
                            continue;
                        }
                        else if (str.Contains("|FC|") || str.Contains("|FI|"))
                        {
                            // The |FC| prefix is expected at the start of the piece, so the rest
                            // after it holds the attributes, e.g. "|FC|SIZE=12 BOLD=TRUE" gives
                            // "SIZE=12 BOLD=TRUE".
                            fIdx = str.IndexOf("|FC|");
                            if (fIdx >= 0)
                            {
                                nextTagStr = str.Substring("|FC|".Length);
                            }
                            else if (str.Contains("|FI|"))
                            {
                                // |FI| passes no attributes, so the selection goes back to the
                                // base formatting recorded above.
                                nextTagStr = string.Empty;
                            }
                            else
                            {
                                continue;
                            }
                            Microsoft.Office.Interop.Word.Range imageRange = tempRange;
                            // The change is applied to the selection, so it affects the text typed
                            // after it up to the next font tag.
                            ToFontAttributeInText(imageRange, nextTagStr
                                , tAttrFontName, tAttrFontSize, tAttrFontBold, tAttrFontItalic,
                                tAttrFontUnderline, tAttrFontColor, tAttrFontAlign);
                            WordSelection.EndKey(ref unit, ref varExtend);
                        }
                        else
                        {
                            // Plain text is typed in pieces of at most 280 characters.
                            SplitTypeText(WordSelection, str);
                            WordSelection.EndKey(ref unit, ref varExtend);
                        }
                    }

                    // The bookmark covers tempRange, which a later replace call finds by the same
                    // product, type and extra-info name.
                    bm_Str = ifContents.sProductInfo + "_" + ifContents.sType + "_" + ext;
                    insertBookMark(bm_Str, tempRange);
                    // Append mode adds one more paragraph so the next item starts on a fresh line.
                    if (ifContents.iAppendFlag == 0)
                    {
                        // run-through가 맞지 않는 경우에는 +1을 해주어야 한다. 10.11
                        tempRange.InsertParagraphAfter();
                    }
                    // Collapses to the end of the paragraph and selects the range's last
                    // paragraph; the selection then becomes tempRange, where the next item is
                    // inserted.
                    tempRange.EndOf(ref varUnit, ref varExtend);
                    tempRange.Paragraphs[tempRange.Paragraphs.Count].Range.Select();
                    tempRange = wd.Application.Selection.Range;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error:\n" + e.Message, "ERROR");
                bValue = false;
            }
            return bValue;
        }
        
        /// <summary>
        /// Types text at the selection in pieces of at most maxSplitSize characters. Short text
        /// goes in one call. Longer text is split on "\n", each line is typed with a "\n" added
        /// back, including the last line, and lines longer than the limit are typed in
        /// 280-character chunks.
        /// </summary>
        private void SplitTypeText(Microsoft.Office.Interop.Word.Selection sel, string text)
        {
            int maxSplitSize = 280;
            // The limit includes the whole text: at 280 characters or fewer it is typed unchanged
            // and no newline is added.
            if (text.Length <= maxSplitSize)
            {
                sel.TypeText(text); 
                return;
            }

            string[] splitStrArr = text.Split(new string[] { "\n" }, StringSplitOptions.None);
            foreach (string str in splitStrArr)
            {
                // The newline is added back after every line, so a 300-character text without any
                // newline is typed with a newline at its end.
                string intactStr = string.Format("{0}\n", str);
                if (intactStr.Length <= maxSplitSize)
                {
                    sel.TypeText(intactStr);
                    continue;
                }

                // For a 600-character line, intactStr is 601 characters: the first chunk is 280,
                // remain 321; the loop types 280 and keeps 280 with 41 left; then 280 and 41 are
                // typed, 601 in all.
                string splitStr = intactStr.Substring(0, maxSplitSize);
                string remainStr = intactStr.Substring(maxSplitSize);
                while (remainStr.Length > maxSplitSize)
                {
                    sel.TypeText(splitStr);
                    splitStr = remainStr.Substring(0, maxSplitSize);
                    remainStr = remainStr.Substring(maxSplitSize);
                }

                sel.TypeText(splitStr);

                // The remainder is at most 280 characters here and is typed only if any is left.
                if (remainStr.Length > 0)
                    sel.TypeText(remainStr);
            }
        }

        /// <summary>
        /// Applies font attributes from a tag text to the selection. Attributes found in
        /// contentsText replace the passed base values, and the combined values are applied, each
        /// only when it is in range. Passing an empty text applies the base values, which is how
        /// |FI| returns to the recorded formatting.
        /// </summary>
        private void ToFontAttributeInText(Microsoft.Office.Interop.Word.Range targetRange, string contentsText
            , string AttrFontName, float AttrFontSize, int AttrFontBold, int AttrFontItalic,
            int AttrFontUnderline, int AttrFontColor, string AttrFontAlign)
        {
            // Changes go to the application's selection, so they affect text typed after this
            // call, not text already in targetRange.
            Microsoft.Office.Interop.Word.Selection tmpWord = targetRange.Application.Selection;
            string tmpStr = string.Empty;
            float fParsed;
            int iParsed = 0;

            int index = 0;
            // The whole attribute text is upper-cased, so keys match in any case but font names
            // are passed upper-cased too.
            contentsText = contentsText.ToUpper(); // 속성은 아직까지는 영문만 지원
            if (contentsText != string.Empty)
            {
                // family
                index = contentsText.IndexOf("FAMILY=");
                if (index >= 0)
                {
                    // Each value runs from after "KEY=" to the next space, so values cannot
                    // contain spaces; the search finds the first occurrence anywhere in the text.
                    tmpStr = contentsText.Substring(index+"FAMILY=".Length);
                    index = tmpStr.IndexOf(" ");
                    if (index >= 0) tmpStr = tmpStr.Substring(0, index);
                    // An asterisk stands for a space in font names, e.g. "FAMILY=MY*FONT SIZE=11"
                    // gives the name "MY FONT" and size 11.
                    AttrFontName = tmpStr.Replace("*"," "); 
                }
                // size
                index = contentsText.IndexOf("SIZE=");
                if (index >= 0)
                {
                    tmpStr = contentsText.Substring(index + "SIZE=".Length);
                    index = tmpStr.IndexOf(" ");
                    if (index >= 0) tmpStr = tmpStr.Substring(0, index);
                    // A size that does not parse as a float keeps the base size.
                    if (float.TryParse(tmpStr, out fParsed))
                    {
                        AttrFontSize = float.Parse(tmpStr);
                    }
                }
                // bold
                index = contentsText.IndexOf("BOLD=");
                if (index >= 0)
                {
                    tmpStr = contentsText.Substring(index + "BOLD=".Length);
                    index = tmpStr.IndexOf(" ");
                    if (index >= 0) tmpStr = tmpStr.Substring(0, index);
                    // Only the value TRUE turns bold on; any other value, such as YES, turns it
                    // off.
                    AttrFontBold = (tmpStr.Equals("TRUE")) ? 1 : 0;
                }
                // italic
                index = contentsText.IndexOf("ITALIC=");
                if (index >= 0)
                {
                    tmpStr = contentsText.Substring(index + "ITALIC=".Length);
                    index = tmpStr.IndexOf(" ");
                    if (index >= 0) tmpStr = tmpStr.Substring(0, index);
                    AttrFontItalic = (tmpStr.Equals("TRUE")) ? 1 : 0;
                }
                // underline
                index = contentsText.IndexOf("UNDERLINE=");
                if (index >= 0)
                {
                    tmpStr = contentsText.Substring(index + "UNDERLINE=".Length);
                    index = tmpStr.IndexOf(" ");
                    if (index >= 0) tmpStr = tmpStr.Substring(0, index);
                    if (int.TryParse(tmpStr, out iParsed))
                    {
                        AttrFontUnderline = int.Parse(tmpStr);
                    }
                }
                // Align
                index = contentsText.IndexOf("ALIGN=");
                if (index >= 0)
                {
                    tmpStr = contentsText.Substring(index + "ALIGN=".Length);
                    index = tmpStr.IndexOf(" ");
                    if (index >= 0) tmpStr = tmpStr.Substring(0, index);
                    AttrFontAlign = tmpStr;
                }
                // Color
                index = contentsText.IndexOf("COLOR=");
                if (index >= 0)
                {
                    tmpStr = contentsText.Substring(index + "COLOR=".Length);
                    index = tmpStr.IndexOf(" ");
                    if (index >= 0) tmpStr = tmpStr.Substring(0, index);
                    if (int.TryParse(tmpStr, out iParsed))
                    {
                        AttrFontColor = int.Parse(tmpStr);
                    }
                }
            }
            
            // Values are applied only when set: a non-empty name, a positive size, bold and italic
            // of 0 or 1, an underline of 0 or more, and a colour other than -1.
            if (AttrFontName != string.Empty)
            {
                tmpWord.Font.Name = AttrFontName;
            }
            if (AttrFontSize > 0)
            {
                tmpWord.Font.Size = AttrFontSize;
            }
            // Font.Bold from Word can be other values than 0 and 1, for mixed formatting; those
            // are not written back.
            if (AttrFontBold == 0 || AttrFontBold == 1)
            {
                tmpWord.Font.Bold = AttrFontBold;
            }
            if (AttrFontItalic == 0 || AttrFontItalic == 1)
            {
                tmpWord.Font.Italic = AttrFontItalic;
            }
            if (AttrFontUnderline >= 0)
            {
                tmpWord.Font.Underline = (WdUnderline)AttrFontUnderline;
            }
            if (AttrFontColor > -1)
            {
                tmpWord.Font.Color = (WdColor)AttrFontColor;
            }
            // Unknown alignments fall back to justified, the same mapping used for the setup
            // alignment.
            if (AttrFontAlign != string.Empty)
            {
                switch (AttrFontAlign.ToUpper())
                {
                    case "LEFT":
                        tmpWord.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                        break;
                    case "RIGHT":
                        tmpWord.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                        break;
                    case "CENTER":
                        tmpWord.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        break;
                    default:
                        tmpWord.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
                        break;
                }
            }
        }


        /// <summary>
        /// Inserts the picture at sFullPath as an inline shape. In append mode it can add a figure
        /// caption; in the replace modes the earlier picture under the bookmark is removed first.
        /// It bookmarks the result and moves tempRange after it. Returns false on a missing
        /// bookmark, an unknown mode or any exception.
        /// </summary>
        private bool Embed_Image(ITEM_TAG ifContents)
        {
            bool bValue = true;
            Object tmp = null;
            try
            {
                string bm_Str;
                string ext = ifContents.sExtInfo.Replace(" ", "_");
                if (ifContents.iAppendFlag == 0)
                {
                    tempRange.Select();
                    tempRange.InsertParagraphAfter();
                    // tmp is the range passed to AddPicture as the place for the picture.
                    tmp = tempRange;
                }
                else if (ifContents.iAppendFlag == 2 || ifContents.iAppendFlag == 9)
                {
                    bm_Str = ifContents.sProductInfo + "_" + ifContents.sType + "_" + ext;
                    bool found = FindContentsUseBookmark(bm_Str, ref tempRange);
                    if (found == true)
                    {
                        // When the bookmarked content includes a caption, only its first
                        // paragraph, the picture, is cut and an empty line is typed and stepped
                        // back onto, so the caption stays in place below the new picture.
                        if (isExistImageCaption(tempRange))
                        {
                            object cUnit = WdUnits.wdLine;
                            tempRange.Paragraphs[1].Range.Cut();
                            tempRange.Application.Selection.TypeParagraph();
                            tempRange.Application.Selection.MoveUp(ref cUnit, ref varCount, ref varDummy);
                        }
                        else
                        {
                            // Without a caption the whole bookmarked range is cut and replaced by
                            // an empty paragraph.
                            tempRange.Cut();
                            tempRange.InsertParagraph();
                        }
                        tmp = tempRange;
                    }
                    else
                    {
                        MessageBox.Show(TC._K("ERROR_NOT_CONTENTS_CHECK_DATA_USER"), "ERROR");
                        bValue = false;
                        return bValue;
                    }
                }
                else
                {
                    MessageBox.Show(TC._K("ERROR_NOT_DEFINED_MODE_ADD_IMAGE") + ifContents.iAppendFlag.ToString() + "]", "ERROR");
                    bValue = false;
                    return bValue;
                }

                if (ifContents.iAppendFlag == 0 || ifContents.iAppendFlag == 9)
                {
                    // The picture is added through the selection's InlineShapes at the range in
                    // tmp.
                    InlineShape inline = wd.Selection.InlineShapes.AddPicture(ifContents.sFullPath, ref varMissing, ref varMissing, ref tmp);
                    bm_Str = ifContents.sProductInfo + "_" + ifContents.sType + "_" + ext;
                    insertBookMark(bm_Str, tempRange);
                    // Captions are only added in append mode; replaced pictures keep the caption
                    // left in the document.
                    if (ifContents.iAppendFlag == 0)
                    {
                        // InlineShape으로 자동 caption을 생성하기 때문에 사용자가 원할 때만 caption 메세지를 보낸다.
                        if (!ifContents.sCaption.Equals(""))
                        {
                            // Figure label with a space before the caption text, so the result
                            // reads as the label and number, a space, then the caption.
                            object label = WdCaptionLabelID.wdCaptionFigure;
                            object title = " " + ifContents.sCaption;
                            object captionPos = WdCaptionPosition.wdCaptionPositionBelow;

                            // The caption alignment setting is applied to the picture's own
                            // paragraph.
                            if (bSetupStatus)
                            {
                                if (imgCapFont.sAlign != string.Empty)
                                {
                                    switch (imgCapFont.sAlign.ToUpper())
                                    {
                                        case "LEFT":
                                            inline.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                                            break;
                                        case "RIGHT":
                                            inline.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                                            break;
                                        case "CENTER":
                                            inline.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                                            break;
                                        default:
                                            inline.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
                                            break;
                                    }
                                }
                                if (imgCapFont.sPos != string.Empty)
                                {
                                    switch (imgCapFont.sPos.ToUpper())
                                    {
                                        case "TOP":
                                            captionPos = WdCaptionPosition.wdCaptionPositionAbove;
                                            break;
                                        case "BOTTOM":
                                            captionPos = WdCaptionPosition.wdCaptionPositionBelow;
                                            break;
                                        case "NONE":
                                            // NONE passes a missing position, leaving the position
                                            // to InsertCaption's default.
                                            captionPos = varMissing;
                                            break;
                                        default:
                                            captionPos = WdCaptionPosition.wdCaptionPositionBelow;
                                            break;
                                    }
                                }
                            }

                            // The label is kept because ExcludeLabel is false.
                            inline.Range.InsertCaption(ref label, ref title, ref varMissing, ref captionPos, ref varFalse);

                            // The caption font settings are applied to tempRange.
                            if (bSetupStatus)
                            {
                                if (imgCapFont.sFontName != string.Empty)
                                {
                                    tempRange.Font.Name = imgCapFont.sFontName;
                                }
                                if (imgCapFont.iSize > 0)
                                {
                                    tempRange.Font.Size = imgCapFont.iSize;
                                }
                                tempRange.Font.Bold = (imgCapFont.bBold == true) ? 1 : 0;
                                tempRange.Font.Italic = (imgCapFont.bItalic == true) ? 1 : 0;
                                if (imgCapFont.iUnderline >= 0)
                                {
                                    tempRange.Font.Underline = (WdUnderline)imgCapFont.iUnderline;
                                }
                                if (imgCapFont.iColor > -1)
                                {
                                    tempRange.Font.Color = (WdColor)imgCapFont.iColor;
                                }
                                // The setup is used up by this picture unless apply-all is set.
                                if (bSetupApplyAll == false)
                                {
                                    bSetupStatus = false;
                                }
                            }
                        }
                    }
                    // The same end steps as Embed_Text: one more paragraph in append mode, then
                    // tempRange becomes the selection at the end of the last paragraph.
                    if (ifContents.iAppendFlag == 0)
                    {
                        // run-through가 맞지 않는 경우에는 +1을 해주어야 한다. 10.11
                        tempRange.InsertParagraphAfter();
                    }
                    tempRange.EndOf(ref varUnit, ref varExtend);
                    tempRange.Paragraphs[tempRange.Paragraphs.Count].Range.Select();
                    tempRange = wd.Application.Selection.Range;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error:\n" + e.Message, "ERROR");
                bValue = false;
            }
            return bValue;
        }

        /// <summary>
        /// True when the range holds a sequence field, the kind InsertCaption adds for numbering,
        /// and its last paragraph has text; the Embed_* picture handlers use it to keep an existing
        /// caption during replacement.
        /// </summary>
        private bool isExistImageCaption(Microsoft.Office.Interop.Word.Range tmpRange)
        {
            string ret = string.Empty;
            Object type = WdFieldType.wdFieldSequence;
            for (int count = 1; count <= tmpRange.Fields.Count; count++)
            {
                // Field types are compared against the boxed wdFieldSequence value; 0 from
                // CompareTo means equal.
                if (tmpRange.Fields[count].Type.CompareTo(type) == 0)
                {
                    // A paragraph's Text includes its paragraph mark, so it is non-empty even when
                    // the line is otherwise blank.
                    ret = tmpRange.Paragraphs[tmpRange.Paragraphs.Count].Range.Text;
                    if (ret != string.Empty)
                    {
                        return true;
                    }
                }
            }

            if (ret != string.Empty)
                return true;

            return false;
        }

        /// <summary>
        /// Replaces "[DRG_IMAGE|...|path][/DRG_IMAGE]" tags inside targetRange with pictures. Each
        /// tag's text is found in the document, overwritten with a space, and a picture from the
        /// tag's path is inserted there, scaled by optional WIDTH and HEIGHT values. Tags without a
        /// closing tag are left as they are.
        /// </summary>
        private void ToExtractImageInText(Microsoft.Office.Interop.Word.Range targetRange, string contentsText)
        {
            Microsoft.Office.Interop.Word.Find tmpFind = null;
            object findStr = null;
            object pictureRange = null;
            object W = WdFindWrap.wdFindStop;
            object R = WdReplace.wdReplaceNone;
            string[] splitString = { "[DRG_IMAGE" };
            // Splitting on the opener leaves pieces such as
            // "|width=50|height=40|pic.png][/DRG_IMAGE]rest".
            string[] findTagStr = contentsText.Split(splitString, StringSplitOptions.RemoveEmptyEntries);
            WordSelection = targetRange.Application.Selection;

            float fChk;
            foreach (string str in findTagStr)
            {
                if (str.Contains("[/DRG_IMAGE]"))
                {
                    string[] splitString2 = { "[/DRG_IMAGE]" };
                    string[] findTagStr_IW = str.Split(splitString2, StringSplitOptions.RemoveEmptyEntries);
                    string findTagStr_W = findTagStr_IW[0];
                    string[] splitString3 = { "|", "]" };
                    // Splitting on "|" and "]" turns "|width=50|height=40|pic.png]" into
                    // "width=50", "height=40" and "pic.png".
                    string[] findTag_IW = findTagStr_W.Split(splitString3, StringSplitOptions.RemoveEmptyEntries);
                    // WIDTH and HEIGHT are looked for in the first two tokens only, so they must
                    // come before the path; with both present, width is "50" and height "40" in
                    // the example above.
                    string findTagStr_IW_width = findTagStr_W.ToUpper().Contains("WIDTH=") ? findTag_IW[0].ToUpper().Contains("WIDTH=") ? findTag_IW[0].ToUpper().Substring("WIDTH=".Length) : findTag_IW[1].ToUpper().Substring("WIDTH=".Length) : string.Empty;
                    string findTagStr_IW_height = findTagStr_W.ToUpper().Contains("HEIGHT=") ? findTag_IW[0].ToUpper().Contains("HEIGHT=") ? findTag_IW[0].ToUpper().Substring("HEIGHT=".Length) : findTag_IW[1].ToUpper().Substring("HEIGHT=".Length) : string.Empty;
                    // The path is always the last token, so it has to follow the size attributes.
                    string findTagStr_IW_path = findTag_IW[findTag_IW.Length - 1];
                    if (!findTagStr_IW_path.Equals(""))
                    {
                        // The search text rebuilds the exact tag, "[DRG_IMAGE" plus the inner part
                        // plus "[/DRG_IMAGE]", so only that tag is matched.
                        findStr = "[DRG_IMAGE" + findTagStr_IW[0] + "[/DRG_IMAGE]";
                        targetRange.Select();
                        pictureRange = WordSelection.Range;
                        tmpFind = WordSelection.Find;
                        // Find searches forward from the selected target range, stops at its end
                        // without wrapping, and replaces nothing itself.
                        if (tmpFind.Execute(ref findStr, ref varMissing, ref varMissing, ref varMissing,
                            ref varMissing, ref varMissing, ref varMissing, ref W, ref varMissing, ref varMissing,
                            ref R, ref varMissing, ref varMissing, ref varMissing, ref varMissing) == true)
                        {
                            pictureRange = WordSelection.Range;
                            // The tag text is overwritten with a space; if the tag is not found,
                            // the picture is placed at the selection instead.
                            WordSelection.Text = " ";
                        }

                        // The found range is the anchor for the inserted picture.
                        InlineShape inline = wd.Selection.InlineShapes.AddPicture(findTagStr_IW_path, ref varMissing, ref varMissing, ref pictureRange);
                        // Word treats ScaleWidth and ScaleHeight as a percentage of the picture's
                        // original size, so "width=50" shows it at half width.
                        if(findTagStr_IW_width != string.Empty && float.TryParse(findTagStr_IW_width, out fChk)){
                            inline.ScaleWidth = float.Parse(findTagStr_IW_width);
                        }
                        if (findTagStr_IW_height != string.Empty && float.TryParse(findTagStr_IW_height, out fChk))
                        {
                            inline.ScaleHeight = float.Parse(findTagStr_IW_height);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as Embed_Image for a picture file item: optional caption removal on replace,
        /// inline picture from sFullPath, a figure caption in append mode, a bookmark, and
        /// tempRange moved past the result.
        /// </summary>
        private bool Embed_Image_File(ITEM_TAG ifContents)
        {
            bool bValue = true;
            Object tmp = null;
            try
            {
                string bm_Str;
                string ext = ifContents.sExtInfo.Replace(" ", "_");
                if (ifContents.iAppendFlag == 0)
                {
                    tempRange.Select();
                    tempRange.InsertParagraphAfter();
                    tmp = tempRange;
                }
                else if (ifContents.iAppendFlag == 2 || ifContents.iAppendFlag == 9)
                {
                    bm_Str = ifContents.sProductInfo + "_" + ifContents.sType + "_" + ext;
                    bool found = FindContentsUseBookmark(bm_Str, ref tempRange);
                    if (found == true)
                    {
                        if (isExistImageCaption(tempRange))
                        {
                            object cUnit = WdUnits.wdLine;
                            tempRange.Paragraphs[1].Range.Cut();
                            tempRange.Application.Selection.TypeParagraph();
                            tempRange.Application.Selection.MoveUp(ref cUnit, ref varCount, ref varDummy);
                        }
                        else
                        {
                            tempRange.Cut();
                            tempRange.InsertParagraph();
                        }
                        tmp = tempRange;
                    }
                    else
                    {
                        MessageBox.Show(TC._K("ERROR_NOT_CONTENTS_CHECK_DATA_USER"), "ERROR");
                        bValue = false;
                        return bValue;
                    }
                }
                else
                {
                    MessageBox.Show(TC._K("ERROR_NOT_DEFINED_MODE_ADD_IMAGE_FILE") + ifContents.iAppendFlag.ToString() + "]", "ERROR");
                    bValue = false;
                    return bValue;
                }

                if (ifContents.iAppendFlag == 0 || ifContents.iAppendFlag == 9)
                {
                    // The picture comes from sFullPath and is placed at the range kept in tmp.
                    InlineShape inline = wd.Selection.InlineShapes.AddPicture(ifContents.sFullPath, ref varMissing, ref varMissing, ref tmp);
                    bm_Str = ifContents.sProductInfo + "_" + ifContents.sType + "_" + ext;
                    insertBookMark(bm_Str, tempRange);
                    if (ifContents.iAppendFlag == 0)
                    {
                        // InlineShape으로 자동 caption을 생성하기 때문에 사용자가 원할 때만 caption 메세지를 보낸다.
                        if (!ifContents.sCaption.Equals(""))
                        {
                            object label = WdCaptionLabelID.wdCaptionFigure;
                            object title = " " + ifContents.sCaption;
                            object captionPos = WdCaptionPosition.wdCaptionPositionBelow;

                            if (bSetupStatus)
                            {
                                if (imgCapFont.sAlign != string.Empty)
                                {
                                    switch (imgCapFont.sAlign.ToUpper())
                                    {
                                        case "LEFT":
                                            inline.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                                            break;
                                        case "RIGHT":
                                            inline.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                                            break;
                                        case "CENTER":
                                            inline.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                                            break;
                                        default:
                                            inline.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
                                            break;
                                    }
                                }
                                if (imgCapFont.sPos != string.Empty)
                                {
                                    switch (imgCapFont.sPos.ToUpper())
                                    {
                                        case "TOP":
                                            captionPos = WdCaptionPosition.wdCaptionPositionAbove;
                                            break;
                                        case "BOTTOM":
                                            captionPos = WdCaptionPosition.wdCaptionPositionBelow;
                                            break;
                                        case "NONE":
                                            captionPos = varMissing;
                                            break;
                                        default:
                                            captionPos = WdCaptionPosition.wdCaptionPositionBelow;
                                            break;
                                    }
                                }
                            }

                            inline.Range.InsertCaption(ref label, ref title, ref varMissing, ref captionPos, ref varFalse);

                            if (bSetupStatus)
                            {
                                if (imgCapFont.sFontName != string.Empty)
                                {
                                    tempRange.Font.Name = imgCapFont.sFontName;
                                }
                                if (imgCapFont.iSize > 0)
                                {
                                    tempRange.Font.Size = imgCapFont.iSize;
                                }
                                tempRange.Font.Bold = (imgCapFont.bBold == true) ? 1 : 0;
                                tempRange.Font.Italic = (imgCapFont.bItalic == true) ? 1 : 0;
                                if (imgCapFont.iUnderline >= 0)
                                {
                                    tempRange.Font.Underline = (WdUnderline)imgCapFont.iUnderline;
                                }
                                if (imgCapFont.iColor > -1)
                                {
                                    tempRange.Font.Color = (WdColor)imgCapFont.iColor;
                                }
                                if (bSetupApplyAll == false)
                                {
                                    bSetupStatus = false;
                                }
                            }
                        }
                    }
                    if (ifContents.iAppendFlag == 0)
                    {
                        // run-through가 맞지 않는 경우에는 +1을 해주어야 한다. 10.11
                        tempRange.InsertParagraphAfter();
                    }
                    tempRange.EndOf(ref varUnit, ref varExtend);
                    tempRange.Paragraphs[tempRange.Paragraphs.Count].Range.Select();
                    tempRange = wd.Application.Selection.Range;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error:\n" + e.Message, "ERROR");
                bValue = false;
            }
            return bValue;
        }

        /// <summary>
        /// Inserts a chart the same way as a picture: the image at sFullPath goes in as an inline
        /// shape with the same caption, bookmark and tempRange handling as Embed_Image.
        /// </summary>
        private bool Embed_Chart(ITEM_TAG ifContents)
        {
            bool bValue = true;
            Object tmp = null;
            try
            {
                string bm_Str;
                string ext = ifContents.sExtInfo.Replace(" ", "_");
                if (ifContents.iAppendFlag == 0)
                {
                    tempRange.Select();
                    tempRange.InsertParagraphAfter();
                    tmp = tempRange;
                }
                else if (ifContents.iAppendFlag == 2 || ifContents.iAppendFlag == 9)
                {
                    bm_Str = ifContents.sProductInfo + "_" + ifContents.sType + "_" + ext;
                    bool found = FindContentsUseBookmark(bm_Str, ref tempRange);
                    if (found == true)
                    {
                        if (isExistImageCaption(tempRange))
                        {
                            object cUnit = WdUnits.wdLine;
                            tempRange.Paragraphs[1].Range.Cut();
                            tempRange.Application.Selection.TypeParagraph();
                            tempRange.Application.Selection.MoveUp(ref cUnit, ref varCount, ref varDummy);
                        }
                        else
                        {
                            tempRange.Cut();
                            tempRange.InsertParagraph();
                        }
                        tmp = tempRange;
                    }
                    else
                    {
                        MessageBox.Show(TC._K("ERROR_NOT_CONTENTS_CHECK_DATA_USER"), "ERROR");
                        bValue = false;
                        return bValue;
                    }
                }
                else
                {
                    MessageBox.Show(TC._K("ERROR_NOT_DEFINED_MODE_ADD_CHART") + ifContents.iAppendFlag.ToString() + "]", "ERROR");
                    bValue = false;
                    return bValue;
                }

                if (ifContents.iAppendFlag == 0 || ifContents.iAppendFlag == 9)
                {
                    // The chart arrives as an image file, so it is placed with AddPicture like any
                    // picture.
                    InlineShape inline = wd.Selection.InlineShapes.AddPicture(ifContents.sFullPath, ref varMissing, ref varMissing, ref tmp);
                    bm_Str = ifContents.sProductInfo + "_" + ifContents.sType + "_" + ext;
                    insertBookMark(bm_Str, tempRange);
                    if (ifContents.iAppendFlag == 0)
                    {
                        // InlineShape으로 자동 caption을 생성하기 때문에 사용자가 원할 때만 caption 메세지를 보낸다.
                        if (!ifContents.sCaption.Equals(""))
                        {
                            object label = WdCaptionLabelID.wdCaptionFigure;
                            object title = " " + ifContents.sCaption;
                            object captionPos = WdCaptionPosition.wdCaptionPositionBelow;

                            if (bSetupStatus)
                            {
                                if (imgCapFont.sAlign != string.Empty)
                                {
                                    switch (imgCapFont.sAlign.ToUpper())
                                    {
                                        case "LEFT":
                                            inline.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                                            break;
                                        case "RIGHT":
                                            inline.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                                            break;
                                        case "CENTER":
                                            inline.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                                            break;
                                        default:
                                            inline.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
                                            break;
                                    }
                                }
                                if (imgCapFont.sPos != string.Empty)
                                {
                                    switch (imgCapFont.sPos.ToUpper())
                                    {
                                        case "TOP":
                                            captionPos = WdCaptionPosition.wdCaptionPositionAbove;
                                            break;
                                        case "BOTTOM":
                                            captionPos = WdCaptionPosition.wdCaptionPositionBelow;
                                            break;
                                        case "NONE":
                                            captionPos = varMissing;
                                            break;
                                        default:
                                            captionPos = WdCaptionPosition.wdCaptionPositionBelow;
                                            break;
                                    }
                                }
                            }

                            inline.Range.InsertCaption(ref label, ref title, ref varMissing, ref captionPos, ref varFalse);

                            if (bSetupStatus)
                            {
                                if (imgCapFont.sFontName != string.Empty)
                                {
                                    tempRange.Font.Name = imgCapFont.sFontName;
                                }
                                if (imgCapFont.iSize > 0)
                                {
                                    tempRange.Font.Size = imgCapFont.iSize;
                                }
                                tempRange.Font.Bold = (imgCapFont.bBold == true) ? 1 : 0;
                                tempRange.Font.Italic = (imgCapFont.bItalic == true) ? 1 : 0;
                                if (imgCapFont.iUnderline >= 0)
                                {
                                    tempRange.Font.Underline = (WdUnderline)imgCapFont.iUnderline;
                                }
                                if (imgCapFont.iColor > -1)
                                {
                                    tempRange.Font.Color = (WdColor)imgCapFont.iColor;
                                }
                                if (bSetupApplyAll == false)
                                {
                                    bSetupStatus = false;
                                }
                            }
                        }
                    }
                    if (ifContents.iAppendFlag == 0)
                    {
                        // run-through가 맞지 않는 경우에는 +1을 해주어야 한다. 10.11
                        tempRange.InsertParagraphAfter();
                    }
                    tempRange.EndOf(ref varUnit, ref varExtend);
                    tempRange.Paragraphs[tempRange.Paragraphs.Count].Range.Select();
                    tempRange = wd.Application.Selection.Range;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error:\n" + e.Message, "ERROR");
                bValue = false;
            }
            return bValue;
        }

        /// <summary>
        /// Finds each [DRG_MATH] body inside targetRange in the document and rewrites it with the
        /// equation or symbol writer, then deletes every remaining opening and closing math tag.
        /// </summary>
        private void MathTypeConvertion(Microsoft.Office.Interop.Word.Range targetRange, string contentsText)
        {
            Microsoft.Office.Interop.Word.Find tmpFind;
            object findStr = null;
            string[] splitString = { "[DRG_MATH]" };
            // Pieces after each opener; only pieces that also contain the closing tag hold a
            // complete math body.
            string[] findTagStr = contentsText.Split(splitString, StringSplitOptions.RemoveEmptyEntries);

            WordSelection = targetRange.Application.Selection;
            targetRange.Select();
            
            foreach (string str in findTagStr)
            {
                if (str.Contains("[/DRG_MATH]"))
                {
                    string[] splitString2 = { "[/DRG_MATH]" };
                    string[] findTagStr2 = str.Split(splitString2, StringSplitOptions.RemoveEmptyEntries);
                    string findTagStr3 = "";
                    findTagStr3 = findTagStr2[0];
                    if (!findTagStr3.Equals(""))
                    {
                        // The body alone is searched, without its tags; the tags are removed
                        // afterwards.
                        findStr = findTagStr3;
                        Object wrap = WdFindWrap.wdFindStop;
                        object R0 = WdReplace.wdReplaceNone;
                        targetRange.Select();
                        // Each search starts from the re-selected target range, stops at its end
                        // without wrapping, and replaces nothing.
                        if ((tmpFind = WordSelection.Find).Execute(ref findStr, ref varMissing, ref varMissing, ref varMissing, ref varMissing,
                                ref varMissing, ref varMissing, ref wrap, ref varMissing, ref varMissing,
                                ref R0, ref varMissing, ref varMissing, ref varMissing, ref varMissing) == true)
                        {
                            // The found text decides the writer: |EQ| bodies go to
                            // WriteMathEquation, |SB| bodies to WriteMathSymbol, each starting at
                            // the found selection.
                            if (tmpFind.Text.Contains("|EQ|"))
                            {
                                Microsoft.Office.Interop.Word.Range tmpRange = WordSelection.Range;
                                string str1 = tmpFind.Text.Replace("|EQ|", "EQ ");
                                WriteMathEquation(tmpRange, str1);
                            }
                            else if (tmpFind.Text.Contains("|SB|"))
                            {
                                Microsoft.Office.Interop.Word.Range tmpRange = WordSelection.Range;
                                string str2 = tmpFind.Text.Replace("|SB|", "SB ");
                                WriteMathSymbol(tmpRange, str2);
                            }
                        }
                    }
                }
            }
            object findStr_tag;

            // Tag removal repeats Find and Cut until no more opening tags are found, then the same
            // is done for the closing tags.
            findStr_tag = "[DRG_MATH]";
            targetRange.Select();
            WordSelection = targetRange.Application.Selection;
            tmpFind = WordSelection.Find;
            while (tmpFind.Execute(ref findStr_tag, ref varMissing, ref varMissing, ref varMissing,
                                ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing,
                                ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing) == true)
            {
                WordSelection.Cut();
            }

            findStr_tag = "[/DRG_MATH]";
            targetRange.Select();
            WordSelection = targetRange.Application.Selection;
            tmpFind = WordSelection.Find;
            while (tmpFind.Execute(ref findStr_tag, ref varMissing, ref varMissing, ref varMissing,
                                ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing,
                                ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing) == true)
            {
                WordSelection.Cut();
            }
        }

        /// <summary>
        /// Writes an EQ expression as a Word field with formatted sub- and superscripts. The
        /// mini-syntax is rewritten into marker names, placed as the field's code text, and then
        /// the cursor walks through that text: each marker and its arguments are deleted and
        /// replaced by typed or symbol characters with subscript, superscript or italic formatting.
        /// </summary>
        private void WriteMathEquation(Microsoft.Office.Interop.Word.Range targetRange, string strEq)
        {
            string specialString = "SubSup";
            string start = string.Empty;
            string mid = string.Empty;
            string end = string.Empty;
            string temp = string.Empty;
            char[] tmpC = specialString.ToCharArray();
            object dummy;

            // -1 is wdFieldEmpty, a field whose code is exactly the text given, here the EQ
            // expression.
            object field = -1;
            object text = null;
            object Symbol = "Symbol";
            object One = 1;
            object Zero = 1;
            object writeFalse = false;
            // SubSup(a,b) is expanded first: with two arguments "SubSup(i,n)" becomes
            // "\o(Sub(,i),Sup(,n))", overlaying both; with one argument "SubSup(i)" becomes
            // "Sub(,i)".
            int Location = strEq.IndexOf(specialString);
            int pivot = 0;
            int pivot2 = 0;
            if (Location >= 0)
            {
                while (Location >= 0)
                {
                    start = strEq.Substring(0, Location);
                    mid = strEq.Substring(Location);
                    pivot = mid.IndexOf('(');
                    pivot2 = mid.IndexOf(')');
                    // Takes the text between the first parentheses after SubSup; nested
                    // parentheses inside the arguments are not handled.
                    end = mid.Substring(pivot + 1, pivot2 - pivot - 1);
                    mid = mid.Substring(pivot2 + 1);
                    pivot = end.IndexOf(',');
                    if (pivot < 0)
                    {
                        temp = end;
                        end = "Sub(,";
                        end += temp;
                        end += ")";
                    }
                    else
                    {
                        temp = end.Substring(0, pivot);
                        string supPart = end.Substring(pivot + 1);
                        end = "\\o(Sub(,";
                        end += temp;
                        end += "),";
                        end += "Sup(,";
                        end += supPart;
                        end += "))";
                    }
                    // The expanded text is spliced back and the search repeats until no SubSup is
                    // left.
                    strEq = start + end + mid;
                    Location = strEq.IndexOf(specialString);
                }
            }

            // Names that contain the short forms, such as SubSub, SupSup, SymSym and Symbol, are
            // swapped out for placeholders so the Sub(, Sup( and Sym( replacements below do not
            // touch them, and are restored afterwards.
            strEq = strEq.Replace("SubSub", "RealSjqySSuubb");
            strEq = strEq.Replace("SupSup", "RealSjqySSuupp");
            strEq = strEq.Replace("SymSym", "RealSjqySSyymm");
            strEq = strEq.Replace("Symbol", "RealSjqySSyymmbBOOLl");
            // Replacing Sub( does not affect Sub1( or Sub2(, since those do not contain "Sub(", so
            // each form gets its own marker name.
            strEq = strEq.Replace("Sub(", "WriteSjqySSuubbScript(");
            strEq = strEq.Replace("Sup(", "WriteSjqySSuuppeerrScript(");
            strEq = strEq.Replace("Sub1(", "WriteSjqySSuubbScript1(");
            strEq = strEq.Replace("Sub2(", "WriteSjqySSuubbScript2(");
            strEq = strEq.Replace("Sup1(", "WriteSjqySSuuppeerrScript1(");
            strEq = strEq.Replace("Sup2(", "WriteSjqySSuuppeerrScript2(");
            strEq = strEq.Replace("Sym(", "WriteSjqySSyymmbBOOLl(");

            strEq = strEq.Replace("RealSjqySSuubb", "Sub");
            strEq = strEq.Replace("RealSjqySSuupp", "Sup");
            strEq = strEq.Replace("RealSjqySSyymmbBOOLl", "Symbol");
            strEq = strEq.Replace("RealSjqySSyymm", "Sym");
            // The trimmed text is both the field code and the map the cursor walks below, so both
            // must stay in step.
            text = strEq = strEq.Trim();


            WordSelection = targetRange.Application.Selection;
            Microsoft.Office.Interop.Word.Font tmpFont = WordSelection.Font;
            // The field is added at the selection with code display on, so its code text is in the
            // document and can be edited character by character.
            WordField = WordSelection.Fields.Add(WordSelection.Range, ref field, ref text, ref writeFalse);
            WordField.ShowCodes = true;

            char[] tmpCt = strEq.ToCharArray();
            object leftOption = WdUnits.wdCharacter;
            // Moves left by the code length plus two; for a 20-character code the cursor steps
            // back 22 characters, and later moves count from there.
            object moveUnit = tmpCt.Length + 2;
            object moveFlag = WdMovementType.wdMove;
            WordSelection.MoveLeft(ref leftOption, ref moveUnit, ref moveFlag);
            
            specialString = "WriteSjqy";
            tmpC = specialString.ToCharArray();

            // Every marker name starts with this prefix, so this finds the next one to replace.
            Location = strEq.IndexOf(specialString);

            int strToInt = 0;
            int midToInt = 0;
            int iStrToInt;
            
            string myLocation = string.Empty;
            string middle2 = string.Empty;
            string mid2 = string.Empty;

            // The first move covers the text before the first marker, e.g. for "EQ a
            // WriteSjqySSuubbScript(x,2) b" the cursor moves right 5 characters over "EQ a ".
            if (Location >= 0)
            {
                start = strEq.Substring(0, Location);
                tmpC = start.ToCharArray();
                moveUnit = tmpC.Length;
            }
            while (Location >= 0)
            {
                temp = mid = end = mid2 = end = string.Empty;
                
                // Each round moves right by the gap before the next marker, then deletes forward
                // from there.
                WordSelection.MoveRight(ref leftOption, ref moveUnit, ref moveFlag);             
                
                strEq = strEq.Substring(Location);
                // Branches are tested with Contains on the remaining text, Script1 and Script2
                // before the plain form, because the plain marker name is a prefix of both.
                if (strEq.Contains("WriteSjqySSuubbScript1"))
                {
                    // Deletes the marker name and its opening parenthesis; in the example the 22
                    // characters "WriteSjqySSuubbScript(" go.
                    pivot = strEq.IndexOf('(') + 1;
                    dummy = pivot;
                    WordSelection.Delete(ref leftOption, ref dummy);
                    strEq = strEq.Substring(pivot);
                    // A nested Sym(code) or Sym(code,font) is written first in italic as a symbol
                    // character, its text deleted from the field code; without a font name the
                    // Symbol font is used.
                    if (strEq.Contains("WriteSjqySSyymmbBOOLl"))
                    {
                        tmpFont.Italic = 1;

                        pivot = strEq.IndexOf('(') + 1;
                        dummy = pivot;
                        WordSelection.Delete(ref leftOption, ref dummy);
                        strEq = strEq.Substring(pivot);
                        // Arguments run to the first closing parenthesis, so they cannot contain
                        // parentheses.
                        pivot = strEq.IndexOf(')');
                        mid2 = strEq.Substring(0, pivot);
                        strEq = strEq.Substring(pivot + 1);
                        if (int.TryParse(mid2, out iStrToInt))
                            strToInt = Convert.ToInt32(mid2);
                        else
                            strToInt = 0;

                        temp = mid2;
                        tmpC = temp.ToCharArray();
                        // Deletes the arguments and the closing parenthesis, e.g. "x,2)" is 4
                        // characters.
                        moveUnit = tmpC.Length + 1;
                        WordSelection.Delete(ref leftOption, ref moveUnit);

                        // A third comma-separated part after the font name is ignored.
                        pivot = mid2.IndexOf(',');
                        if (pivot < 0)
                        {
                            if (int.TryParse(mid2, out iStrToInt))
                                strToInt = Convert.ToInt32(mid2);
                            else
                                strToInt = 0;

                            // InsertSymbol is called with the Symbol font name and the Unicode
                            // flag set.
                            WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                        }
                        else
                        {
                            end = mid2.Substring(0, pivot);
                            if (int.TryParse(end, out iStrToInt))
                                strToInt = Convert.ToInt32(end);
                            else
                                strToInt = 0;

                            end = mid2.Substring(pivot + 1);
                            pivot = end.IndexOf(',');
                            if (pivot < 0)
                            {
                                text = end;
                                WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                            }
                            else
                            {
                                text = end.Substring(0, pivot);
                                WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                            }
                        }
                        tmpFont.Italic = 0;
                    }
                    // The outer call's own arguments follow: the base before the comma and the
                    // script after it, e.g. "x,2" gives base x and script 2.
                    pivot = strEq.IndexOf(')');
                    temp = strEq.Substring(0, pivot);
                    tmpC = temp.ToCharArray();
                    moveUnit = tmpC.Length + 1;
                    WordSelection.Delete(ref leftOption, ref moveUnit);

                    mid2 = strEq.Substring(0, pivot);
                    strEq = strEq.Substring(pivot + 1);
                    // With no comma the whole argument is the base and the script is empty.
                    pivot = mid2.IndexOf(',');
                    if (pivot < 0)
                    {
                        mid = mid2;
                    }
                    else
                    {
                        mid = mid2.Substring(0, pivot);
                        end = mid2.Substring(pivot + 1);
                    }
                    mid2 = mid;
                    if (int.TryParse(mid2, out iStrToInt))
                        strToInt = Convert.ToInt32(mid2);
                    else
                        strToInt = 0;

                    if (int.TryParse(end, out iStrToInt))
                        midToInt = Convert.ToInt32(end.ToString());
                    else
                        midToInt = 0;

                    // Numbers beyond ±1000 are treated as character codes inserted with
                    // InsertSymbol; smaller numbers and other text are typed as they are. So
                    // "8721,i" inserts character 8721 followed by a subscript i, while "x,2" types
                    // x with a subscript 2.
                    if (strToInt > 1000 || strToInt < -1000)
                    {
                        if (midToInt < 1000 && midToInt > -1000)
                        {
                            WriteSubScript1(targetRange, strToInt, end, Symbol, One, Zero);
                        }
                        else
                        {
                            WriteSubScript1(targetRange, strToInt, midToInt, Symbol, One, Zero);
                        }
                    }
                    else if (midToInt < 1000 && midToInt > -1000)
                        WriteSubScript1(targetRange, mid2, end);
                    else
                        WriteSubScript1(targetRange, mid2, midToInt, Symbol, One, Zero);
                }
                else if (strEq.Contains("WriteSjqySSuubbScript2"))
                {
                    // Script2 form: only the script argument is checked against the code range;
                    // the base is always typed, even when it is a number.
                    pivot = strEq.IndexOf('(') + 1;
                    dummy = pivot;
                    WordSelection.Delete(ref leftOption, ref dummy);
                    strEq = strEq.Substring(pivot);
                    if (strEq.Contains("WriteSjqySSyymmbBOOLl"))
                    {
                        tmpFont.Italic = 1;

                        pivot = strEq.IndexOf('(') + 1;
                        dummy = pivot;
                        WordSelection.Delete(ref leftOption, ref dummy);
                        strEq = strEq.Substring(pivot);
                        pivot = strEq.IndexOf(')');
                        mid2 = strEq.Substring(0, pivot);
                        strEq = strEq.Substring(pivot + 1);
                        if (int.TryParse(mid2, out iStrToInt))
                            strToInt = Convert.ToInt32(mid2);
                        else
                            strToInt = 0;

                        temp = mid2;
                        tmpC = temp.ToCharArray();
                        moveUnit = tmpC.Length + 1;
                        WordSelection.Delete(ref leftOption, ref moveUnit);

                        pivot = mid2.IndexOf(',');
                        if (pivot < 0)
                        {
                            if (int.TryParse(mid2, out iStrToInt))
                                strToInt = Convert.ToInt32(mid2);
                            else
                                strToInt = 0;

                            WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                        }
                        else
                        {
                            end = mid2.Substring(0, pivot);
                            if (int.TryParse(end, out iStrToInt))
                                strToInt = Convert.ToInt32(end);
                            else
                                strToInt = 0;

                            end = mid2.Substring(pivot + 1);
                            pivot = end.IndexOf(',');
                            if (pivot < 0)
                            {
                                text = end;
                                WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                            }
                            else
                            {
                                text = end.Substring(0, pivot);
                                WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                            }
                        }
                        tmpFont.Italic = 0;
                    }
                    pivot = strEq.IndexOf(')');
                    temp = strEq.Substring(0, pivot);
                    tmpC = temp.ToCharArray();
                    moveUnit = tmpC.Length + 1;
                    WordSelection.Delete(ref leftOption, ref moveUnit);

                    mid2 = strEq.Substring(0, pivot);
                    strEq = strEq.Substring(pivot + 1);
                    pivot = mid2.IndexOf(',');
                    if (pivot < 0)
                    {
                        mid = mid2;
                    }
                    else
                    {
                        mid = mid2.Substring(0, pivot);
                        end = mid2.Substring(pivot + 1);
                    }
                    mid2 = mid;
                    if (int.TryParse(end, out iStrToInt))
                        midToInt = Convert.ToInt32(end);
                    else
                        midToInt = 0;

                    // For a base of 12 and a script of 3 the result is "12" then a subscript "3".
                    if (midToInt < 1000 && midToInt > -1000)
                        WriteSubScript2(targetRange, mid2, end);
                    else
                        WriteSubScript2(targetRange, mid2, midToInt, Symbol, One, Zero);
                }
                else if (strEq.Contains("WriteSjqySSuubbScript"))
                {
                    // Plain subscript form; parsed like Script1 and written by WriteSubScript with
                    // the same rule for codes beyond ±1000.
                    pivot = strEq.IndexOf('(') + 1;
                    dummy = pivot;
                    WordSelection.Delete(ref leftOption, ref dummy);
                    strEq = strEq.Substring(pivot);
                    if (strEq.Contains("WriteSjqySSyymmbBOOLl"))
                    {
                        pivot = strEq.IndexOf('(') + 1;
                        dummy = pivot;
                        WordSelection.Delete(ref leftOption, ref dummy);
                        strEq = strEq.Substring(pivot);
                        pivot = strEq.IndexOf(')');
                        mid2 = strEq.Substring(0, pivot);
                        strEq = strEq.Substring(pivot + 1);
                        if (int.TryParse(mid2, out iStrToInt))
                            strToInt = Convert.ToInt32(mid2);
                        else
                            strToInt = 0;

                        temp = mid2;
                        tmpC = temp.ToCharArray();
                        moveUnit = tmpC.Length + 1;
                        WordSelection.Delete(ref leftOption, ref moveUnit);

                        pivot = mid2.IndexOf(',');
                        if (pivot < 0)
                        {
                            if (int.TryParse(mid2, out iStrToInt))
                                strToInt = Convert.ToInt32(mid2);
                            else
                                strToInt = 0;

                            WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                        }
                        else
                        {
                            end = mid2.Substring(0, pivot);
                            if (int.TryParse(end, out iStrToInt))
                                strToInt = Convert.ToInt32(end);
                            else
                                strToInt = 0;

                            end = mid2.Substring(pivot + 1);
                            pivot = end.IndexOf(',');
                            if (pivot < 0)
                            {
                                text = end;
                                WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                            }
                            else
                            {
                                text = end.Substring(0, pivot);
                                WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                            }
                        }
                    }
                    pivot = strEq.IndexOf(')');
                    temp = strEq.Substring(0, pivot);
                    tmpC = temp.ToCharArray();
                    moveUnit = tmpC.Length + 1;
                    WordSelection.Delete(ref leftOption, ref moveUnit);

                    mid2 = strEq.Substring(0, pivot);
                    strEq = strEq.Substring(pivot + 1);
                    pivot = mid2.IndexOf(',');
                    if (pivot < 0)
                    {
                        mid = mid2;
                    }
                    else
                    {
                        mid = mid2.Substring(0, pivot);
                        end = mid2.Substring(pivot + 1);
                    }
                    mid2 = mid;
                    if (int.TryParse(mid2, out iStrToInt))
                        strToInt = Convert.ToInt32(mid2);
                    else
                        strToInt = 0;

                    if (int.TryParse(end, out iStrToInt))
                        midToInt = Convert.ToInt32(end.ToString());
                    else
                        midToInt = 0;

                    // Same code-range rule as Script1: base and script are each inserted as a
                    // symbol when beyond ±1000 and typed otherwise.
                    if (strToInt > 1000 || strToInt < -1000)
                    {
                        if (midToInt < 1000 && midToInt > -1000)
                        {
                            WriteSubScript(targetRange, strToInt, end, Symbol, One, Zero);
                        }
                        else
                        {
                            WriteSubScript(targetRange, strToInt, midToInt, Symbol, One, Zero);
                        }
                    }
                    else if (midToInt < 1000 && midToInt > -1000)
                        WriteSubScript(targetRange, mid2, end);
                    else
                        WriteSubScript(targetRange, mid2, midToInt, Symbol, One, Zero);
                }
                else if (strEq.Contains("WriteSjqySSuuppeerrScript1"))
                {
                    // Superscript forms mirror the subscript ones; Script1, Script2 and the plain
                    // form are written by WriteSuperScript1, WriteSuperScript2 and
                    // WriteSuperScript.
                    pivot = strEq.IndexOf('(') + 1;
                    dummy = pivot;
                    WordSelection.Delete(ref leftOption, ref dummy);
                    strEq = strEq.Substring(pivot);
                    if (strEq.Contains("WriteSjqySSyymmbBOOLl"))
                    {
                        tmpFont.Italic = 1;

                        pivot = strEq.IndexOf('(') + 1;
                        dummy = pivot;
                        WordSelection.Delete(ref leftOption, ref dummy);
                        strEq = strEq.Substring(pivot);
                        pivot = strEq.IndexOf(')');
                        mid2 = strEq.Substring(0, pivot);
                        strEq = strEq.Substring(pivot + 1);
                        if (int.TryParse(mid2, out iStrToInt))
                            strToInt = Convert.ToInt32(mid2);
                        else
                            strToInt = 0;

                        temp = mid2;
                        tmpC = temp.ToCharArray();
                        moveUnit = tmpC.Length + 1;
                        WordSelection.Delete(ref leftOption, ref moveUnit);

                        pivot = mid2.IndexOf(',');
                        if (pivot < 0)
                        {
                            if (int.TryParse(mid2, out iStrToInt))
                                strToInt = Convert.ToInt32(mid2);
                            else
                                strToInt = 0;

                            WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                        }
                        else
                        {
                            end = mid2.Substring(0, pivot);
                            if (int.TryParse(end, out iStrToInt))
                                strToInt = Convert.ToInt32(end);
                            else
                                strToInt = 0;

                            end = mid2.Substring(pivot + 1);
                            pivot = end.IndexOf(',');
                            if (pivot < 0)
                            {
                                text = end;
                                WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                            }
                            else
                            {
                                text = end.Substring(0, pivot);
                                WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                            }
                        }
                        tmpFont.Italic = 0;
                    }
                    pivot = strEq.IndexOf(')');
                    temp = strEq.Substring(0, pivot);
                    tmpC = temp.ToCharArray();
                    moveUnit = tmpC.Length + 1;
                    WordSelection.Delete(ref leftOption, ref moveUnit);

                    mid2 = strEq.Substring(0, pivot);
                    strEq = strEq.Substring(pivot + 1);
                    pivot = mid2.IndexOf(',');
                    if (pivot < 0)
                    {
                        mid = mid2;
                    }
                    else
                    {
                        mid = mid2.Substring(0, pivot);
                        end = mid2.Substring(pivot + 1);
                    }

                    mid2 = mid;
                    if (int.TryParse(mid2, out iStrToInt))
                        strToInt = Convert.ToInt32(mid2);
                    else
                        strToInt = 0;

                    if (int.TryParse(end, out iStrToInt))
                        midToInt = Convert.ToInt32(end.ToString());
                    else
                        midToInt = 0;

                    if (strToInt > 1000 || strToInt < -1000)
                    {
                        if (midToInt < 1000 && midToInt > -1000)
                        {
                            WriteSuperScript1(targetRange, strToInt, end, Symbol, One, Zero);
                        }
                        else
                        {
                            WriteSuperScript1(targetRange, strToInt, midToInt, Symbol, One, Zero);
                        }
                    }
                    else if (midToInt < 1000 && midToInt > -1000)
                        WriteSuperScript1(targetRange, mid2, end);
                    else
                        WriteSuperScript1(targetRange, mid2, midToInt, Symbol, One, Zero);
                }
                else if (strEq.Contains("WriteSjqySSuuppeerrScript2"))
                {
                    // Script2 superscript: the base is always typed as text and only the raised
                    // part can be a symbol code.
                    pivot = strEq.IndexOf('(') + 1;
                    dummy = pivot;
                    WordSelection.Delete(ref leftOption, ref dummy);
                    strEq = strEq.Substring(pivot);
                    if (strEq.Contains("WriteSjqySSyymmbBOOLl"))
                    {
                        tmpFont.Italic = 1;

                        pivot = strEq.IndexOf('(') + 1;
                        dummy = pivot;
                        WordSelection.Delete(ref leftOption, ref dummy);
                        strEq = strEq.Substring(pivot);
                        pivot = strEq.IndexOf(')');
                        mid2 = strEq.Substring(0, pivot);
                        strEq = strEq.Substring(pivot + 1);
                        if (int.TryParse(mid2, out iStrToInt))
                            strToInt = Convert.ToInt32(mid2);
                        else
                            strToInt = 0;

                        temp = mid2;
                        tmpC = temp.ToCharArray();
                        moveUnit = tmpC.Length + 1;
                        WordSelection.Delete(ref leftOption, ref moveUnit);

                        pivot = mid2.IndexOf(',');
                        if (pivot < 0)
                        {
                            if (int.TryParse(mid2, out iStrToInt))
                                strToInt = Convert.ToInt32(mid2);
                            else
                                strToInt = 0;

                            WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                        }
                        else
                        {
                            end = mid2.Substring(0, pivot);
                            if (int.TryParse(end, out iStrToInt))
                                strToInt = Convert.ToInt32(end);
                            else
                                strToInt = 0;

                            end = mid2.Substring(pivot + 1);
                            pivot = end.IndexOf(',');
                            if (pivot < 0)
                            {
                                text = end;
                                WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                            }
                            else
                            {
                                text = end.Substring(0, pivot);
                                WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                            }
                        }
                        tmpFont.Italic = 0;
                    }
                    pivot = strEq.IndexOf(')');
                    temp = strEq.Substring(0, pivot);
                    tmpC = temp.ToCharArray();
                    moveUnit = tmpC.Length + 1;
                    WordSelection.Delete(ref leftOption, ref moveUnit);

                    mid2 = strEq.Substring(0, pivot);
                    strEq = strEq.Substring(pivot + 1);
                    pivot = mid2.IndexOf(',');
                    if (pivot < 0)
                    {
                        mid = mid2;
                    }
                    else
                    {
                        mid = mid2.Substring(0, pivot);
                        end = mid2.Substring(pivot + 1);
                    }

                    mid2 = mid;
                    if (int.TryParse(end, out iStrToInt))
                        midToInt = Convert.ToInt32(end);
                    else
                        midToInt = 0;

                    if (midToInt < 1000 && midToInt > -1000)
                        WriteSuperScript2(targetRange, mid2, end);
                    else
                        WriteSuperScript2(targetRange, mid2, midToInt, Symbol, One, Zero);
                }
                else if (strEq.Contains("WriteSjqySSuuppeerrScript"))
                {
                    // Plain superscript form; note that, as with plain Sub, the nested symbol here
                    // is not set in italic.
                    pivot = strEq.IndexOf('(') + 1;
                    dummy = pivot;
                    WordSelection.Delete(ref leftOption, ref dummy);
                    strEq = strEq.Substring(pivot);
                    if (strEq.Contains("WriteSjqySSyymmbBOOLl"))
                    {
                        pivot = strEq.IndexOf('(') + 1;
                        dummy = pivot;
                        WordSelection.Delete(ref leftOption, ref dummy);
                        strEq = strEq.Substring(pivot);
                        pivot = strEq.IndexOf(')');
                        mid2 = strEq.Substring(0, pivot);
                        strEq = strEq.Substring(pivot + 1);
                        if (int.TryParse(mid2, out iStrToInt))
                            strToInt = Convert.ToInt32(mid2);
                        else
                            strToInt = 0;

                        temp = mid2;
                        tmpC = temp.ToCharArray();
                        moveUnit = tmpC.Length + 1;
                        WordSelection.Delete(ref leftOption, ref moveUnit);

                        pivot = mid2.IndexOf(',');
                        if (pivot < 0)
                        {
                            if (int.TryParse(mid2, out iStrToInt))
                                strToInt = Convert.ToInt32(mid2);
                            else
                                strToInt = 0;

                            WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                        }
                        else
                        {
                            end = mid2.Substring(0, pivot);
                            if (int.TryParse(end, out iStrToInt))
                                strToInt = Convert.ToInt32(end);
                            else
                                strToInt = 0;

                            end = mid2.Substring(pivot + 1);
                            pivot = end.IndexOf(',');
                            if (pivot < 0)
                            {
                                text = end;
                                WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                            }
                            else
                            {
                                text = end.Substring(0, pivot);
                                WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                            }
                        }
                    }
                    pivot = strEq.IndexOf(')');
                    temp = strEq.Substring(0, pivot);
                    tmpC = temp.ToCharArray();
                    moveUnit = tmpC.Length + 1;
                    WordSelection.Delete(ref leftOption, ref moveUnit);

                    mid2 = strEq.Substring(0, pivot);
                    strEq = strEq.Substring(pivot + 1);
                    pivot = mid2.IndexOf(',');
                    if (pivot < 0)
                    {
                        mid = mid2;
                    }
                    else
                    {
                        mid = mid2.Substring(0, pivot);
                        end = mid2.Substring(pivot + 1);
                    }

                    mid2 = mid;
                    if (int.TryParse(mid2, out iStrToInt))
                        strToInt = Convert.ToInt32(mid2);
                    else
                        strToInt = 0;

                    if (int.TryParse(end, out iStrToInt))
                        midToInt = Convert.ToInt32(end.ToString());
                    else
                        midToInt = 0;

                    if (strToInt > 1000 || strToInt < -1000)
                    {
                        if (midToInt < 1000 && midToInt > -1000)
                        {
                            WriteSuperScript(targetRange, strToInt, end, Symbol, One, Zero);
                        }
                        else
                        {
                            WriteSuperScript(targetRange, strToInt, midToInt, Symbol, One, Zero);
                        }
                    }
                    else if (midToInt < 1000 && midToInt > -1000)
                        WriteSuperScript(targetRange, mid2, end);
                    else
                        WriteSuperScript(targetRange, mid2, midToInt, Symbol, One, Zero);
                }
                else if (strEq.Contains("WriteSjqySSyymmbBOOLl"))
                {
                    // A standalone Sym(code) or Sym(code,font) inserts one symbol character at
                    // normal position.
                    pivot = strEq.IndexOf('(') + 1;
                    dummy = pivot;
                    WordSelection.Delete(ref leftOption, ref dummy);
                    strEq = strEq.Substring(pivot);
                    pivot = strEq.IndexOf(')');
                    mid2 = strEq.Substring(0, pivot);
                    strEq = strEq.Substring(pivot + 1);
                    if (int.TryParse(mid2, out iStrToInt))
                        strToInt = Convert.ToInt32(mid2);
                    else
                        strToInt = 0;

                    temp = mid2;
                    tmpC = temp.ToCharArray();
                    moveUnit = tmpC.Length + 1;
                    WordSelection.Delete(ref leftOption, ref moveUnit);

                    pivot = mid2.IndexOf(',');
                    // Sub- and superscript are cleared first so the symbol is not left raised or
                    // lowered by a previous marker.
                    WordSelection.Font.Superscript = 0;
                    WordSelection.Font.Subscript = 0;
                    if (pivot < 0)
                    {
                        if (int.TryParse(mid2, out iStrToInt))
                            strToInt = Convert.ToInt32(mid2);
                        else
                            strToInt = 0;

                        WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                    }
                    else
                    {
                        end = mid2.Substring(0, pivot);
                        if (int.TryParse(end, out iStrToInt))
                            strToInt = Convert.ToInt32(end);
                        else
                            strToInt = 0;

                        end = mid2.Substring(pivot + 1);
                        pivot = end.IndexOf(',');
                        if (pivot < 0)
                        {
                            text = end;
                            WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                        }
                        else
                        {
                            text = end.Substring(0, pivot);
                            WordSelection.InsertSymbol(strToInt, ref text, ref One, ref Zero);
                        }
                    }
                }

                // The next gap is the text between the end of this call and the next marker; the
                // loop ends when no marker is left.
                Location = strEq.IndexOf(specialString);
                if (Location >= 0)
                {
                    start = strEq.Substring(0, Location);
                    tmpC = start.ToCharArray();
                    moveUnit = tmpC.Length;
                }
            }
            // Switches code display back so the field shows its result.
            WordSelection.Fields.ToggleShowCodes();
            dummy = WdUnits.wdWord;
            moveUnit = 1;
            dummy = WdUnits.wdLine;
            moveFlag = WdMovementType.wdExtend;
            // Moves the cursor to the end of the line so the caller keeps writing after the
            // equation.
            WordSelection.EndKey(ref dummy, ref moveFlag);

        }

        /// <summary>
        /// Types the base, then the script in subscript, resetting both script states before and
        /// after so neighbouring text is not affected.
        /// </summary>
        private void WriteSubScript1(Microsoft.Office.Interop.Word.Range targetRange, string strTxt, string strSub)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(strTxt);

            WordSelection.Font.Subscript = 1;
            WordSelection.TypeText(strSub);
            WordSelection.Font.Subscript = 0;
        }

        /// <summary>
        /// The base is inserted as a symbol character code, the subscript typed as text.
        /// </summary>
        private void WriteSubScript1(Microsoft.Office.Interop.Word.Range targetRange, int ascii, string strSub,
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.InsertSymbol(ascii, ref objSymbol, ref objUnicode, ref objBias);

            WordSelection.Font.Subscript = 1;
            WordSelection.TypeText(strSub);
            WordSelection.Font.Subscript = 0;

        }

        /// <summary>
        /// Both base and subscript are inserted as symbol character codes with the given font and
        /// flags.
        /// </summary>
        private void WriteSubScript1(Microsoft.Office.Interop.Word.Range targetRange, int ascii, int sub, 
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.InsertSymbol(ascii, ref objSymbol, ref objUnicode, ref objBias);

            WordSelection.Font.Subscript = 1;
            WordSelection.InsertSymbol(sub, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Subscript = 0;
        }

        /// <summary>
        /// Typed base with a subscript symbol character.
        /// </summary>
        private void WriteSubScript1(Microsoft.Office.Interop.Word.Range targetRange, string strTxt, int ascii, 
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(strTxt);

            WordSelection.Font.Subscript = 1;
            WordSelection.InsertSymbol(ascii, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Subscript = 0;
        }

        /// <summary>
        /// Script2 variants behave like WriteSubScript1 except that a numeric base is typed as
        /// decimal text.
        /// </summary>
        private void WriteSubScript2(Microsoft.Office.Interop.Word.Range targetRange, string strTxt, string strSub)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(strTxt);

            WordSelection.Font.Subscript = 1;
            WordSelection.TypeText(strSub);
            WordSelection.Font.Subscript = 0;
        }

        /// <summary>
        /// The number is typed as its decimal digits, not as a character code.
        /// </summary>
        private void WriteSubScript2(Microsoft.Office.Interop.Word.Range targetRange, int ascii, string strSub)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            // For 12 this types "12".
            WordSelection.TypeText(System.Convert.ToString(ascii));

            WordSelection.Font.Subscript = 1;
            WordSelection.TypeText(strSub);
            WordSelection.Font.Subscript = 0;
        }

        /// <summary>
        /// Decimal base followed by a subscript symbol character.
        /// </summary>
        private void WriteSubScript2(Microsoft.Office.Interop.Word.Range targetRange, int ascii, int sub,
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(System.Convert.ToString(ascii));
            WordSelection.Font.Subscript = 1;
            WordSelection.InsertSymbol(sub, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Subscript = 0;
        }

        /// <summary>
        /// Typed base with a subscript symbol character.
        /// </summary>
        private void WriteSubScript2(Microsoft.Office.Interop.Word.Range targetRange, string strTxt, int sub,
            Object objSymbol, Object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(strTxt);
            WordSelection.Font.Subscript = 1;
            WordSelection.InsertSymbol(sub, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Subscript = 0;
        }

        /// <summary>
        /// Plain subscript writer: base typed, subscript typed, script state reset on both sides.
        /// </summary>
        private void WriteSubScript(Microsoft.Office.Interop.Word.Range targetRange, string strTxt, string strSub)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(strTxt);

            WordSelection.Font.Subscript = 1;
            WordSelection.TypeText(strSub);
            WordSelection.Font.Subscript = 0;
        }

        /// <summary>
        /// Symbol-code base with a typed subscript.
        /// </summary>
        private void WriteSubScript(Microsoft.Office.Interop.Word.Range targetRange, int ascii, string strSub,
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.InsertSymbol(ascii, ref objSymbol, ref objUnicode, ref objBias);

            WordSelection.Font.Subscript = 1;
            WordSelection.TypeText(strSub);
            WordSelection.Font.Subscript = 0;
        }

        /// <summary>
        /// Symbol-code base and symbol-code subscript.
        /// </summary>
        private void WriteSubScript(Microsoft.Office.Interop.Word.Range targetRange, int ascii, int sub,
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.InsertSymbol(ascii, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Subscript = 1;
            WordSelection.InsertSymbol(sub, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Subscript = 0;
        }

        /// <summary>
        /// Typed base with a subscript symbol character.
        /// </summary>
        private void WriteSubScript(Microsoft.Office.Interop.Word.Range targetRange, string strTxt, int sub,
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(strTxt);
            WordSelection.Font.Subscript = 1;
            WordSelection.InsertSymbol(sub, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Subscript = 0;
        }

        /// <summary>
        /// Superscript counterpart of WriteSubScript1: the base is typed, then the second part is
        /// typed raised.
        /// </summary>
        private void WriteSuperScript1(Microsoft.Office.Interop.Word.Range targetRange, string strTxt, string strSub)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(strTxt);

            WordSelection.Font.Superscript = 1;
            WordSelection.TypeText(strSub);
            WordSelection.Font.Superscript = 0;
        }

        /// <summary>
        /// Symbol-code base with typed superscript.
        /// </summary>
        private void WriteSuperScript1(Microsoft.Office.Interop.Word.Range targetRange, int ascii, string strSub,
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.InsertSymbol(ascii, ref objSymbol, ref objUnicode, ref objBias);

            WordSelection.Font.Superscript = 1;
            WordSelection.TypeText(strSub);
            WordSelection.Font.Superscript = 0;
        }

        /// <summary>
        /// Both parts inserted as symbol character codes, the second raised.
        /// </summary>
        private void WriteSuperScript1(Microsoft.Office.Interop.Word.Range targetRange, int ascii, int sub,
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.InsertSymbol(ascii, ref objSymbol, ref objUnicode, ref objBias);

            WordSelection.Font.Superscript = 1;
            WordSelection.InsertSymbol(sub, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Superscript = 0;
        }

        /// <summary>
        /// Typed base with a superscript symbol character.
        /// </summary>
        private void WriteSuperScript1(Microsoft.Office.Interop.Word.Range targetRange, string strTxt, int ascii,
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(strTxt);

            WordSelection.Font.Superscript = 1;
            WordSelection.InsertSymbol(ascii, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Superscript = 0;
        }

        /// <summary>
        /// Script2 superscript writers type a numeric base as decimal text; this variant types both
        /// parts.
        /// </summary>
        private void WriteSuperScript2(Microsoft.Office.Interop.Word.Range targetRange, string strTxt, string strSub)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(strTxt);

            WordSelection.Font.Superscript = 1;
            WordSelection.TypeText(strSub);
            WordSelection.Font.Superscript = 0;
        }

        /// <summary>
        /// The base number is typed as decimal digits.
        /// </summary>
        private void WriteSuperScript2(Microsoft.Office.Interop.Word.Range targetRange, int ascii, string strSub)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(System.Convert.ToString(ascii));
            WordSelection.Font.Superscript = 1;
            WordSelection.TypeText(strSub);
            WordSelection.Font.Superscript = 0;
        }

        /// <summary>
        /// Decimal base with a superscript symbol character.
        /// </summary>
        private void WriteSuperScript2(Microsoft.Office.Interop.Word.Range targetRange, int ascii, int sub,
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(System.Convert.ToString(ascii));
            WordSelection.Font.Superscript = 1;
            WordSelection.InsertSymbol(sub, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Superscript = 0;
        }

        /// <summary>
        /// Typed base with a superscript symbol character.
        /// </summary>
        private void WriteSuperScript2(Microsoft.Office.Interop.Word.Range targetRange, string strTxt, int sub,
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(strTxt);
            WordSelection.Font.Superscript = 1;
            WordSelection.InsertSymbol(sub, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Superscript = 0;
        }

        /// <summary>
        /// Plain superscript writer with both parts typed.
        /// </summary>
        private void WriteSuperScript(Microsoft.Office.Interop.Word.Range targetRange, string strTxt, string strSub)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(strTxt);

            WordSelection.Font.Superscript = 1;
            WordSelection.TypeText(strSub);
            WordSelection.Font.Superscript = 0;
        }

        /// <summary>
        /// Symbol-code base with typed superscript.
        /// </summary>
        private void WriteSuperScript(Microsoft.Office.Interop.Word.Range targetRange, int ascii, string strSub,
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.InsertSymbol(ascii, ref objSymbol, ref objUnicode, ref objBias);

            WordSelection.Font.Superscript = 1;
            WordSelection.TypeText(strSub);
            WordSelection.Font.Superscript = 0;
        }

        /// <summary>
        /// Symbol-code base and symbol-code superscript.
        /// </summary>
        private void WriteSuperScript(Microsoft.Office.Interop.Word.Range targetRange, int ascii, int sub,
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.InsertSymbol(ascii, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Superscript = 1;
            WordSelection.InsertSymbol(sub, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Superscript = 0;
        }

        /// <summary>
        /// Typed base with a superscript symbol character.
        /// </summary>
        private void WriteSuperScript(Microsoft.Office.Interop.Word.Range targetRange, string strTxt, int sub,
            object objSymbol, object objUnicode, object objBias)
        {
            WordSelection = targetRange.Application.Selection;                                            // -2,1
            WordSelection.Font.Superscript = 0;
            WordSelection.Font.Subscript = 0;
            WordSelection.TypeText(strTxt);
            WordSelection.Font.Superscript = 1;
            WordSelection.InsertSymbol(sub, ref objSymbol, ref objUnicode, ref objBias);
            WordSelection.Font.Superscript = 0;
        }

        /// <summary>
        /// Writes an SB expression straight into the text at the selection, with the same
        /// mini-syntax as WriteMathEquation but without a field: text between markers is typed, and
        /// each marker becomes formatted characters through the WriteSub/WriteSuper helpers.
        /// </summary>
        private void WriteMathSymbol(Microsoft.Office.Interop.Word.Range targetRange, string strSymbol)
        {
            string specialString = "SB";
            // If SB occurs anywhere, the first two characters are removed; for "SB Sub(x,2)" from
            // Embed_Text this leaves " Sub(x,2)".
            int Location = strSymbol.IndexOf(specialString);
            if (Location >= 0)
            {
                strSymbol = strSymbol.Remove(0, specialString.Length);
            }
            // Same placeholder swap and marker renaming as in WriteMathEquation, so both writers
            // read the same syntax.
            strSymbol = strSymbol.Replace("SubSub", "RealSjqySSuubb");
            strSymbol = strSymbol.Replace("SupSup", "RealSjqySSuupp");
            strSymbol = strSymbol.Replace("SymSym", "RealSjqySSyymm");
            strSymbol = strSymbol.Replace("Symbol", "RealSjqySSyymmbBOOLl");
            strSymbol = strSymbol.Replace("Sub(", "WriteSjqySSuubbScript(");
            strSymbol = strSymbol.Replace("Sup(", "WriteSjqySSuuppeerrScript(");
            strSymbol = strSymbol.Replace("Sub1(", "WriteSjqySSuubbScript1(");
            strSymbol = strSymbol.Replace("Sub2(", "WriteSjqySSuubbScript2(");
            strSymbol = strSymbol.Replace("Sup1(", "WriteSjqySSuuppeerrScript1(");
            strSymbol = strSymbol.Replace("Sup2(", "WriteSjqySSuuppeerrScript2(");
            strSymbol = strSymbol.Replace("Sym(", "WriteSjqySSyymmbBOOLl(");

            strSymbol = strSymbol.Replace("RealSjqySSuubb", "Sub");
            strSymbol = strSymbol.Replace("RealSjqySSuupp", "Sup");
            strSymbol = strSymbol.Replace("RealSjqySSyymmbBOOLl", "Symbol");
            strSymbol = strSymbol.Replace("RealSjqySSyymm", "Sym");
            object Symbol = "Symbol";
            object dummy = null;
            object One = 1;
            object Zero = 1;
            string start = string.Empty;
            string start2 = string.Empty;
            string middle2 = string.Empty;
            string mid2 = string.Empty;
            // Italic is switched through this Font object around nested symbols.
            WordSelection = targetRange.Application.Selection;
            Microsoft.Office.Interop.Word.Font tmpFont = WordSelection.Font;
            Location = strSymbol.IndexOf("WriteSjqy");

            int strToInt = 0;
            int midToInt = 0;
            int pivot = 0;
            int parsed = 0;
            // Each round types the text before the marker, handles one marker call, and looks for
            // the next marker in what is left.
            while (Location >= 0)
            {
                start = strSymbol.Substring(0, Location);
                start2 = string.Empty;
                // Text before the marker is typed as it is, e.g. " " before
                // "WriteSjqySSuubbScript(x,2)".
                WordSelection.TypeText(start);
                
                // From here the string starts at the marker; the branch is chosen with Contains,
                // Script1 and Script2 first, as in WriteMathEquation.
                strSymbol = strSymbol.Substring(Location);
                if (strSymbol.Contains("WriteSjqySSuubbScript1"))
                {
                    pivot = strSymbol.IndexOf('(') + 1;
                    strSymbol = strSymbol.Substring(pivot);
                    // A nested Sym call inside the arguments is written first, in italic, before
                    // the outer base and script.
                    if (strSymbol.Contains("WriteSjqySSyymmbBOOLl"))
                    {
                        tmpFont.Italic = 1;

                        pivot = strSymbol.IndexOf('(') + 1;
                        strSymbol = strSymbol.Substring(pivot);
                        pivot = strSymbol.IndexOf(')');
                        middle2 = strSymbol.Substring(0, pivot);
                        strSymbol = strSymbol.Substring(pivot + 1);

                        pivot = middle2.IndexOf(',');
                        if (pivot < 0)
                        {
                            if (int.TryParse(middle2, out parsed))
                                strToInt = Convert.ToInt32(middle2);
                            else
                                strToInt = 0;

                            // One-argument Sym uses the Symbol font.
                            WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                        }
                        else
                        {
                            string temp = middle2.Substring(0, pivot);
                            // Only the part before the comma is parsed as the symbol code.
                            if (int.TryParse(temp, out parsed))
                                strToInt = Convert.ToInt32(temp);
                            else
                                strToInt = 0;

                            // The text after the first comma is the font name; any further comma
                            // part is ignored.
                            start2 = middle2.Substring(pivot + 1);
                            pivot = start2.IndexOf(',');
                            if (pivot < 0)
                            {
                                dummy = start2;
                                WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                            }
                            else
                            {
                                dummy = start2.Substring(0, pivot);
                                WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                            }
                        }
                        tmpFont.Italic = 0;
                    }
                    // The outer arguments follow the nested call, up to the next closing
                    // parenthesis.
                    pivot = strSymbol.IndexOf(')');
                    start = strSymbol.Substring(0, pivot);
                    strSymbol = strSymbol.Substring(pivot + 1);
                    pivot = start.IndexOf(',');
                    if (pivot < 0)
                    {
                        middle2 = start;
                    }
                    else
                    {
                        middle2 = start.Substring(0, pivot);
                        start2 = start.Substring(pivot + 1);
                    }
                    mid2 = middle2;
                    if (int.TryParse(mid2, out parsed))
                        strToInt = Convert.ToInt32(mid2);
                    else
                        strToInt = 0;

                    if (int.TryParse(start2, out parsed))
                        midToInt = Convert.ToInt32(start2.ToString());
                    else
                        midToInt = 0;

                    // Codes beyond ±1000 are inserted as symbols and other values typed; e.g. "
                    // Sub(x,2)" types a space, then x with a subscript 2.
                    if (strToInt > 1000 || strToInt < -1000)
                    {
                        if (midToInt < 1000 && midToInt > -1000)
                        {
                            WriteSubScript1(targetRange, strToInt, start2, Symbol, One, Zero);
                        }
                        else
                        {
                            WriteSubScript1(targetRange, strToInt, midToInt, Symbol, One, Zero);
                        }
                    }
                    else if (midToInt < 1000 && midToInt > -1000)
                        WriteSubScript1(targetRange, mid2, start2);
                    else
                        WriteSubScript1(targetRange, mid2, midToInt, Symbol, One, Zero);
                }
                else if (strSymbol.Contains("WriteSjqySSuubbScript2"))
                {
                    // Script2 subscript: only the script part is checked against the code range;
                    // the base is always typed.
                    pivot = strSymbol.IndexOf('(') + 1;
                    strSymbol = strSymbol.Substring(pivot);
                    if (strSymbol.Contains("WriteSjqySSyymmbBOOLl"))
                    {
                        tmpFont.Italic = 1;

                        pivot = strSymbol.IndexOf('(') + 1;
                        strSymbol = strSymbol.Substring(pivot);
                        pivot = strSymbol.IndexOf(')');
                        middle2 = strSymbol.Substring(0, pivot);
                        strSymbol = strSymbol.Substring(pivot + 1);

                        pivot = middle2.IndexOf(',');
                        if (pivot < 0)
                        {
                            if (int.TryParse(middle2, out parsed))
                                strToInt = Convert.ToInt32(middle2);
                            else
                                strToInt = 0;

                            WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                        }
                        else
                        {
                            string tmpMid;
                            tmpMid = middle2.Substring(0, pivot);
                            if (int.TryParse(middle2, out parsed))
                                strToInt = Convert.ToInt32(middle2);
                            else
                                strToInt = 0;

                            start2 = middle2.Substring(pivot + 1);
                            pivot = start2.IndexOf(',');
                            if (pivot < 0)
                            {
                                dummy = start2;
                                WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                            }
                            else
                            {
                                dummy = start2.Substring(0, pivot);
                                WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                            }
                        }
                        tmpFont.Italic = 0;
                    }
                    pivot = strSymbol.IndexOf(')');
                    start = strSymbol.Substring(0, pivot);
                    strSymbol = strSymbol.Substring(pivot + 1);
                    pivot = start.IndexOf(',');
                    if (pivot < 0)
                    {
                        middle2 = start;
                    }
                    else
                    {
                        middle2 = start.Substring(0, pivot);
                        start2 = start.Substring(pivot + 1);
                    }
                    mid2 = middle2;
                    if (int.TryParse(start2, out parsed))
                        midToInt = Convert.ToInt32(start2);
                    else
                        midToInt = 0;

                    // A script within ±1000 is typed, otherwise inserted as a symbol character.
                    if (midToInt < 1000 && midToInt > -1000)
                        WriteSubScript2(targetRange, mid2, start2);
                    else
                        WriteSubScript2(targetRange, mid2, midToInt, Symbol, One, Zero);
                }
                else if (strSymbol.Contains("WriteSjqySSuubbScript"))
                {
                    // Plain subscript form; unlike Script1 and Script2, the nested symbol is not
                    // set in italic.
                    pivot = strSymbol.IndexOf('(') + 1;
                    strSymbol = strSymbol.Substring(pivot);
                    if (strSymbol.Contains("WriteSjqySSyymmbBOOLl"))
                    {
                        pivot = strSymbol.IndexOf('(') + 1;
                        strSymbol = strSymbol.Substring(pivot);
                        pivot = strSymbol.IndexOf(')');
                        middle2 = strSymbol.Substring(0, pivot);
                        strSymbol = strSymbol.Substring(pivot + 1);

                        pivot = middle2.IndexOf(',');
                        if (pivot < 0)
                        {
                            if (int.TryParse(middle2, out parsed))
                                strToInt = Convert.ToInt32(middle2);
                            else
                                strToInt = 0;

                            WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                        }
                        else
                        {
                            string tmpMid;
                            tmpMid = middle2.Substring(0, pivot);
                            if (int.TryParse(middle2, out parsed))
                                strToInt = Convert.ToInt32(middle2);
                            else
                                strToInt = 0;

                            start2 = middle2.Substring(pivot + 1);
                            pivot = start2.IndexOf(',');
                            if (pivot < 0)
                            {
                                dummy = start2;
                                WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                            }
                            else
                            {
                                dummy = start2.Substring(0, pivot);
                                WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                            }
                        }
                    }
                    pivot = strSymbol.IndexOf(')');
                    start = strSymbol.Substring(0, pivot);
                    strSymbol = strSymbol.Substring(pivot + 1);
                    pivot = start.IndexOf(',');
                    if (pivot < 0)
                    {
                        middle2 = start;
                    }
                    else
                    {
                        middle2 = start.Substring(0, pivot);
                        start2 = start.Substring(pivot + 1);
                    }
                    mid2 = middle2;
                    if (int.TryParse(mid2, out parsed))
                        strToInt = Convert.ToInt32(mid2);
                    else
                        strToInt = 0;

                    if (int.TryParse(start2, out parsed))
                        midToInt = Convert.ToInt32(start2.ToString());
                    else
                        midToInt = 0;

                    if (strToInt > 1000 || strToInt < -1000)
                    {
                        if (midToInt < 1000 && midToInt > -1000)
                        {
                            WriteSubScript(targetRange, strToInt, start2, Symbol, One, Zero);
                        }
                        else
                        {
                            WriteSubScript(targetRange, strToInt, midToInt, Symbol, One, Zero);
                        }
                    }
                    else if (midToInt < 1000 && midToInt > -1000)
                        WriteSubScript(targetRange, mid2, start2);
                    else
                        WriteSubScript(targetRange, mid2, midToInt, Symbol, One, Zero);
                }
                else if (strSymbol.Contains("WriteSjqySSuuppeerrScript1"))
                {
                    // Superscript Script1 form, the mirror of the subscript branch above, written
                    // by WriteSuperScript1.
                    pivot = strSymbol.IndexOf('(') + 1;
                    strSymbol = strSymbol.Substring(pivot);
                    if (strSymbol.Contains("WriteSjqySSyymmbBOOLl"))
                    {
                        tmpFont.Italic = 1;

                        pivot = strSymbol.IndexOf('(') + 1;
                        strSymbol = strSymbol.Substring(pivot);
                        pivot = strSymbol.IndexOf(')');
                        middle2 = strSymbol.Substring(0, pivot);
                        strSymbol = strSymbol.Substring(pivot + 1);

                        pivot = middle2.IndexOf(',');
                        if (pivot < 0)
                        {
                            if (int.TryParse(middle2, out parsed))
                                strToInt = Convert.ToInt32(middle2);
                            else
                                strToInt = 0;

                            WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                        }
                        else
                        {
                            string tmpMid;
                            tmpMid = middle2.Substring(0, pivot);
                            if (int.TryParse(middle2, out parsed))
                                strToInt = Convert.ToInt32(middle2);
                            else
                                strToInt = 0;

                            start2 = middle2.Substring(pivot + 1);
                            pivot = start2.IndexOf(',');
                            if (pivot < 0)
                            {
                                dummy = start2;
                                WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                            }
                            else
                            {
                                dummy = start2.Substring(0, pivot);
                                WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                            }
                        }
                        tmpFont.Italic = 0;
                    }
                    pivot = strSymbol.IndexOf(')');
                    start = strSymbol.Substring(0, pivot);
                    strSymbol = strSymbol.Substring(pivot + 1);
                    pivot = start.IndexOf(',');
                    if (pivot < 0)
                    {
                        middle2 = start;
                    }
                    else
                    {
                        middle2 = start.Substring(0, pivot);
                        start2 = start.Substring(pivot + 1);
                    }
                    mid2 = middle2;
                    if (int.TryParse(mid2, out parsed))
                        strToInt = Convert.ToInt32(mid2);
                    else
                        strToInt = 0;

                    if (int.TryParse(start2, out parsed))
                        midToInt = Convert.ToInt32(start2.ToString());
                    else
                        midToInt = 0;

                    if (strToInt > 1000 || strToInt < -1000)
                    {
                        if (midToInt < 1000 && midToInt > -1000)
                        {
                            WriteSuperScript1(targetRange, strToInt, start2, Symbol, One, Zero);
                        }
                        else
                        {
                            WriteSuperScript1(targetRange, strToInt, midToInt, Symbol, One, Zero);
                        }
                    }
                    else if (midToInt < 1000 && midToInt > -1000)
                        WriteSuperScript1(targetRange, mid2, start2);
                    else
                        WriteSuperScript1(targetRange, mid2, midToInt, Symbol, One, Zero);
                }
                else if (strSymbol.Contains("WriteSjqySSuuppeerrScript2"))
                {
                    // Superscript Script2 form: base always typed, only the raised part can be a
                    // symbol code.
                    pivot = strSymbol.IndexOf('(') + 1;
                    strSymbol = strSymbol.Substring(pivot);
                    if (strSymbol.Contains("WriteSjqySSyymmbBOOLl"))
                    {
                        tmpFont.Italic = 1;

                        pivot = strSymbol.IndexOf('(') + 1;
                        strSymbol = strSymbol.Substring(pivot);
                        pivot = strSymbol.IndexOf(')');
                        middle2 = strSymbol.Substring(0, pivot);
                        strSymbol = strSymbol.Substring(pivot + 1);

                        pivot = middle2.IndexOf(',');
                        if (pivot < 0)
                        {
                            if (int.TryParse(middle2, out parsed))
                                strToInt = Convert.ToInt32(middle2);
                            else
                                strToInt = 0;

                            WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                        }
                        else
                        {
                            string tmpMid;
                            tmpMid = middle2.Substring(0, pivot);
                            if (int.TryParse(middle2, out parsed))
                                strToInt = Convert.ToInt32(middle2);
                            else
                                strToInt = 0;

                            start2 = middle2.Substring(pivot + 1);
                            pivot = start2.IndexOf(',');
                            if (pivot < 0)
                            {
                                dummy = start2;
                                WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                            }
                            else
                            {
                                dummy = start2.Substring(0, pivot);
                                WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                            }
                        }
                        tmpFont.Italic = 0;
                    }
                    pivot = strSymbol.IndexOf(')');
                    start = strSymbol.Substring(0, pivot);
                    strSymbol = strSymbol.Substring(pivot + 1);
                    pivot = start.IndexOf(',');
                    if (pivot < 0)
                    {
                        middle2 = start;
                    }
                    else
                    {
                        middle2 = start.Substring(0, pivot);
                        start2 = start.Substring(pivot + 1);
                    }
                    mid2 = middle2;
                    if (int.TryParse(start2, out parsed))
                        midToInt = Convert.ToInt32(start2);
                    else
                        midToInt = 0;

                    if (midToInt < 1000 && midToInt > -1000)
                        WriteSuperScript2(targetRange, mid2, start2);
                    else
                        WriteSuperScript2(targetRange, mid2, midToInt, Symbol, One, Zero);
                }
                else if (strSymbol.Contains("WriteSjqySSuuppeerrScript"))
                {
                    // Plain superscript form, written by WriteSuperScript with the same code-range
                    // rule.
                    pivot = strSymbol.IndexOf('(') + 1;
                    strSymbol = strSymbol.Substring(pivot);
                    if (strSymbol.Contains("WriteSjqySSyymmbBOOLl"))
                    {
                        tmpFont.Italic = 1;

                        pivot = strSymbol.IndexOf('(') + 1;
                        strSymbol = strSymbol.Substring(pivot);
                        pivot = strSymbol.IndexOf(')');
                        middle2 = strSymbol.Substring(0, pivot);
                        strSymbol = strSymbol.Substring(pivot + 1);

                        pivot = middle2.IndexOf(',');
                        if (pivot < 0)
                        {
                            if (int.TryParse(middle2, out parsed))
                                strToInt = Convert.ToInt32(middle2);
                            else
                                strToInt = 0;

                            WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                        }
                        else
                        {
                            string tmpMid;
                            tmpMid = middle2.Substring(0, pivot);
                            if (int.TryParse(middle2, out parsed))
                                strToInt = Convert.ToInt32(middle2);
                            else
                                strToInt = 0;

                            start2 = middle2.Substring(pivot + 1);
                            pivot = start2.IndexOf(',');
                            if (pivot < 0)
                            {
                                dummy = start2;
                                WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                            }
                            else
                            {
                                dummy = start2.Substring(0, pivot);
                                WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                            }
                        }
                        tmpFont.Italic = 0;
                    }
                    pivot = strSymbol.IndexOf(')');
                    start = strSymbol.Substring(0, pivot);
                    strSymbol = strSymbol.Substring(pivot + 1);
                    pivot = start.IndexOf(',');
                    if (pivot < 0)
                    {
                        middle2 = start;
                    }
                    else
                    {
                        middle2 = start.Substring(0, pivot);
                        start2 = start.Substring(pivot + 1);
                    }
                    mid2 = middle2;
                    if (int.TryParse(mid2, out parsed))
                        strToInt = Convert.ToInt32(mid2);
                    else
                        strToInt = 0;

                    if (int.TryParse(start2, out parsed))
                        midToInt = Convert.ToInt32(start2.ToString());
                    else
                        midToInt = 0;

                    if (strToInt > 1000 || strToInt < -1000)
                    {
                        if (midToInt < 1000 && midToInt > -1000)
                        {
                            WriteSuperScript(targetRange, strToInt, start2, Symbol, One, Zero);
                        }
                        else
                        {
                            WriteSuperScript(targetRange, strToInt, midToInt, Symbol, One, Zero);
                        }
                    }
                    else if (midToInt < 1000 && midToInt > -1000)
                        WriteSuperScript(targetRange, mid2, start2);
                    else
                        WriteSuperScript(targetRange, mid2, midToInt, Symbol, One, Zero);
                }
                else if (strSymbol.Contains("WriteSjqySSyymmbBOOLl"))
                {
                    // A standalone Sym call inserts one symbol character at normal position.
                    pivot = strSymbol.IndexOf('(') + 1;
                    strSymbol = strSymbol.Substring(pivot);
                    pivot = strSymbol.IndexOf(')');
                    middle2 = strSymbol.Substring(0, pivot);
                    strSymbol = strSymbol.Substring(pivot + 1);

                    pivot = middle2.IndexOf(',');
                    // Script states are cleared so the symbol sits on the baseline.
                    tmpFont.Superscript = 0;
                    tmpFont.Subscript = 0;
                    if (pivot < 0)
                    {
                        if (int.TryParse(middle2, out parsed))
                            strToInt = Convert.ToInt32(middle2);
                        else
                            strToInt = 0;

                        WordSelection.InsertSymbol(strToInt, ref Symbol, ref One, ref Zero);
                    }
                    else
                    {
                        string tmpMid;
                        tmpMid = middle2.Substring(0, pivot);
                        if (int.TryParse(middle2, out parsed))
                            strToInt = Convert.ToInt32(middle2);
                        else
                            strToInt = 0;

                        start2 = middle2.Substring(pivot + 1);
                        pivot = start2.IndexOf(',');
                        if (pivot < 0)
                        {
                            dummy = start2;
                            WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                        }
                        else
                        {
                            dummy = start2.Substring(0, pivot);
                            WordSelection.InsertSymbol(strToInt, ref dummy, ref One, ref Zero);
                        }
                    }
                }
                else
                {
                    // Remaining text that matched none of the forms is typed as it is.
                    WordSelection.TypeText(strSymbol);
                }
                // The loop ends when no marker prefix is left in the remaining text.
                Location = strSymbol.IndexOf("WriteSjqy");
            }
            // Text after the last marker, such as a closing parenthesis or trailing words, is
            // typed at the end.
            WordSelection.TypeText(strSymbol);
        }

        /// <summary>
        /// Before-close handler: a close is cancelled unless deActivateEvents is raised, so the
        /// user cannot close the embedded document while the control is in charge of it.
        /// </summary>
        private void OnClose(Document doc, ref bool cancel)
        {
            if (!deActivateEvents)
            {
                cancel = true;
            }
        }

        /// <summary>
        /// Opening a document is handled the same way as creating one.
        /// </summary>
        private void OnOpenDoc(Document doc)
        {
            OnNewDoc(doc);
        }

        /// <summary>
        /// When the user creates or opens a document in this Word instance, it is closed and loaded
        /// again through LoadDocument_sub, so the embedded window holds a single document in the
        /// control's layout.
        /// </summary>
        private void OnNewDoc(Document doc)
        {
            if (!deActivateEvents)
            {
                deActivateEvents = true;

                object saveOption = null;
                string path = string.Empty;
                // A document that has never been saved has an empty Path, so it reloads as a new
                // blank document; a saved one reloads from its full name.
                if (doc.Path != "") path = doc.FullName;
                // The flag is raised before this close so OnClose does not cancel it.
                doc.Close(ref saveOption, ref saveOption, ref saveOption);
                // On a failed reload the flag stays raised, so these handlers stay inactive
                // afterwards.
                if (LoadDocument_sub(m_parentWnd, path, 0) == false)
                {
                    return;
                }
                deActivateEvents = false;
            }
        }

        /// <summary>
        /// Adds a comment with the given text on targetRange through the comments collection taken
        /// at load time.
        /// </summary>
        private void InsertComment(Microsoft.Office.Interop.Word.Range targetRange, string userComment)
        {
            object commentText = userComment;

            WordComment = WordComments.Add(targetRange, ref commentText);
        }

        /// <summary>
        /// Adds or replaces a bookmark named bmk_Str over targetRange; the Embed_* replace modes
        /// later find content by this name.
        /// </summary>
        private void insertBookMark(string bmk_Str, Microsoft.Office.Interop.Word.Range targetRange)
        {
            object range = targetRange;
            object bmk_Name = bmk_Str;

            // Word refuses bookmark names it considers invalid, such as names with spaces, which
            // is why callers replace spaces with underscores first.
            bookmark1 = MyDocument.Bookmarks.Add((string)bmk_Name, ref range);
        }

        /// <summary>
        /// Before-save handler: Word's own save is always cancelled and the document is saved
        /// through MySaveAs instead; errors are shown in a message box.
        /// </summary>
        private void OnBeforeSave(Document Doc, ref bool SaveAsUI, ref bool Cancel)
        {
            try
            {
                // Cancelled first, so even if MySaveAs throws, Word's default save does not run.
                Cancel = true;

                WordSelection = wd.Application.Selection;
                MySaveAs(Doc, ref SaveAsUI);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Shows Word's Save As dialog, when Word asked for one, with the model path in front of
        /// the proposed name. It then saves the document under its full name with a format chosen
        /// from the extension, unless the dialog returned 0.
        /// </summary>
        private void MySaveAs(Document Doc, ref bool SaveAsUI)
        {
            // Starts at 1 so a save without the dialog goes ahead.
            int FileFormat = 1;
            try
            {
                Dialog saveDialog = null;
                // Display the system save-as file dialog box
                if (SaveAsUI)
                {
                    // Re-set the save location
                    saveDialog = wd.Application.Dialogs[WdWordDialog.wdDialogFileSaveAs];

                    // name property
                    Type type = typeof(Dialog);
                    // The dialog's Name is read and written through reflection because the Dialog
                    // interop type does not expose the dialog-specific properties directly.
                    string filename = type.InvokeMember("Name", System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, saveDialog, null, System.Globalization.CultureInfo.InvariantCulture).ToString();
                    // The proposed name is put under the model path, e.g. "Report1" becomes the
                    // model path, a backslash, then "Report1".
                    filename = mModelPath + "\\" + filename;

                    type.InvokeMember("Name", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance, null, saveDialog, new object[] { filename },
                        System.Globalization.CultureInfo.InvariantCulture);

                    // A result of 0 from Show stops the save below.
                    FileFormat = saveDialog.Show(ref varMissing);
                }

                // Save document under original name only when a valid 'save as file format'
                // was selected
                if (FileFormat == 0)
                    return;

                // A document without a Path has never been saved to a file, so nothing is written
                // here.
                if (!Doc.Path.Equals(""))
                {
                    string basePath = Doc.Path;
                    string filename = Doc.FullName;

                    object writefilename = filename;
                    object writeFormat = null;

                    // Same extension rule as CloseControl: .docx default format, .doc binary, .hwp
                    // filtered HTML, anything else left to SaveAs.
                    if (filename.Substring(filename.Length - 5, 5).ToUpper().Equals(".DOCX"))
                    {
                        writeFormat = WdSaveFormat.wdFormatDocumentDefault;
                    }
                    else if (filename.Substring(filename.Length - 4, 4).ToUpper().Equals(".DOC"))
                    {
                        writeFormat = WdSaveFormat.wdFormatDocument;
                    }
                    else if (filename.Substring(filename.Length - 4, 4).ToUpper().Equals(".HWP"))
                    {
                        // The .hwp case is written as filtered HTML under the .hwp name.
                        writeFormat = WdSaveFormat.wdFormatFilteredHTML;
                    }
                    else
                    {
                        writeFormat = varMissing;
                    }

                    Doc.SaveAs(ref writefilename, ref writeFormat,
                        ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing,
                        ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing, ref varMissing,
                        ref varMissing, ref varMissing);

                    // After an .hwp save the view is set back to print layout.
                    if (filename.Substring(filename.Length - 4, 4).ToUpper().Equals(".HWP"))
                    {
                        wd.ActiveWindow.ActivePane.View.Type = Microsoft.Office.Interop.Word.WdViewType.wdPrintView;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        // Close down and clean up
        private void OnQuit()  // 버튼삭제를 먼저해줌
        {
            // Quit handler: removes the context-menu button, quits Word without saving and clears
            // the shared state like CloseControl, but does not restore the window or ribbon.
            // Errors are caught and not shown.
            try
            {
                // The button is looked up again on the remembered command bar by its tag and
                // deleted.
                if (sendTemplete != null)
                {
                    object myIndex = "0";
                    CommandBar myToolBar = wd.CommandBars[contextMenuNumber];
                    CommandBarControl myCtrl = myToolBar.FindControl(Microsoft.Office.Core.MsoControlType.msoControlButton, System.Reflection.Missing.Value, myIndex, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    myCtrl.Visible = false;
                    myCtrl.Delete(varTrue);
                }
                object writeCloseName = null;
                object writeCloseSave = false;
                // SaveChanges false, so unsaved changes are discarded.
                wd.Quit(ref writeCloseSave, ref writeCloseName, ref writeCloseName);

                wd = null;
                MyDocument = null;
                WordRange = null;
                bookmark1 = null;
                wordWnd = new System.IntPtr();
                deActivateEvents = false;
            }
            catch (Exception e)
            {
                string emsg = e.Message;
            }
        }

        /// <summary>
        /// Inserts a section break at the selection through the shared instance.
        /// </summary>
        public static void PageBreak()
        {
            if (myControl == null)
            {
                myControl = new WordControl();
            }

            myControl.PageBreakImpl();
        }

        public void PageBreakImpl()
        {
            Microsoft.Office.Interop.Word.Selection tmpWord = wd.Application.Selection;
            // A next-page section break starts a new section on a new page, rather than a plain
            // page break.
            object objWdBreakType = WdBreakType.wdSectionBreakNextPage;
            tmpWord.InsertBreak(ref objWdBreakType);
        }

        /// <summary>
        /// Sets the left indent of the selected paragraphs in character units through the shared
        /// instance.
        /// </summary>
        public static void LeftIndent(float fChar)
        {
            if (myControl == null)
            {
                myControl = new WordControl();
            }

            myControl.LeftIndentImpl(fChar);
        }

        public void LeftIndentImpl(float fChar)
        {
            Microsoft.Office.Interop.Word.Selection tmpWord = wd.Application.Selection;
            // Indent is set in character units. LeftIndent is cleared first so the point-based
            // value does not override it.
            tmpWord.ParagraphFormat.LeftIndent = 0;
            tmpWord.ParagraphFormat.CharacterUnitLeftIndent = fChar;
        }

        /// <summary>
        /// Writes header text into the first section of the selection; skipped while a setup is
        /// pending whose footer set has bRepeat false.
        /// </summary>
        public static void Header(string strHeader)
        {
            // The skip checks footerFont even for headers, because headers and footers share one
            // font set.
            if (bSetupStatus == true && footerFont.bRepeat == false)
            {
                return;
            }

            if (myControl == null)
            {
                myControl = new WordControl();
            }

            myControl.HeaderImpl(strHeader);
        }

        /// <summary>
        /// Replaces the primary header text of the selection's first section, applying the footer
        /// font set first if a setup is pending.
        /// </summary>
        private void HeaderImpl(string strHeader)
        {
            Microsoft.Office.Interop.Word.Selection tmpWord = wd.Application.Selection;
            // Only the primary header of section 1 is changed; first-page and even-page headers
            // are left alone.
            Microsoft.Office.Interop.Word.Range tmpRange = tmpWord.Sections[1].Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
            if (bSetupStatus)
            {
                // The font is set on the range before the text is assigned, and assigning Text
                // replaces everything in the header.
                ApplyRangeFont(tmpRange);
            }

            tmpRange.Text = strHeader;
        }

        /// <summary>
        /// Applies footerFont to a header or footer range, following the same keep rules as the
        /// other font sets; it does not clear bSetupStatus, so one setup can format several headers
        /// and footers.
        /// </summary>
        private void ApplyRangeFont(Range wdRange)
        {
            if (bSetupStatus == false)
            {
                return;
            }

            if (footerFont.sFontName != string.Empty)
            {
                wdRange.Font.Name = footerFont.sFontName;
            }
            if (footerFont.iSize > 0)
            {
                wdRange.Font.Size = footerFont.iSize;
            }
            // Bold and italic are always written, so a setup with them false turns them off.
            wdRange.Font.Bold = (footerFont.bBold == true) ? 1 : 0;
            wdRange.Font.Italic = (footerFont.bItalic == true) ? 1 : 0;
            if (footerFont.iUnderline >= 0)
            {
                wdRange.Font.Underline = (WdUnderline)footerFont.iUnderline;
            }
            if (footerFont.iColor > -1)
            {
                wdRange.Font.Color = (WdColor)footerFont.iColor;
            }
            if (footerFont.sAlign != string.Empty)
            {
                switch (footerFont.sAlign.ToUpper())
                {
                    case "LEFT":
                        wdRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                        break;
                    case "RIGHT":
                        wdRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                        break;
                    case "CENTER":
                        wdRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        break;
                    default:
                        wdRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
                        break;
                }
            }
        }

        /// <summary>
        /// Opens a document, or any file, with the program the shell associates with it, outside
        /// the embedded Word.
        /// </summary>
        static public void ExecuteWord(string srcDocName)
        {
            System.Diagnostics.Process.Start(srcDocName);
        }

        /// <summary>
        /// Inserts text after the content of a named bookmark through the shared instance.
        /// </summary>
        public static void InsertText(string strBookMark, string strText)
        {
            if (myControl == null)
            {
                myControl = new WordControl();
            }

            myControl.InsertTextImpl(strBookMark, strText);
        }

        /// <summary>
        /// Finds the bookmark and adds the text at the end of its range; a missing bookmark is
        /// reported in a message box.
        /// </summary>
        private void InsertTextImpl(string strBookMark, string strText)
        {
            // tempRange is passed by ref, so this call can also move the shared insertion point
            // used by the Embed_* methods.
            bool bSearch = FindContentsUseBookmark(strBookMark, ref tempRange);
            if (bSearch == true)
            {
                // InsertAfter extends the range to include the new text.
                tempRange.InsertAfter(strText);
            }
            else
            {
                MessageBox.Show(TC._K("Cannot Find BOOK Mark"), "ERROR");
            }
        }

        /// <summary>
        /// Sets bold and underline on a bookmark's content through the shared instance.
        /// </summary>
        public static void ChangeText(string strBookMark, bool bBold, int iUnderline)
        {
            if (myControl == null)
            {
                myControl = new WordControl();
            }

            myControl.ChangeTextImpl(strBookMark, bBold, iUnderline);
        }

        /// <summary>
        /// Bold is set to 1 or 0; iUnderline is cast directly to WdUnderline, so 0 removes
        /// underlining.
        /// </summary>
        private void ChangeTextImpl(string strBookMark, bool bBold, int iUnderline)
        {
            bool bSearch = FindContentsUseBookmark(strBookMark, ref tempRange);
            if (bSearch == true)
            {
                tempRange.Font.Bold = (bBold == true) ? 1 : 0;
                // The bookmark range is looked up through tempRange, which the Embed_* methods
                // also use as their insertion point.
                tempRange.Font.Underline = (WdUnderline)iUnderline;
            }
            else
            {
                MessageBox.Show(TC._K("Cannot Find BOOK Mark"), "ERROR");
            }
        }

        // Footer, then Pagenumber start(slye use)
        public static void Footer(string strFooter)
        {
            // Same rule as Header: skipped while a setup is pending whose footer set has bRepeat
            // false.
            if (bSetupStatus == true && footerFont.bRepeat == false)
            {
                return;
            }

            if (myControl == null)
            {
                myControl = new WordControl();
            }

            myControl.FooterImpl(strFooter);
        }

        /// <summary>
        /// Replaces the primary footer text of the selection's first section, applying the footer
        /// font set first if a setup is pending.
        /// </summary>
        private void FooterImpl(string strFooter)
        {
            Microsoft.Office.Interop.Word.Selection tmpWord = wd.Application.Selection;
            Microsoft.Office.Interop.Word.Range tmpRange = tmpWord.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
            if (bSetupStatus)
            {
                ApplyRangeFont(tmpRange);
            }
            tmpRange.Text = strFooter;
        }

        // 목차관련(slye use)
        public static void SetupStyle(int nStyleNum)
        {
            if (myControl == null)
            {
                myControl = new WordControl();
            }

            myControl.SetupStyleImpl(nStyleNum);
        }

        /// <summary>
        /// Inserts a table of contents at the selection through the shared instance.
        /// </summary>
        public static void InsertContents(int nLevel)
        {
            if (myControl == null)
            {
                myControl = new WordControl();
            }

            myControl.InsertContentsImpl(nLevel);
        }

        /// <summary>
        /// Builds a table of contents from heading styles and outline levels, from level 1 down to
        /// nLevel, with right-aligned page numbers and hyperlinks.
        /// </summary>
        private void InsertContentsImpl(int nLevel)
        {
            // Levels outside 1 to 9 fall back to 3, e.g. 0 or 12 both give three levels.
            if (nLevel < 1 || nLevel > 9)
            {
                nLevel = 3;
            }
            Microsoft.Office.Interop.Word.Selection tmpWord = wd.Application.Selection;
            // defaultTabLeader holds 1 and is passed as the upper heading level, so the table
            // lists levels 1 to nLevel.
            Object defaultTabLeader = 1;
            Object numberOfLevel = nLevel;
            // The arguments in order: heading styles on, upper level, lower level, fields and ID
            // missing, right-aligned numbers, page numbers, added styles missing, hyperlinks, hide
            // numbers in web view, outline levels.
            MyDocument.TablesOfContents.Add(tmpWord.Range, ref varTrue, ref defaultTabLeader, ref numberOfLevel, ref varMissing,
                ref varMissing, ref varTrue, ref varTrue, ref varMissing, ref varTrue, ref varTrue, ref varTrue);
        }

        /// <summary>
        /// Refreshes the document's first table of contents through the shared instance.
        /// </summary>
        public static void UpdateContents()
        {
            if (myControl == null)
            {
                myControl = new WordControl();
            }

            myControl.UpdateContentsImpl();
        }

        private void UpdateContentsImpl()
        {
            // Word collections are 1-based, so this expects InsertContents to have added at least
            // one table of contents.
            MyDocument.TablesOfContents[1].Update();
        }

        /// <summary>
        /// Adds page numbers to the first section's primary header or footer through the shared
        /// instance.
        /// </summary>
        public static void InsertPageNumber(int nHeaderFooter, int nAlignment, bool bFirstPage)
        {
            if (myControl == null)
            {
                myControl = new WordControl();
            }

            myControl.InsertPageNumberImpl(nHeaderFooter, nAlignment, bFirstPage);
        }

        /// <summary>
        /// nHeaderFooter 0 is the header and 1 the footer; nAlignment 0 left, 1 center, 2 right;
        /// bFirstPage decides whether the first page is numbered too.
        /// </summary>
        private void InsertPageNumberImpl(int nHeaderFooter, int nAlignment, bool bFirstPage)
        {
            // Out-of-range values fall back to the footer and right alignment.
            if (nHeaderFooter < 0 || nHeaderFooter > 1)
            {
                nHeaderFooter = 1;
            }

            if (nAlignment < 0 || nAlignment > 2)
            {
                nAlignment = 2;
            }
            Microsoft.Office.Interop.Word.Selection tmpWord = wd.Application.Selection;
            object objAlignment = null;
            object objFisrtpageshow = null;
            switch (nAlignment)
            {
                case 0:
                    objAlignment = WdPageNumberAlignment.wdAlignPageNumberLeft;
                    break;
                case 1:
                    objAlignment = WdPageNumberAlignment.wdAlignPageNumberCenter;
                    break;
                case 2:
                default:
                    objAlignment = WdPageNumberAlignment.wdAlignPageNumberRight;
                    break;
            }
            // FirstPage takes the shared boxed true or false.
            objFisrtpageshow = (bFirstPage == true) ? varTrue : varFalse;
            switch (nHeaderFooter)
            {
                case 0:
                    tmpWord.Sections[1].Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].PageNumbers.Add(ref objAlignment, ref objFisrtpageshow);
                    break;
                case 1:
                default:
                    tmpWord.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].PageNumbers.Add(ref objAlignment, ref objFisrtpageshow);
                    break;
            }
        }

        public void pageSetup()
        {

        }

        /// <summary>
        /// Builds a table from a source file: MakeTableXml writes it out as XML, Word inserts that
        /// XML into a hidden document with the culture's style sheet, and the result is cut and
        /// pasted at tempRange. In append mode it can add a caption and a bookmark; afterwards DRG
        /// image and math tags in the XML are resolved. Returns false on a missing bookmark, an
        /// unknown mode or any exception.
        /// </summary>
        private bool Embed_Table(ITEM_TAG ifContents)
        {
            bool bValue = true;
            string tempFileName = string.Empty;

            try
            {
                // insertPath is first set to the folder of the source file but is always replaced
                // by the style sheet path below.
                int txtLocation = ifContents.sFullPath.LastIndexOf("\\");
                string insertPath = ifContents.sFullPath.Substring(0, txtLocation + 1);

                // The style sheet is chosen from mCulture: KR, JP, CH and RUS have their own files
                // under DBase in the product path, and any other value uses the US file.
                string xslFileName = mCulture;
                switch (xslFileName)
                {
                    case "KR":
                        insertPath = mProdPath + "\\DBase\\dynagen_table_style_kr.xsl";
                        break;
                    case "JP":
                        insertPath = mProdPath + "\\DBase\\dynagen_table_style_jp.xsl";
                        break;
                    case "CH":
                        insertPath = mProdPath + "\\DBase\\dynagen_table_style_ch.xsl";
                        break;
                    case "RUS":
                        insertPath = mProdPath + "\\DBase\\dynagen_table_style_rus.xsl";
                        break;
                    default: //US
                        insertPath = mProdPath + "\\DBase\\dynagen_table_style_us.xsl";
                        break;
                }
                // This XSL file is the transform InsertXML applies to the generated XML.
                object styleFile = insertPath;

                string ext = ifContents.sExtInfo.Replace(" ", "_");
                string sfileName="";
                // Raised before the temporary document is created so OnNewDoc, which reacts to new
                // documents, leaves it alone.
                deActivateEvents = true;
                // The source path and its extension go to MakeTableXml, and Src2Xml returns the
                // name of the XML file it wrote, using the header and cell font sets.
                MakeTableXml mk = new MakeTableXml(ifContents.sFullPath,ifContents.sExt);
                sfileName = mk.Src2Xml(tblHeaderFont,tblCellFont) ;

                // Becomes true when an existing table is removed in a replace mode; the paste then
                // goes into the gap at the table's old place instead of into tempRange.
                bool isNewLine = false;
                if (ifContents.iAppendFlag == 0)
                {
                    tempRange.Select();
                    tempRange.InsertParagraphAfter();
                    // The new last paragraph is selected so the table is pasted there.
                    tempRange.Paragraphs.Last.Range.Select();
                }
                else if (ifContents.iAppendFlag == 2 || ifContents.iAppendFlag == 9)
                {
                    string bm_Str = ifContents.sProductInfo + "_" + ifContents.sType + "_" + ext;
                    bool find = FindContentsUseBookmark(bm_Str, ref tempRange);
                    if (find == true)
                    {
                        // If the bookmarked content contains a table, only the first table is cut;
                        // otherwise the whole bookmarked range is cut.
                        if (tempRange.Tables.Count > 0)
                        {
                            // Cutting a table uses the clipboard, which the XML content replaces a
                            // few steps later.
                            tempRange.Tables[1].Range.Cut();
                            isNewLine = true;
                        }
                        else
                        {
                            tempRange.Cut();
                        }
                    }
                    else
                    {
                        MessageBox.Show(TC._K("ERROR_NOT_CONTENTS_CHECK_DATA_USER"), "ERROR");
                        bValue = false;
                        return bValue;
                    }
                }
                else
                {
                    MessageBox.Show(TC._K("ERROR_NOT_DEFINED_MODE_ADD_TABLE") + ifContents.iAppendFlag.ToString() + "]", "ERROR");
                    bValue = false;
                    return bValue;
                }
                // Modes 0 and 9 write the new table; mode 2 ends after the cut.
                if (ifContents.iAppendFlag == 0 || ifContents.iAppendFlag == 9)                
                {
                    string docXmlText = "";
                    // The XML is read with code page 0, which .NET maps to a default encoding, as
                    // text for InsertXML and for the tag checks below.
                    using (StreamReader xmlstm = new StreamReader(sfileName, System.Text.Encoding.GetEncoding(0)))
                    {
                        docXmlText = xmlstm.ReadToEnd();
                        xmlstm.Close();
                    }

                    // A hidden scratch document takes the XML, so the style transform and any
                    // errors stay out of MyDocument.
                    Microsoft.Office.Interop.Word.Document xmlDoc = wd.Documents.Add(ref varMissing, ref varMissing, ref varMissing, ref varFalse);
                    Microsoft.Office.Interop.Word.Range range = xmlDoc.Content;
                    // InsertXML converts the XML through the style sheet into Word content in the
                    // scratch document.
                    range.InsertXML(docXmlText, ref styleFile);
                    
                    // The content is read again after the insert, because the range now covers the
                    // new content, and cut to the clipboard.
                    range = xmlDoc.Content;
                    range.Cut();

                    // When a table was removed, the selection is moved to the end of the line,
                    // extended one character, pasted over with formatting and followed by a
                    // backspace, so the table lands where the old one was without an extra empty
                    // line.
                    if (isNewLine)
                    {
                        Microsoft.Office.Interop.Word.Selection selWord = tempRange.Application.Selection;
                        Object unit = WdUnits.wdLine;
                        selWord.EndKey(ref unit, ref varExtend);
                        Object unitCh = WdUnits.wdCharacter;
                        selWord.MoveRight(ref unitCh, ref varCount, ref varExtend);
                        selWord.PasteAndFormat(WdRecoveryType.wdPasteDefault);
                        selWord.TypeBackspace();
                    }
                    else
                    {
                        // In the other cases the content is pasted at tempRange.
                        tempRange.Paste();
                    }
                    // The scratch document is closed with null arguments once the content has been
                    // pasted.
                    xmlDoc.Close(ref varDummy, ref varDummy, ref varDummy);

                    // Caption and bookmark are only added in append mode; in mode 9 the existing
                    // bookmark and caption are left as they are.
                    if (ifContents.iAppendFlag == 0)
                    {
                        // The first paragraph of tempRange is the top of the pasted table, where
                        // InsertCaption places a table caption.
                        Microsoft.Office.Interop.Word.Range tableRange = tempRange.Paragraphs.First.Range;
                        tableRange.Select();

                        // table caption insert
                        if (ifContents.sCaption != string.Empty)
                        {
                            object label = WdCaptionLabelID.wdCaptionTable;
                            object title = " " + ifContents.sCaption;
                            // Table captions default to above the table; NONE passes a missing
                            // position.
                            object captionPos = WdCaptionPosition.wdCaptionPositionAbove;
                            if (bSetupStatus)
                            {
                                if (tblCapFont.sPos != string.Empty)
                                {
                                    switch (tblCapFont.sPos.ToUpper())
                                    {
                                        case "TOP":
                                            captionPos = WdCaptionPosition.wdCaptionPositionAbove;
                                            break;
                                        case "BOTTOM":
                                            captionPos = WdCaptionPosition.wdCaptionPositionBelow;
                                            break;
                                        case "NONE":
                                            captionPos = varMissing;
                                            break;
                                        default:
                                            captionPos = WdCaptionPosition.wdCaptionPositionAbove;
                                            break;
                                    }
                                }
                            }

                            // InsertCaption adds a table label and number with a space and the
                            // caption text, keeping the label.
                            tableRange.InsertCaption(ref label, ref title, ref varMissing, ref captionPos, ref varFalse);

                            if (bSetupStatus)
                            {
                                // With a setup pending, the caption line is selected from the
                                // cursor to the end of the line and formatted with the table
                                // caption font set.
                                object moveType = WdUnits.wdLine;
                                object moveFlag = WdMovementType.wdExtend;
                                tableRange.Application.Selection.EndKey(ref moveType, ref moveFlag);
                                Range newRange = tableRange.Application.Selection.Range;

                                if (tblCapFont.sAlign != string.Empty)
                                {
                                    switch (tblCapFont.sAlign.ToUpper())
                                    {
                                        case "LEFT":
                                            newRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                                            break;
                                        case "RIGHT":
                                            newRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                                            break;
                                        case "CENTER":
                                            newRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                                            break;
                                        default:
                                            newRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
                                            break;
                                    }
                                }
                                if (tblCapFont.sFontName != string.Empty)
                                {
                                    newRange.Font.Name = tblCapFont.sFontName;
                                }
                                if (tblCapFont.iSize > 0)
                                {
                                    newRange.Font.Size = tblCapFont.iSize;
                                }
                                newRange.Font.Bold = (tblCapFont.bBold == true) ? 1 : 0;
                                newRange.Font.Italic = (tblCapFont.bItalic == true) ? 1 : 0;
                                if (tblCapFont.iUnderline >= 0)
                                {
                                    newRange.Font.Underline = (WdUnderline)tblCapFont.iUnderline;
                                }
                                if (tblCapFont.iColor > -1)
                                {
                                    newRange.Font.Color = (WdColor)tblCapFont.iColor;
                                }
                                // The setup is used up by this table unless apply-all is set.
                                if (bSetupApplyAll == false)
                                {
                                    bSetupStatus = false;
                                }
                            }
                        }

                        // bookmark
                        string bm_Str = ifContents.sProductInfo + "_" + ifContents.sType + "_" + ext;
                        insertBookMark(bm_Str, tempRange);
                    }

                    // DRG image tags carried into the table cells are replaced by pictures, looked
                    // up by their exact tag text in tempRange.
                    if (docXmlText.Contains("[DRG_IMAGE"))
                    {
                        Microsoft.Office.Interop.Word.Range imgRange = tempRange;
                        ToExtractImageInText(imgRange, docXmlText);
                    }
                    // DRG math tags in the table are turned into equations or symbols and their
                    // tag text removed.
                    if (docXmlText.Contains("[DRG_MATH]"))
                    {
                        Microsoft.Office.Interop.Word.Range mathRange = tempRange;
                        MathTypeConvertion(mathRange, docXmlText);
                    }

                    // A paragraph is added after the table unless the table replaced an old one in
                    // place.
                    if (isNewLine == false)
                    {
                        // run-through가 맞지 않는 경우에는 +1을 해주어야 한다. 10.11
                        tempRange.InsertParagraphAfter();
                    }
                    // tempRange becomes the selection at the end of the last paragraph so the next
                    // item follows the table.
                    tempRange.EndOf(ref varUnit, ref varExtend);
                    tempRange.Paragraphs[tempRange.Paragraphs.Count].Range.Select();
                    tempRange = wd.Application.Selection.Range;
                }
                // Lowered only on success; early returns and exceptions leave it raised.
                deActivateEvents = false;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error:\n" + e.Message, "ERROR");
                bValue = false;
            }
            return bValue;
        }

        /// <summary>
        /// Same flow as Embed_Table for a template: the file at sFullPath already holds
        /// WordprocessingML, so it is inserted without a style sheet. The caption, bookmark and
        /// tempRange handling are as for tables, without the image and math tag steps.
        /// </summary>
        private bool Embed_Table_Templet(ITEM_TAG ifContents)
        {
            bool bValue = true;
            try
            {
                string ext = ifContents.sExtInfo.Replace(" ", "_");
                // txtLocation is computed but the file path is used as given.
                int txtLocation = ifContents.sFullPath.LastIndexOf("\\");
                // Raised before the scratch document is created so OnNewDoc leaves it alone.
                deActivateEvents = true;
                bool isNewLine = false;
                if (ifContents.iAppendFlag == 0)
                {
                    tempRange.Select();
                    tempRange.InsertParagraphAfter();
                    tempRange.Paragraphs.Last.Range.Select();
                }
                else if (ifContents.iAppendFlag == 2 || ifContents.iAppendFlag == 9)
                {
                    string bm_Str = ifContents.sProductInfo + "_" + ifContents.sType + "_" + ext;
                    bool find = FindContentsUseBookmark(bm_Str, ref tempRange);
                    if (find == true)
                    {
                        if (tempRange.Tables.Count > 0)
                        {
                            tempRange.Tables[1].Range.Cut();
                            isNewLine = true;
                        }
                        else
                        {
                            tempRange.Cut();
                        }
                    }
                    else
                    {
                        MessageBox.Show(TC._K("ERROR_NOT_CONTENTS_CHECK_DATA_USER"), "ERROR");
                        bValue = false;
                        return bValue;
                    }
                }
                else
                {
                    MessageBox.Show(TC._K("ERROR_NOT_DEFINED_MODE_ADD_TABLE") + ifContents.iAppendFlag.ToString() + "]", "ERROR");
                    bValue = false;
                    return bValue;
                }
                if (ifContents.iAppendFlag == 0 || ifContents.iAppendFlag == 9)
                {
                    string docXmlText = "";
                    // Read with code page 949, the same encoding ExportTemplete_Managed uses when
                    // it writes TableTemplete.xml.
                    using (StreamReader xmlstm = new StreamReader(ifContents.sFullPath, System.Text.Encoding.GetEncoding(949)))
                    {
                        docXmlText = xmlstm.ReadToEnd();
                        xmlstm.Close();
                    }

                    Microsoft.Office.Interop.Word.Document xmlDoc = wd.Documents.Add(ref varMissing, ref varMissing, ref varMissing, ref varFalse);
                    Microsoft.Office.Interop.Word.Range range = xmlDoc.Content;
                    // No transform is passed, so the XML is inserted as Word reads it.
                    range.InsertXML(docXmlText, ref varMissing);

                    range = xmlDoc.Content;
                    range.Cut();

                    if (isNewLine)
                    {
                        Microsoft.Office.Interop.Word.Selection selWord = tempRange.Application.Selection;
                        Object unit = WdUnits.wdLine;
                        selWord.EndKey(ref unit, ref varExtend);
                        Object unitCh = WdUnits.wdCharacter;
                        selWord.MoveRight(ref unitCh, ref varCount, ref varExtend);
                        selWord.PasteAndFormat(WdRecoveryType.wdPasteDefault);
                        selWord.TypeBackspace();
                    }
                    else
                    {
                        tempRange.Paste();
                    }
                    xmlDoc.Close(ref varDummy, ref varDummy, ref varDummy);

                    // In append mode the table gets an optional caption formatted from the table
                    // caption set and the bookmark product, TPL and extra-info name.
                    if (ifContents.iAppendFlag == 0)
                    {
                        Microsoft.Office.Interop.Word.Range tableRange = tempRange.Paragraphs.First.Range;
                        tableRange.Select();

                        // table caption insert
                        if (ifContents.sCaption != string.Empty)
                        {
                            object label = WdCaptionLabelID.wdCaptionTable;
                            object title = " " + ifContents.sCaption;
                            object captionPos = WdCaptionPosition.wdCaptionPositionAbove;
                            if (bSetupStatus)
                            {
                                if (tblCapFont.sPos != string.Empty)
                                {
                                    switch (tblCapFont.sPos.ToUpper())
                                    {
                                        case "TOP":
                                            captionPos = WdCaptionPosition.wdCaptionPositionAbove;
                                            break;
                                        case "BOTTOM":
                                            captionPos = WdCaptionPosition.wdCaptionPositionBelow;
                                            break;
                                        case "NONE":
                                            captionPos = varMissing;
                                            break;
                                        default:
                                            captionPos = WdCaptionPosition.wdCaptionPositionAbove;
                                            break;
                                    }
                                }
                            }

                            tableRange.InsertCaption(ref label, ref title, ref varMissing, ref captionPos, ref varFalse);

                            if (bSetupStatus)
                            {
                                object moveType = WdUnits.wdLine;
                                object moveFlag = WdMovementType.wdExtend;
                                tableRange.Application.Selection.EndKey(ref moveType, ref moveFlag);
                                Range newRange = tableRange.Application.Selection.Range;

                                if (tblCapFont.sAlign != string.Empty)
                                {
                                    switch (tblCapFont.sAlign.ToUpper())
                                    {
                                        case "LEFT":
                                            newRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                                            break;
                                        case "RIGHT":
                                            newRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                                            break;
                                        case "CENTER":
                                            newRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                                            break;
                                        default:
                                            newRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
                                            break;
                                    }
                                }
                                if (tblCapFont.sFontName != string.Empty)
                                {
                                    newRange.Font.Name = tblCapFont.sFontName;
                                }
                                if (tblCapFont.iSize > 0)
                                {
                                    newRange.Font.Size = tblCapFont.iSize;
                                }
                                newRange.Font.Bold = (tblCapFont.bBold == true) ? 1 : 0;
                                newRange.Font.Italic = (tblCapFont.bItalic == true) ? 1 : 0;
                                if (tblCapFont.iUnderline >= 0)
                                {
                                    newRange.Font.Underline = (WdUnderline)tblCapFont.iUnderline;
                                }
                                if (tblCapFont.iColor > -1)
                                {
                                    newRange.Font.Color = (WdColor)tblCapFont.iColor;
                                }
                                if (bSetupApplyAll == false)
                                {
                                    bSetupStatus = false;
                                }
                            }
                        }

                        // bookmark
                        string bm_Str = ifContents.sProductInfo + "_" + ifContents.sType + "_" + ext;
                        insertBookMark(bm_Str, tempRange);
                    }

                    if (isNewLine == false)
                    {
                        // run-through가 맞지 않는 경우에는 +1을 해주어야 한다. 10.11
                        tempRange.InsertParagraphAfter();
                    }
                    tempRange.EndOf(ref varUnit, ref varExtend);
                    tempRange.Paragraphs[tempRange.Paragraphs.Count].Range.Select();
                    tempRange = wd.Application.Selection.Range;
                }
                deActivateEvents = false;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error:\n" + e.Message, "ERROR");
                bValue = false;
            }
            return bValue;
        }

        /// <summary>
        /// Shows ImportCompareForm modally over the current document and the received items; on OK
        /// returns the items selected in the form, otherwise an empty array.
        /// </summary>
        public ITEM_TAG[] ExportWordInside_Managed(IntPtr itemCnt, IntPtr NotCompViewFlag, ITEM_TAG[] rcvContents)
        {
            ITEM_TAG[] cmpContents = rcvContents;
            ITEM_TAG[] retContents = null;

            // NotCompViewFlag is passed through to the form unchanged.
            ImportCompareForm importForm = new ImportCompareForm(MyDocument, cmpContents, NotCompViewFlag);
            if (importForm.ShowDialog() == DialogResult.OK)
            {
                // The sized array is replaced at once by the form's retStructure, so the result
                // has whatever length the form produced.
                retContents = new ITEM_TAG[importForm.SelectedTotViewItemCount];
                retContents = importForm.retStructure;
            }
            else
            {
                // An empty array, not null, tells the caller nothing was selected.
                retContents = new ITEM_TAG[0];
            }

            return retContents;
        }

        /// <summary>
        /// Exports the current selection as a table template; myControl must already exist.
        /// </summary>
        public static ITEM_TAG[] ExportTemplete()
        {
            ITEM_TAG[] retContents = myControl.ExportTemplete_Managed();

            return retContents;
        }

        /// <summary>
        /// Writes the selection's XML to TableTemplete.xml in the model path and returns one TPL
        /// item pointing at it, so the host can pass the item back to EmbedWordInside, where
        /// Embed_Table_Templet reads the same file.
        /// </summary>
        public ITEM_TAG[] ExportTemplete_Managed()
        {
            ITEM_TAG[] retContents;

            WordSelection = wd.Application.Selection;
            // Passing false asks for full WordprocessingML with formatting, not only data.
            object ext = WordSelection.Range.get_XML(false);
            string retXML = ext.ToString();

            // The file name is fixed, so each export replaces the previous template.
            string path = mModelPath + "\\TableTemplete.xml";
            StreamWriter sw;
            // Code page 949 here must match the reader in Embed_Table_Templet; the false argument
            // overwrites an existing file.
            using (sw = new StreamWriter(path, false, System.Text.Encoding.GetEncoding(949)))
            {
                sw.Write(retXML);
                sw.Close();
            }

            // A single returned item describes the template.
            retContents = new ITEM_TAG[1];

            /*******************
             *  전달사항 주석
             *  1) type은 "TPL"사항(단일) : 
             *  2) path(full) : 파일이 저장된 경로(모델경로, \TableTemplete.xml)
             ********************/            
            retContents[0].iAppendFlag = 0;
            retContents[0].sCaption = " ";
            retContents[0].sContents = " ";
            retContents[0].sExt = " ";
            // These values make the bookmark name "Word_TPL_WordExport" when the item is embedded
            // in append mode.
            retContents[0].sExtInfo = "WordExport";
            retContents[0].sFullPath = path;
            retContents[0].sProductInfo = "Word";
            // TPL routes the item to Embed_Table_Templet.
            retContents[0].sType = "TPL";

            // Lowers the event guard so the document handlers are active again after the export.
            deActivateEvents = false;

            return retContents;
        }
    }
}
