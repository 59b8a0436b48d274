namespace gdbAdapter
{
    /// <summary>Initial stress of an element given per element type (nType: custom 2D, imported 2D, beam, joint).</summary>
    public class T_LINS_CS
    {
        public uint BaseFuncK;
        public uint ElemK;
        public uint LsetK;
        public double dBeam_M;
        public double dJoint_M;
        public double dN;
        public double dS;
        public double dSig;
        public double dSigX;
        public double dSigXZ;
        public double dSigY;
        public double dSigZ;
        public double dTau;
        public int nType;
    }
}
