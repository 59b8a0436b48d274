using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Flow quantity definition: nType 0 through the nodes aNodeK, 1 across the line point1-point2 (x, y, z).</summary>
    public class T_FLOWQ_CS
    {
        public string strName = "";
        public int nType;
        public List<uint> aNodeK = new List<uint>();
        public double[] point1 = new double[3];
        public double[] point2 = new double[3];
    }
}
