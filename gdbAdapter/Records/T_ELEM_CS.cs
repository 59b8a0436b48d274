using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Mesh element: type (_D_ELEM_TYPE_*), nodes, property and material keys.</summary>
    public class T_ELEM_CS
    {
        public const uint _D_ELEM_TYPE_0D = 0;
        public const uint _D_ELEM_TYPE_2D = 20;
        public const uint _D_ELEM_TYPE_1D_FLIP_DAMP = 121;
        public const uint _D_ELEM_TYPE_1D_FLIP_VBOUND = 122;

        public uint nType;
        public List<uint> aNodeK = new List<uint>();
        public uint SproK;
        public uint GmatK;
    }
}
