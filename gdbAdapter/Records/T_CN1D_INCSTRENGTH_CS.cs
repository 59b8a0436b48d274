using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Strength increase of a layer: cohesion and friction angle at original ground, after placing and after each stage.</summary>
    public class T_CN1D_INCSTRENGTH_CS
    {
        public uint P1dcsK;
        public string strLayrName = "";
        public uint nLayrColor;
        public string strGmatName = "";
        public string strDproType = "";
        public List<double> aC = new List<double>();
        public List<double> aPhi = new List<double>();
    }
}
