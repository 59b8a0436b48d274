using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Series of the total consolidation analysis.</summary>
    public class T_CN1D_GRPRESULT_CS
    {
        public string strLegend = "";
        public List<double> aX = new List<double>();
        public List<double> aY = new List<double>();
    }
}
