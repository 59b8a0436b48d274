namespace gdbAdapter
{
    /// <summary>Analysis type of a result step (T_PLSIF_CS.nAnalType).</summary>
    public enum UPFAnalType
    {
        ANAL_STATIC = 0,
        ANAL_CONSTRUCTION_STAGE = 1,
        ANAL_SEEPAGE = 2,
        ANAL_SLOPE = 3,
        ANAL_HEAT = 4,
        ANAL_DYNAMIC = 5,
        ANAL_MOVING_LOAD = 6,
        /// <summary>Eigenvalue analysis (modes).</summary>
        AN_UPSETUP = 7,
        /// <summary>Time history analysis: results at output steps, and as computed (raw).</summary>
        TH = 8,
        TH_RAW = 9,
        /// <summary>Response spectrum analysis: combined results, and per mode (raw).</summary>
        RESP = 10,
        RESP_RAW = 11,
        /// <summary>A result table of any analysis type (the type of the chosen case's result set).</summary>
        ALL = -1,
    }
}
