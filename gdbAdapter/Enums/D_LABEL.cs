namespace gdbAdapter
{
    /// <summary>Labels drawn on a mesh (T_LABELINFO_CS.nType).</summary>
    public static class D_LABEL
    {
        /// <summary>Node symbols.</summary>
        public const uint _NODE = 1;
        /// <summary>Node coordinates.</summary>
        public const uint _CORD = 2;
        public const uint _NODE_ID = 3;
        /// <summary>Element centre coordinates.</summary>
        public const uint _ECRD = 4;
        public const uint _ELEM_ID = 5;
    }

    /// <summary>Kinds of label: a symbol (image), coordinates, a text (the id).</summary>
    public enum D_LABELKIND : uint
    {
        _IMG = 1,
        _LCX = 2,
        _TXT = 3,
    }

    /// <summary>What a label belongs to.</summary>
    public enum D_LABELINFO : uint
    {
        _MESH = 1,
    }
}
