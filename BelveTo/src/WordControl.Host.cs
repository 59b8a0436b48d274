using System;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

namespace BelveTo
{
    /// <summary>
    /// The Word side of WordControl: starting Word for the host, the table menu button that sends a
    /// table back as a template, and finding an item's contents by its bookmark.
    /// </summary>
    public partial class WordControl
    {
        /// <summary>
        /// Keeps the product path, product name, model folder and language for the later calls and
        /// starts Word once, hidden, with the document events routed to this control. The window
        /// handle is looked up when a document is loaded (LoadDocument_sub).
        /// </summary>
        public void CreateWord(string FullPath, string ProdInfo, string ModelPath, string paraCulture)
        {
            mProdPath = FullPath;
            mProdInfo = ProdInfo;
            mModelPath = ModelPath;
            mCulture = paraCulture;
            // TC loads its strings on first use; a later language switch reloads them.
            if (TC.CurrentLanguage != null && TC.CurrentLanguage != paraCulture)
            {
                TC.INSTANCE.ChangeLanguage(paraCulture);
            }

            if (wd != null)
            {
                return;
            }

            try
            {
                wd = new ApplicationClass();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: Cannot start Microsoft Word\n" + e.Message, TC._K("DYNAMIC_REPORT_GENERATOR"));
                wd = null;
                return;
            }

            ApplicationEvents4_Event events = wd;
            events.DocumentBeforeClose += new ApplicationEvents4_DocumentBeforeCloseEventHandler(OnClose);
            events.DocumentOpen += new ApplicationEvents4_DocumentOpenEventHandler(OnOpenDoc);
            events.NewDocument += new ApplicationEvents4_NewDocumentEventHandler(OnNewDoc);
            events.DocumentBeforeSave += new ApplicationEvents4_DocumentBeforeSaveEventHandler(OnBeforeSave);
            events.Quit += new ApplicationEvents4_QuitEventHandler(OnQuit);

            wd.Visible = false;
        }

        /// <summary>
        /// Adds the button that sends the selected table to the host as a template to the table
        /// context menu (command bar nBarIndex). Its tag "0" is what CloseControl and OnQuit look
        /// for when they take it away again.
        /// </summary>
        private void AddPopUp(int nBarIndex)
        {
            object missing = System.Reflection.Missing.Value;
            CommandBar tableMenu = wd.CommandBars[nBarIndex];
            sendTemplete = (CommandBarButton)tableMenu.Controls.Add(MsoControlType.msoControlButton, missing, missing, missing, varTrue);
            sendTemplete.Caption = TC._K("SEND_TABLE_TEMPLATE");
            sendTemplete.Tag = "0";
            sendTemplete.Visible = true;
            sendTemplete.Click += new _CommandBarButtonEvents_ClickEventHandler(sendTemplete_Click);
        }

        /// <summary>
        /// Sets targetRange to the contents of the open document marked with the bookmark name and
        /// puts the insertion point at their start, where the image and table replacements type
        /// and paste; false, with targetRange unchanged, when there is no document or no such
        /// bookmark.
        /// </summary>
        private bool FindContentsUseBookmark(string bmkName, ref Microsoft.Office.Interop.Word.Range targetRange)
        {
            if (MyDocument == null || string.IsNullOrEmpty(bmkName) || !MyDocument.Bookmarks.Exists(bmkName))
            {
                return false;
            }

            object name = bmkName;
            targetRange = MyDocument.Bookmarks.get_Item(ref name).Range;
            object start = targetRange.Start;
            MyDocument.Range(ref start, ref start).Select();
            return true;
        }

        /// <summary>
        /// Gives the selected paragraphs the heading style of level nStyleNum (1 to 9), which
        /// InsertContents lists; any other number sets them back to Normal.
        /// </summary>
        private void SetupStyleImpl(int nStyleNum)
        {
            object style = WdBuiltinStyle.wdStyleNormal;
            if (nStyleNum >= 1 && nStyleNum <= 9)
            {
                style = WdBuiltinStyle.wdStyleHeading1 - (nStyleNum - 1);
            }
            wd.Application.Selection.Range.set_Style(ref style);
        }
    }
}
