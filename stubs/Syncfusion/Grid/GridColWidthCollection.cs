// Stand-in for Syncfusion's grid: the column widths a designer sets; each entry is applied to
// the model as it is added.
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridColWidthCollection : List<GridColWidth>
    {
        private readonly GridModel _model;

        internal GridColWidthCollection(GridModel model)
        {
            _model = model;
        }

        public new void Add(GridColWidth entry)
        {
            base.Add(entry);
            _model.ColWidths[entry.Index] = entry.Width;
        }

        public new void AddRange(IEnumerable<GridColWidth> entries)
        {
            foreach (GridColWidth entry in entries)
                Add(entry);
        }
    }
}
