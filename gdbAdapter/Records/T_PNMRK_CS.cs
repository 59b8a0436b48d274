using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Newmark input of a result grid: input acceleration history (in g), yield seismic coefficient of each direction, and the Nexco node table (nodes with tributary area and acceleration).</summary>
    public class T_PNMRK_CS
    {
        public List<double> aTime = new List<double>();
        public List<double> aAccel = new List<double>();
        public double dYieldAccel;
        public double dYieldAccelNeg;
        public List<uint> aNexcoNodeK = new List<uint>();
        public List<double> aNexcoArea = new List<double>();
        public List<double> aNexcoAccel = new List<double>();
    }
}
