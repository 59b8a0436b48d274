namespace gdbAdapter
{
    /// <summary>Load step of a degree-of-consolidation curve: day, load and degree (%) then.</summary>
    public class T_CN1D_STAG_LCOMPAC_CS
    {
        public int time;
        public double dDeltaP;
        public double dCompac;
    }
}
