namespace TortaBex
{
    /// <summary>Result kind of an element time-history result function (T_THRD_CS.nResultType).</summary>
    public enum eStrain
    {
        eForce = 0,
        eStress = 1,
    }
}
