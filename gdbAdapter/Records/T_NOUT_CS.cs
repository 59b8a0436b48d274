/*
 * A node output set record: a name, the node keys and the result type and component to output.
 * Initialize gives every field the value its initializer gives.
 */
using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Node output set: nodes aNodeK, result type (D_NOUT_TYPE) and component (D_NOUT_RES_COMP).</summary>
    public class T_NOUT_CS
    {
        public string strName = "";
        public List<uint> aNodeK = new List<uint>();
        public uint nResultType;
        public uint nResultComponent;
        public bool bOutResult = true;
        public uint ThgoK;

        public void Initialize()
        {
            strName = "";
            // A new list rather than Clear, so a list taken from this record earlier keeps its
            // nodes.
            aNodeK = new List<uint>();
            nResultType = 0;
            nResultComponent = 0;
            bOutResult = true;
            ThgoK = 0;
        }
    }
}
