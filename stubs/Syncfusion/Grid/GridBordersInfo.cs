// Stand-in for Syncfusion's grid: the four border lines of a cell style.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridBordersInfo
    {
        private readonly GridStyleInfo _owner;

        internal GridBordersInfo(GridStyleInfo owner)
        {
            _owner = owner;
        }

        public GridBorder Top
        {
            get { return _owner.GetValue("Borders.Top") as GridBorder; }
            set { _owner.SetValue("Borders.Top", value); }
        }

        public GridBorder Bottom
        {
            get { return _owner.GetValue("Borders.Bottom") as GridBorder; }
            set { _owner.SetValue("Borders.Bottom", value); }
        }

        public GridBorder Left
        {
            get { return _owner.GetValue("Borders.Left") as GridBorder; }
            set { _owner.SetValue("Borders.Left", value); }
        }

        public GridBorder Right
        {
            get { return _owner.GetValue("Borders.Right") as GridBorder; }
            set { _owner.SetValue("Borders.Right", value); }
        }
    }
}
