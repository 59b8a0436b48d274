namespace TortaBex
{
    /// <summary>Earthquake data formats of FLIPImportFTFCForm: FLIP standard, user formats 1 and 2, and the program's own time-history format.</summary>
    public enum eType
    {
        TYPE_STD_FLIP = 0,
        TYPE_MANUAL_FRM1 = 1,
        TYPE_MANUAL_FRM2 = 2,
        TYPE_NORBEVIA = 3,
    }
}
