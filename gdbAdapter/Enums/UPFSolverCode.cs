namespace gdbAdapter
{
    /// <summary>FLIP solver that made the results of the document (CPostAdapter.GetFlipSolverVersion).</summary>
    public enum UPFSolverCode
    {
        SC_NONE = 0,
        /// <summary>FLIP LTE: multi-spring results with pore water pressure, without the 7.30 strain components.</summary>
        SC_FLIP_LTE = 1,
        /// <summary>FLIP 7.30 (3D version): multi-spring results with degree and principal strains.</summary>
        SC_FLIP3D_730 = 2,
    }
}
