// Stand-in for Syncfusion's grid: a named style that cells, rows or headers inherit from.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridBaseStyle
    {
        private readonly GridStyleInfo _styleInfo = new GridStyleInfo();

        public GridBaseStyle()
        {
        }

        internal GridBaseStyle(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public GridStyleInfo StyleInfo { get { return _styleInfo; } }
    }
}
