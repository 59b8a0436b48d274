using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Row of the consolidation result table: total settlement, degree and residual settlement at a time, and each layer's.</summary>
    public class T_CN1D_RESULT_CS
    {
        public string name = "";
        public double time;
        public double totSettle;
        public double totCsol;
        public double totResSettle;
        public List<string> aLayrName = new List<string>();
        public List<double> aLayrSettle = new List<double>();
        public List<double> aLayrCsol = new List<double>();
    }
}
