// Stand-in for Syncfusion's grid: the styles set on whole rows (or columns) of a model.
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridModelRowColStyles
    {
        private readonly GridModel _model;
        private readonly Dictionary<int, GridStyleInfo> _styles = new Dictionary<int, GridStyleInfo>();

        internal GridModelRowColStyles(GridModel model)
        {
            _model = model;
        }

        public GridStyleInfo this[int index]
        {
            get
            {
                GridStyleInfo style;
                if (!_styles.TryGetValue(index, out style))
                {
                    style = new GridStyleInfo();
                    style.Inherited = _model.TableChain;
                    style.Changed = _model.OnChanged;
                    _styles[index] = style;
                }
                return style;
            }
        }

        /// <summary>The style of the row (column) when one was set, else null.</summary>
        internal GridStyleInfo Find(int index)
        {
            GridStyleInfo style;
            return _styles.TryGetValue(index, out style) ? style : null;
        }

        /// <summary>Moves each style to map(index); styles mapped below 0 are dropped.</summary>
        internal void Remap(System.Func<int, int> map)
        {
            Dictionary<int, GridStyleInfo> copy = new Dictionary<int, GridStyleInfo>(_styles);
            _styles.Clear();
            foreach (KeyValuePair<int, GridStyleInfo> kv in copy)
            {
                int i = map(kv.Key);
                if (i >= 0)
                    _styles[i] = kv.Value;
            }
        }

        internal void Clear()
        {
            _styles.Clear();
        }
    }
}
