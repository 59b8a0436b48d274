using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Values of the current contour along an on-curve diagram: each point and whether it lies in the mesh.</summary>
    public class ON_CURV_DIAG_CS
    {
        public List<double> lstPointX = new List<double>();
        public List<double> lstPointZ = new List<double>();
        public List<double> lstValue = new List<double>();
        public List<bool> lstHasVal = new List<bool>();
    }
}
