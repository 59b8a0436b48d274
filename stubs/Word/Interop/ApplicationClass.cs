// Stand-in for Microsoft Word (a host program, not rebuilt): the running Word, its documents, selection and clipboard.
using System;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Keeps documents in memory and writes them on SaveAs; it has no window of its own, so
    /// Visible and Activate only record what was asked.
    /// </summary>
    public class ApplicationClass : Application, ApplicationEvents4_Event
    {
        internal readonly List<Document> Docs = new List<Document>();
        internal List<Chr> Clipboard;
        private int counter;
        private bool quitting;
        private readonly Documents documents;
        private readonly CommandBars commandBars = new CommandBars();
        private readonly Dialogs dialogs;

        private ApplicationEvents4_DocumentBeforeCloseEventHandler beforeClose;
        private ApplicationEvents4_DocumentOpenEventHandler open;
        private ApplicationEvents4_NewDocumentEventHandler newDocument;
        private ApplicationEvents4_DocumentBeforeSaveEventHandler beforeSave;
        private ApplicationEvents4_QuitEventHandler quit;

        public ApplicationClass()
        {
            documents = new Documents(this);
            dialogs = new Dialogs(this);
        }

        public Application Application
        {
            get { return this; }
        }

        public Documents Documents
        {
            get { return documents; }
        }

        public CommandBars CommandBars
        {
            get { return commandBars; }
        }

        public Dialogs Dialogs
        {
            get { return dialogs; }
        }

        public string Version
        {
            get { return "16.0"; }
        }

        public bool Visible { get; set; }

        public void Activate()
        {
        }

        /// <summary>The last visible document still open; Word's selection and window belong to it.</summary>
        internal Document Active
        {
            get { return Docs.FindLast(d => d.Visible); }
        }

        private Document ActiveOrFail()
        {
            Document d = Active;
            if (d == null)
                throw new InvalidOperationException("This command is not available because no document is open.");
            return d;
        }

        public Selection Selection
        {
            get { return ActiveOrFail().Selection; }
        }

        public Window ActiveWindow
        {
            get { return ActiveOrFail().Window; }
        }

        internal string NextName()
        {
            return "Document" + (++counter);
        }

        /// <summary>Closes every document without saving and ends this Word; the Quit event is raised once.</summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (quitting)
                return;
            quitting = true;
            quit?.Invoke();
            Docs.Clear();
            Clipboard = null;
        }

        internal bool BeforeClose(Document doc)
        {
            bool cancel = false;
            beforeClose?.Invoke(doc, ref cancel);
            return cancel;
        }

        internal void Opened(Document doc)
        {
            open?.Invoke(doc);
        }

        internal void Created(Document doc)
        {
            newDocument?.Invoke(doc);
        }

        event ApplicationEvents4_DocumentBeforeCloseEventHandler ApplicationEvents4_Event.DocumentBeforeClose
        {
            add { beforeClose += value; }
            remove { beforeClose -= value; }
        }

        event ApplicationEvents4_DocumentOpenEventHandler ApplicationEvents4_Event.DocumentOpen
        {
            add { open += value; }
            remove { open -= value; }
        }

        event ApplicationEvents4_NewDocumentEventHandler ApplicationEvents4_Event.NewDocument
        {
            add { newDocument += value; }
            remove { newDocument -= value; }
        }

        /// <summary>Raised by a save the user starts in Word; the stand-in has no such command.</summary>
        event ApplicationEvents4_DocumentBeforeSaveEventHandler ApplicationEvents4_Event.DocumentBeforeSave
        {
            add { beforeSave += value; }
            remove { beforeSave -= value; }
        }

        event ApplicationEvents4_QuitEventHandler ApplicationEvents4_Event.Quit
        {
            add { quit += value; }
            remove { quit -= value; }
        }
    }
}
