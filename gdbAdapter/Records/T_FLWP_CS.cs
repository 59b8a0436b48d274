using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Flow path traced from a start point through the seepage velocity of step PLsifK.</summary>
    public class T_FLWP_CS
    {
        public uint PLsifK;
        public List<double> aX = new List<double>();
        public List<double> aZ = new List<double>();
        public double dDistance;
        public double dTime;
    }
}
