// Stand-in for Syncfusion's grid: the row heights a designer sets; each entry is applied to the
// model as it is added.
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridRowHeightCollection : List<GridRowHeight>
    {
        private readonly GridModel _model;

        internal GridRowHeightCollection(GridModel model)
        {
            _model = model;
        }

        public new void Add(GridRowHeight entry)
        {
            base.Add(entry);
            _model.RowHeights[entry.Index] = entry.Height;
        }

        public new void AddRange(IEnumerable<GridRowHeight> entries)
        {
            foreach (GridRowHeight entry in entries)
                Add(entry);
        }
    }
}
