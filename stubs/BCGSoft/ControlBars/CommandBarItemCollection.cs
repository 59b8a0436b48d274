// Stand-in for BCGSoft's command bar item list: adding a button puts it on the bar, in order.
using System.Collections;
using System.Collections.Generic;

namespace BCGSoft.ControlBars
{
    public class CommandBarItemCollection : IEnumerable<ToolbarButton>
    {
        private readonly CommandBar _bar;
        private readonly List<ToolbarButton> _items = new List<ToolbarButton>();

        internal CommandBarItemCollection(CommandBar bar)
        {
            _bar = bar;
        }

        public int Count { get { return _items.Count; } }
        public ToolbarButton this[int index] { get { return _items[index]; } }

        public void Add(ToolbarButton button)
        {
            _items.Add(button);
            _bar.Items.Add(button.Attach(_bar));
        }

        public IEnumerator<ToolbarButton> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }
}
