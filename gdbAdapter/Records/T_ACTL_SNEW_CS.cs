namespace gdbAdapter
{
    /// <summary>Seismic (Newmark) control of an analysis case: input direction nEqDir (4: positive and negative).</summary>
    public class T_ACTL_SNEW_CS
    {
        public int nEqDir;
    }
}
