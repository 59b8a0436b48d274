// Stand-in for Microsoft Word (a host program, not rebuilt): Word's built-in dialog boxes.
namespace Microsoft.Office.Interop.Word
{
    public class Dialogs
    {
        private readonly ApplicationClass app;

        internal Dialogs(ApplicationClass app)
        {
            this.app = app;
        }

        public Dialog this[WdWordDialog index]
        {
            get { return new Dialog(app, index); }
        }
    }
}
