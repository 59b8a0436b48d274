namespace gdbAdapter
{
    /// <summary>Slope stability control of an analysis case: the direction the slope fails to (nLeftRight, T_ACTL_DIR).</summary>
    public class T_ACTL_SLEM_CS
    {
        public enum T_ACTL_DIR
        {
            _LEFT = 0,
            _RIGHT = 1,
        }

        public uint nLeftRight;
    }
}
