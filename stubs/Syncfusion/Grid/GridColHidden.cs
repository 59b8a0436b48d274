// Stand-in for Syncfusion's grid: marks one column hidden; equal when the index is equal.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridColHidden
    {
        public GridColHidden(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }

        public override bool Equals(object obj)
        {
            GridColHidden other = obj as GridColHidden;
            return other != null && other.Index == Index;
        }

        public override int GetHashCode()
        {
            return Index;
        }
    }
}
