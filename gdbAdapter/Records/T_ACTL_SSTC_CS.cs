namespace gdbAdapter
{
    /// <summary>Slope stability search control of an analysis case.</summary>
    public class T_ACTL_SSTC_CS
    {
        public int nSliceCount = 20;
    }
}
