namespace gdbAdapter
{
    /// <summary>A FLIP result plot graph: nPlotType 1 time history, 2 histogram; its curve style ThgoCS.</summary>
    public class T_PGRPH_CS
    {
        public string strName = "";
        public uint nPlotType;
        /// <summary>Node or element output set the graph plots.</summary>
        public uint OutK;
        public T_THGO_CS ThgoCS = new T_THGO_CS();
    }
}
