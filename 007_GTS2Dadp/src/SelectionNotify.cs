using System.Collections.Generic;

namespace GTS2D_adp
{
    /// <summary>
    /// What changed in the model view's selection: who changed it, the kind of object, the keys, and
    /// whether they were selected or deselected. Observers usually re-read SelectCtrl instead.
    /// </summary>
    public class SelectionNotify
    {
        public SelectionNotify(object owner, SelectType type, List<uint> keys, bool isSelect)
        {
            Owner = owner;
            Type = type;
            Keys = keys;
            IsSelect = isSelect;
        }

        public object Owner { get; private set; }
        public SelectType Type { get; private set; }
        public List<uint> Keys { get; private set; }
        public bool IsSelect { get; private set; }
    }
}
