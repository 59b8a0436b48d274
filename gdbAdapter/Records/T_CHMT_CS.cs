namespace gdbAdapter
{
    /// <summary>Material (or property) change: element ElemK takes attribute TgtAttrK in a boundary set.</summary>
    public class T_CHMT_CS
    {
        public uint BsetK;
        public uint ElemK;
        public uint TgtAttrK;
    }
}
