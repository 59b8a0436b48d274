using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Result analysis of preloading or drain spacing (T_CAOP_CS): the degrees of consolidation (%) and periods (months) checked, and the graphs drawn.</summary>
    public class T_CAOP_SUB_CS
    {
        public List<double> arChkConsolR = new List<double>();
        public List<double> arChkTime = new List<double>();
        public List<T_CAOP_GRAPH_CS> arGraph = new List<T_CAOP_GRAPH_CS>();

        public void Initialize()
        {
            arChkConsolR = new List<double>();
            arChkTime = new List<double>();
            arGraph = new List<T_CAOP_GRAPH_CS>();
        }
    }
}
