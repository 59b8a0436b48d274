using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Mesh set: a named list of elements.</summary>
    public class T_MESH_CS
    {
        public string strName = "";
        public List<uint> aElemK = new List<uint>();
    }
}
