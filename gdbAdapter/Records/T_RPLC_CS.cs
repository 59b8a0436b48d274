namespace gdbAdapter
{
    /// <summary>Material replacement: the surface takes material GmatK in a boundary set.</summary>
    public class T_RPLC_CS
    {
        public uint BsetK;
        public uint GmatK;
        public uint SurfK;
    }
}
