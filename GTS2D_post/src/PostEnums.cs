namespace GTS2D_post
{
    /// <summary>What is extracted over the steps (T_PEXTR_D.iResultType).</summary>
    public enum ResultDataExtractType
    {
        UserDefined = 0,
        MaximumValue = 1,
        MinimumValue = 2,
        AbsoluteMaximumValue = 3,
    }

    /// <summary>Columns of the reference value grid of the 1D consolidation analysis pages.</summary>
    public enum Cn1dPlacResultColumn
    {
        NumColumn = 0,
        ValueColumn = 1,
    }

    /// <summary>Foundation method shown by the foundation post view (FormMainBase.UpdateFdnPost_SelectData).</summary>
    public enum E_Fmp_Method
    {
        _Pile = 1,
    }

    /// <summary>Result shown by the foundation post view (FormMainBase.UpdateFdnPost_SelectData).</summary>
    public enum E_FPost_Result_Type
    {
        _PileForce = 1,
    }
}
