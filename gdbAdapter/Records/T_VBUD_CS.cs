namespace gdbAdapter
{
    /// <summary>Viscous boundary on an element side (nSide from 0): boundary and input type, material values.</summary>
    public class T_VBUD_CS
    {
        public uint BsetK;
        public uint ElemK;
        public double dDensity;
        public double dVelP;
        public double dVelS;
        public uint nBType;
        public uint nInputType;
        public uint nSide;
    }
}
