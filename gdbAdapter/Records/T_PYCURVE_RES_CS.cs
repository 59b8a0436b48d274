namespace gdbAdapter
{
    /// <summary>Point of the p-y curve (type nType) of node NodeK of pile nPileIdx in output set POsifK.</summary>
    public class T_PYCURVE_RES_CS
    {
        public uint POsifK;
        public int nPileIdx;
        public uint NodeK;
        public int nType;
        public double dy;
        public double dp;
    }
}
