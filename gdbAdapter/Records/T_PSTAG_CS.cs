namespace gdbAdapter
{
    /// <summary>Construction stage StagK of a 1D consolidation set, from dStartTime to dEndTime (days).</summary>
    public class T_PSTAG_CS
    {
        public uint P1dcsK;
        public uint StagK;
        public double dStartTime;
        public double dEndTime;
    }
}
