namespace gdbAdapter
{
    /// <summary>Property types of T_SPRO_D_CS.nElemType; the values are those of GarbeRex's element tables.</summary>
    public enum D_SPRO_TYPE : uint
    {
        _RES = 0,
        _BEAM = 1,
        _GEOGRID = 2,
        _INTERFACE = 3,
        _PILE = 4,
        _SPRING = 5,
        _ELASTIC_LINKS = 6,
        _RIGID_LINKS = 7,
        _TRUSS = 8,
        _EMBEDDED_TRUSS = 9,
        _ROCKBOLT = 10,
        _NAIL = 11,
        _ANCHOR = 12,
        _BEAM_EQLN = 17,
        _FLIP_BEAM = 22,
        _FLIP_LSPRING = 23,
        _FLIP_NSPRING = 24,
        _FLIP_JOINT = 25,
        _FLIP_DAMP = 26,
        _FLIP_GPILE = 27,
        _FLIP_MPC = 28,
        _FLIP_VBOUND = 29,
        _FLIP_FSTRUCT = 30,
        _LIQC_BEAM = 32,
        _LIQC_JOINT = 33,
        _LIQC_MPC = 34,
        _LIQC_JOINT_NSPR = 41,
        _END = 42,
    }

    /// <summary>Drain property types (T_DPRO_CS.nType).</summary>
    public enum D_DPRO_TYPE : uint
    {
        _SAND_DRAIN = 0,
        _PAPER_DRAIN = 1,
        _SAND_COMPACTION_PILE = 2,
        _END = 3,
    }

    /// <summary>Material models of ground materials (T_GMAT_BASE_CS.nModel).</summary>
    public enum D_GMAT_MODEL : uint
    {
        _ELASTIC = 0,
        _TRESCA = 1,
        _VON_MISES = 2,
        _MOHR_COULOMB = 3,
        _DRUCKER_PRAGER = 4,
        _HOEK_BROWN = 5,
        _MODIFIED_CAM_CLAY = 6,
        _END = 7,
    }

    /// <summary>Analysis types of analysis cases (T_ACAS_CS.nAnalysisType); the values are those of EN_ANALYSIS_TYPE.</summary>
    public enum D_ANAL_TYPE
    {
        STATIC = 0,
        STAGE = 1,
        EIGEN = 2,
        CN3D = 3,
        EQUIVALENT_LINEAR = 4,
        SLOPE = 5,
        SEEPAGE = 6,
        /// <summary>Linear time history (EN_ANALYSIS_TYPE.EN_DYNAMIC).</summary>
        THFNS = 7,
        /// <summary>Nonlinear time history.</summary>
        THNL = 8,
        CN1D = 9,
        RESPONSE_SPECTRUM = 10,
        _END = 11,
    }
}
