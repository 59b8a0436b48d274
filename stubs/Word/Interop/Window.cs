// Stand-in for Microsoft Word (a host program, not rebuilt): a document's window; it has no screen of its own.
namespace Microsoft.Office.Interop.Word
{
    public class Window
    {
        private readonly Document doc;

        internal Window(Document doc)
        {
            this.doc = doc;
            View = new View(doc);
            ActivePane = new Pane(View);
        }

        public Application Application
        {
            get { return doc.Application; }
        }

        public string Caption
        {
            get { return doc.Name; }
        }

        public bool DisplayScreenTips { get; set; }

        public bool DisplayVerticalRuler { get; set; }

        public bool DisplayRightRuler { get; set; }

        public Pane ActivePane { get; private set; }

        public View View { get; private set; }

        /// <summary>Whether the ribbon is shown minimized.</summary>
        internal bool RibbonMinimized;

        internal bool ShowAllReviewers = true;

        public void ToggleRibbon()
        {
            RibbonMinimized = !RibbonMinimized;
        }

        public void ToggleShowAllReviewers()
        {
            ShowAllReviewers = !ShowAllReviewers;
        }

        public void SetFocus()
        {
        }
    }
}
