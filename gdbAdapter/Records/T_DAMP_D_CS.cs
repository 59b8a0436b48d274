using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Free-field damper (DAMP_D): springs Kx/Kz and dampers Cx/Cz on the nodes aNodeK.</summary>
    public class T_DAMP_D_CS
    {
        public string strName = "";
        public List<uint> aNodeK = new List<uint>();
        public double dKx;
        public double dKz;
        public double dCx;
        public double dCz;
    }
}
