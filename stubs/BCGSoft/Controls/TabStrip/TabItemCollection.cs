// Stand-in for BCGSoft's tab collection: the tabs of a strip, in order.
using System.Collections;
using System.Collections.Generic;

namespace BCGSoft.Controls.TabStrip
{
    public class TabItemCollection : IEnumerable<TabItem>
    {
        private readonly TabStrip _strip;
        private readonly List<TabItem> _items = new List<TabItem>();

        internal TabItemCollection(TabStrip strip)
        {
            _strip = strip;
        }

        /// <summary>While set, adding a tab does not make it the active one.</summary>
        public bool DisableEvents { get; set; }

        public int Count { get { return _items.Count; } }
        public TabItem this[int index] { get { return _items[index]; } }

        public void Add(TabItem item)
        {
            _items.Add(item);
            item.Owner = _strip;
            _strip.Rebuild();
            if (!DisableEvents && _items.Count == 1) _strip.Select(item);
        }

        public IEnumerator<TabItem> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }
}
