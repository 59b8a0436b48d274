namespace gdbAdapter
{
    /// <summary>Slip circle around a grid point, with its factor of safety.</summary>
    public class T_PCICL_CS
    {
        public uint PGrptK;
        public double dRadius;
        public double dSafetyFactor;
    }
}
