using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Probabilistic slope result: the factors of safety of the samples of set StprK at step PLsifK.</summary>
    public class T_PSTPR_CS
    {
        public uint PLsifK;
        public uint StprK;
        public List<double> aFos = new List<double>();
    }
}
