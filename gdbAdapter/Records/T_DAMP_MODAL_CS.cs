using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Modal damping: damping ratio aDamping[i] of mode aModeID[i].</summary>
    public class T_DAMP_MODAL_CS
    {
        public List<int> aModeID = new List<int>();
        public List<double> aDamping = new List<double>();
    }
}
