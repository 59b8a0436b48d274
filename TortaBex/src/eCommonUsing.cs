namespace TortaBex
{
    /// <summary>Off/on flag of T_THRD_CS.nOption (combined stress of a beam result function).</summary>
    public enum eCommonUsing
    {
        eNoused = 0,
        eIused = 1,
    }
}
