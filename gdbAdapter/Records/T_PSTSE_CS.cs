using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Sensitivity result: factor of safety aY for the values aX of material nMatID's property nCompID (1 weight density, 3 cohesion, 4 friction, 5 qs, 6 pl, 7 KsB) around dBaseValue.</summary>
    public class T_PSTSE_CS
    {
        public uint PLsifK;
        public int nMatID;
        public int nCompID;
        public double dBaseValue;
        public List<double> aX = new List<double>();
        public List<double> aY = new List<double>();
    }
}
