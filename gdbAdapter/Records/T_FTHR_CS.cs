using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>A FLIP time-history result curve (aY at aX) of a plot graph (nKind 1, 2), node (3) or element (4) output set OutK.</summary>
    public class T_FTHR_CS
    {
        public int nKind;
        public uint OutK;
        public List<double> aX = new List<double>();
        public List<double> aY = new List<double>();
    }
}
