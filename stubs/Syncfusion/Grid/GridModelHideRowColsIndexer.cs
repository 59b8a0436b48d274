// Stand-in for Syncfusion's grid: which rows (or columns) of a model are hidden.
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridModelHideRowColsIndexer
    {
        private readonly GridModel _model;
        private readonly SortedSet<int> _hidden = new SortedSet<int>();

        internal GridModelHideRowColsIndexer(GridModel model)
        {
            _model = model;
        }

        public bool this[int index]
        {
            get { return _hidden.Contains(index); }
            set
            {
                bool changed = value ? _hidden.Add(index) : _hidden.Remove(index);
                if (changed)
                    _model.OnLayoutChanged();
            }
        }

        public void SetRange(int from, int to, bool hide)
        {
            for (int i = from; i <= to; i++)
            {
                if (hide) _hidden.Add(i); else _hidden.Remove(i);
            }
            _model.OnLayoutChanged();
        }

        internal SortedSet<int> HiddenIndexes { get { return _hidden; } }

        /// <summary>Moves each entry to map(index); entries mapped below 0 are dropped.</summary>
        internal void Remap(System.Func<int, int> map)
        {
            List<int> old = new List<int>(_hidden);
            _hidden.Clear();
            foreach (int i in old)
            {
                int j = map(i);
                if (j >= 0)
                    _hidden.Add(j);
            }
        }
    }
}
