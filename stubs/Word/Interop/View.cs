// Stand-in for Microsoft Word (a host program, not rebuilt): how a window shows its document.
namespace Microsoft.Office.Interop.Word
{
    public class View
    {
        private readonly Document doc;
        private bool showFieldCodes;

        internal View(Document doc)
        {
            this.doc = doc;
        }

        public WdViewType Type { get; set; } = WdViewType.wdPrintView;

        /// <summary>Shows the codes (true) or the results of all fields in the document.</summary>
        public bool ShowFieldCodes
        {
            get { return showFieldCodes; }
            set
            {
                showFieldCodes = value;
                foreach (Field f in doc.Main.FieldsIn(0, doc.Main.Length))
                    f.ShowCodes = value;
            }
        }
    }
}
