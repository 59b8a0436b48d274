using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Foundation: name, type (0 group pile / slab, 1 single pile, others by kind) and its piles.</summary>
    public class T_FDNI_CS
    {
        public string strName = "";
        public int nType;
        public List<T_FDNI_PILE_CS> aPile = new List<T_FDNI_PILE_CS>();
    }
}
