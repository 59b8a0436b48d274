using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Result calculation request: the set to create, the expression over the symbols (symbol to PVtif key, or to step key in group mode) and its description.</summary>
    public class RESC_ITEM_CS
    {
        public string strCreateSet = "";
        public string strExpression = "";
        public string strDescription = "";
        public bool isGroup;
        public uint nResultGroup;
        public Dictionary<string, uint> dicSymbol = new Dictionary<string, uint>();
    }
}
