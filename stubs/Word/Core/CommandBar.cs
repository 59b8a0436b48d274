// Stand-in for Microsoft Office (Word's host program, not rebuilt): a toolbar or context menu.
namespace Microsoft.Office.Core
{
    public class CommandBar
    {
        internal CommandBar(string name, int height)
        {
            Name = name;
            Height = height;
            Controls = new CommandBarControls(this);
        }

        public string Name { get; private set; }

        public int Height { get; private set; }

        public CommandBarControls Controls { get; private set; }

        /// <summary>The first control of the given type whose Tag matches (any tag when Tag is not a string).</summary>
        public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible, object Recursive)
        {
            string tag = Tag as string;
            foreach (CommandBarControl c in Controls.List)
            {
                if (Type is MsoControlType t && t == MsoControlType.msoControlButton && !(c is CommandBarButton))
                    continue;
                if (tag == null || c.Tag == tag)
                    return c;
            }
            return null;
        }
    }
}
