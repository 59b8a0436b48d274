namespace gdbAdapter
{
    /// <summary>
    /// Analysis type of an analysis case (T_ACAS_CS.nAnalysisType) as the post pages read it. CStagAdapter.
    /// Convert2ActlTypeByAcasType gives the analysis actually run: 1D consolidation for EN_CN1D and
    /// EN_STAGE_CONST, consolidation with settlement (ANAL_CN3D) for CN3D and EQUIVALENT_LINEAR.
    /// </summary>
    public enum EN_ANALYSIS_TYPE
    {
        EN_STATIC = 0,
        EN_STAGE_CONST = 1,
        CN3D = 3,
        EQUIVALENT_LINEAR = 4,
        EN_SLOPE = 5,
        EN_SEEPAGE = 6,
        EN_DYNAMIC = 7,
        EN_CN1D = 9,
    }

    /// <summary>Analysis actually run for an analysis case (first value of Convert2ActlTypeByAcasType).</summary>
    public enum EN_ACTUAL_ANALYSIS_TYPE
    {
        EN_NONE = 0,
        EN_CN1D = 9,
    }

    /// <summary>Analysis kinds named in the post pages: ANAL_CN3D as an actual analysis, the others as the views of the total consolidation analysis.</summary>
    public enum EN_ANAL_TEXT
    {
        ANAL_CN3D = 2,
        ANAL_CN1D_TOTAL = 10,
        ANAL_CN1D_POS = 11,
        ANAL_CN1D_TIME = 12,
    }

    /// <summary>Drain spacing / preloading analysis: at reference degrees of consolidation, or at reference days.</summary>
    public enum EN_CN1D_DPAC_RESULT_TYPE
    {
        DPAC_DEGREE_STANDARD = 0,
        DPAC_DATE_STANDARD = 1,
    }

    /// <summary>Type of a foundation (T_FDNI_CS.nType).</summary>
    public enum ET_PILEWALL_TYPE
    {
        _Group = 0,
        _Single = 1,
        _PileSlab = 2,
    }

    /// <summary>Values of a pile member summary row (T_FPSM_CS.aValue): maximum displacements and member forces.</summary>
    public enum NORBEVIA_PILE_REACT
    {
        _DX = 0, _DY, _DZ, _DXY, _FX, _FY, _FZ, _FYZ, _MY, _MZ, _MYZ,
    }

    /// <summary>Values of a pile head summary row (T_FPSM_CS.aValue): head displacements and reactions.</summary>
    public enum NORBEVIA_PILE_R_HEAD
    {
        _DX = 0, _DY, _DZ, _DXY, _FX, _FY, _FZ, _FXY, _MX, _MY, _MXY,
    }
}
