namespace gdbAdapter
{
    /// <summary>SOLIFLUK load: load type and the two pressures with their sub-boundary keys.</summary>
    public class T_SOLD_CS
    {
        public uint LsetK;
        public uint P1SbdlK;
        public uint P2SbdlK;
        public double dP1;
        public double dP2;
        public uint iLoadType;
    }
}
