namespace gdbAdapter
{
    /// <summary>
    /// Property of dynamic boundary elements (T_ELEM_CS.SproK): elastic spring (nFactor 0, spring factor dElastic) or
    /// viscous damper (nFactor 1); nDir 0 both directions, 1 X, 2 Z; bFixed fixes the far end.
    /// </summary>
    public class T_DBND_CS
    {
        public int nFactor;
        public double dElastic;
        public bool bFixed;
        public int nDir;
    }
}
