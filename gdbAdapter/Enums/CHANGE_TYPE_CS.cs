namespace gdbAdapter
{
    /// <summary>Kinds of change that a post list (flow paths, on-curve diagrams) reads after a change notice.</summary>
    public static class CHANGE_TYPE_CS
    {
        public const int _INIT = 0;
        public const int _ADD = 1;
        public const int _DEL = 2;
        public const int _CURRENT = 3;
        public const int _DELALL = 4;
    }
}
