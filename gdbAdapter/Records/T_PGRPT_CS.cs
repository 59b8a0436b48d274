namespace gdbAdapter
{
    /// <summary>Grid point (slip circle centre) of a slope stability search grid; nMinSafetyFactorCiclK is its governing circle.</summary>
    public class T_PGRPT_CS
    {
        public uint PBcgrK;
        public double x;
        public double z;
        public uint nMinSafetyFactorCiclK;
    }
}
