using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Preloading group: reference case and the cases computed with each preload height aValue.</summary>
    public class T_PLAC_CS
    {
        public string strName = "";
        public uint RefAcasK;
        public List<uint> aAcasK = new List<uint>();
        public List<double> aValue = new List<double>();
    }
}
