namespace gdbAdapter
{
    /// <summary>Drain property change: the surface takes drain property TgtAttrK in a boundary set.</summary>
    public class T_CHDP_CS
    {
        public uint BsetK;
        public uint SurfK;
        public uint TgtAttrK;
    }
}
