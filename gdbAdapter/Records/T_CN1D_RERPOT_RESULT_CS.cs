using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Series of the drain spacing / preloading analysis: for each case value aX, the settlement, residual settlement and the other quantity (days or degree).</summary>
    public class T_CN1D_RERPOT_RESULT_CS
    {
        public string strLegend = "";
        public List<double> aX = new List<double>();
        public List<double> aSettleY = new List<double>();
        public List<double> aResSettleY = new List<double>();
        public List<double> aValueY = new List<double>();
    }
}
