namespace gdbAdapter
{
    /// <summary>Beam load on an element: force or moment, distributed or concentrated, from x1 to x2.</summary>
    public class T_LBLD_CS
    {
        public uint ElemK;
        public uint LsetK;
        public bool bProj;
        public int nDir;
        public int nDistConcent;
        public int nForceMoment;
        public int nValueOpt;
        public double w1;
        public double w2;
        public double x1;
        public double x2;
    }
}
