using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>
    /// Tunnel design member of design group DgrpK: its name (unique in the group), member type nType
    /// (GTS2D_dgn.DesignTunnelType), the kind of its objects nKeyType (a GTS2D_adp.SelectType: curves,
    /// nodes or 1D elements) with their keys aKeyList, what is checked (displacement vertical /
    /// horizontal, stress bending / tip, axial force) and, for a lining, its rebar in five slots
    /// (bNum: bars given by count rather than one by one; cover b1 dDt / b2 dDb, bar counts, spacings
    /// and bar names at top and bottom). nOrder is the place of the member in its group.
    /// </summary>
    public class T_DTNL_CS
    {
        public uint DgrpK;
        public string strName = "";
        public uint nType;
        public uint nKeyType;
        public List<uint> aKeyList = new List<uint>();
        public bool[] bChkDisp = new bool[2];
        public bool[] bChkStress = new bool[2];
        public bool bChkForce;
        public bool bNum;
        public double[] dDt = new double[5];
        public double[] dDb = new double[5];
        public double[] dTopBarNum = new double[5];
        public double[] dBotBarNum = new double[5];
        public double[] dTopBarCTC = new double[5];
        public double[] dBotBarCTC = new double[5];
        public string[] strTopBarNa1 = { "", "", "", "", "" };
        public string[] strTopBarNa2 = { "", "", "", "", "" };
        public string[] strBotBarNa1 = { "", "", "", "", "" };
        public string[] strBotBarNa2 = { "", "", "", "", "" };
        public int nOrder;
    }
}
