using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>A time-history result curve (aY at aX) of a FLIP plot graph (nKind 1, 2), node (3) or element (4) output set, or of a result function THRD (5), keyed OutK.</summary>
    public class T_FTHR_CS
    {
        public int nKind;
        public uint OutK;
        public List<double> aX = new List<double>();
        public List<double> aY = new List<double>();
    }
}
