// Stand-in for Syncfusion's grid: the hidden columns of a model. Adding or removing an entry
// hides or shows the column.
using System.Collections;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridColHiddenCollection : IEnumerable<GridColHidden>
    {
        private readonly GridModel _model;

        internal GridColHiddenCollection(GridModel model)
        {
            _model = model;
        }

        public void Add(GridColHidden entry)
        {
            _model.HideCols[entry.Index] = true;
        }

        public void Remove(GridColHidden entry)
        {
            _model.HideCols[entry.Index] = false;
        }

        public bool Contains(GridColHidden entry)
        {
            return entry != null && _model.HideCols[entry.Index];
        }

        public IEnumerator<GridColHidden> GetEnumerator()
        {
            foreach (int index in new List<int>(_model.HideCols.HiddenIndexes))
                yield return new GridColHidden(index);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
