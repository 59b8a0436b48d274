// Stand-in for Syncfusion's tree view: a named base style of a TreeViewAdv.
namespace Syncfusion.Windows.Forms.Tools
{
    public class StyleNamePair
    {
        private readonly string _name;
        private readonly TreeNodeAdvStyleInfo _style;

        public StyleNamePair(string name, TreeNodeAdvStyleInfo style)
        {
            _name = name;
            _style = style;
        }

        public string Name
        {
            get { return _name; }
        }

        public TreeNodeAdvStyleInfo Style
        {
            get { return _style; }
        }
    }
}
