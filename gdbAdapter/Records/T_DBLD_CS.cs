using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>
    /// Adjacent building checked in a tunnel design: its name (unique), the nodes under it (aNodeK), the
    /// two nodes between which its angular distortion is taken (Node1K, Node2K), and its limit: angular
    /// distortion 1/dUserDisp when bUseDisp, else the settlement dUserSettle (a length).
    /// </summary>
    public class T_DBLD_CS
    {
        public string strName = "";
        public List<uint> aNodeK = new List<uint>();
        public uint Node1K;
        public uint Node2K;
        public bool bUseDisp;
        public double dUserDisp;
        public double dUserSettle;
    }
}
