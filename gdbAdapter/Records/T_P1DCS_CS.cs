using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>1D consolidation result set of an output set: the times (days) of its histories; bStageAnal when computed by construction stages.</summary>
    public class T_P1DCS_CS
    {
        public uint POsifK;
        public List<double> aTime = new List<double>();
        public bool bStageAnal;
    }
}
