namespace gdbAdapter
{
    /// <summary>Slope stability options of an analysis case.</summary>
    public class T_ACTL_SOPT_CS
    {
        public int nMethod;
        public bool bHoriSeismic;
    }
}
