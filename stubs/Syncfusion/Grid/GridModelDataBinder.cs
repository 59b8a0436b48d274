// Stand-in for Syncfusion's grid: the link between a grid model and the table it shows; sorts
// the shown rows by a column of the table.
using System.Data;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridModelDataBinder
    {
        private readonly DataView _view;

        internal GridModelDataBinder(DataView view)
        {
            _view = view;
        }

        /// <summary>Sorts by the table column with this index (ascending).</summary>
        public void Sort(int fieldIndex)
        {
            if (_view == null || fieldIndex < 0 || fieldIndex >= _view.Table.Columns.Count)
                return;
            _view.Sort = "[" + _view.Table.Columns[fieldIndex].ColumnName.Replace("]", "\\]") + "] ASC";
        }
    }
}
