// Stand-in for Microsoft Word (a host program, not rebuilt): the pane of a window.
namespace Microsoft.Office.Interop.Word
{
    public class Pane
    {
        internal Pane(View view)
        {
            View = view;
        }

        public bool DisplayRulers { get; set; }

        public View View { get; private set; }
    }
}
