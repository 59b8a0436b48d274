namespace gdbAdapter
{
    /// <summary>Output set: the results of one analysis case (key = POsif key); nLoadType 1 normal, 2 earthquake (foundation design).</summary>
    public class T_POSIF_CS
    {
        public string strName = "";
        public uint nAcasK;
        public uint nAnalType;
        public int nLoadType = 1;
        /// <summary>The slope results of this set include the horizontal seismic force.</summary>
        public bool bHoriSeismic;
    }
}
