namespace gdbAdapter
{
    /// <summary>Load step of a settlement curve: day, load and settlement then.</summary>
    public class T_CN1D_STAG_LSETTLE_CS
    {
        public int time;
        public double dDeltaP;
        public double dSettle;
    }
}
