// Stand-in for Syncfusion's grid: a named style that cells, rows or headers inherit from.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridBaseStyle
    {
        private readonly GridStyleInfo _styleInfo = new GridStyleInfo();

        public GridBaseStyle()
        {
        }

        public GridBaseStyle(string name, bool systemStyle)
        {
            Name = name;
            System = systemStyle;
        }

        public string Name { get; set; }
        public bool System { get; set; }
        public GridStyleInfo StyleInfo { get { return _styleInfo; } }
    }
}
