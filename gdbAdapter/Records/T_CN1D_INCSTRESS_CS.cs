using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Added stress of a layer: initial stress dP0 and the stress added by each stage.</summary>
    public class T_CN1D_INCSTRESS_CS
    {
        public uint P1dcsK;
        public string strLayrName = "";
        public uint nLayrColor;
        public string strGmatName = "";
        public string strDproType = "";
        public double dP0;
        public List<double> aIncP = new List<double>();
    }
}
