// Stand-in for Microsoft Office (Word's host program, not rebuilt): a control on a command bar.
namespace Microsoft.Office.Core
{
    public class CommandBarControl
    {
        internal CommandBar Parent;

        public string Caption { get; set; }

        public string Tag { get; set; }

        public bool Visible { get; set; } = true;

        public void Delete(object Temporary)
        {
            Parent?.Controls.List.Remove(this);
            Parent = null;
        }
    }
}
