using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Layer (cross surface PSurfK) under a check point: primary and secondary settlement, degree of consolidation (%) and load at each time; dLoad its load increase.</summary>
    public class T_PCRSF_CS
    {
        public uint PXpntK;
        public uint PSurfK;
        public string strGmatName = "";
        public string strDproType = "";
        public double dLoad;
        public List<double> aSettle = new List<double>();
        public List<double> aSettle2 = new List<double>();
        public List<double> aCompac = new List<double>();
        public List<double> aLoad = new List<double>();
    }
}
