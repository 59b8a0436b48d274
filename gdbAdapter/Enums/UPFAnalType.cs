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
    }
}
