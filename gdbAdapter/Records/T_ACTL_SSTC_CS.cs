namespace gdbAdapter
{
    /// <summary>Slope stability search control of an analysis case (read with its slope control, GetActlSlem).</summary>
    public class T_ACTL_SSTC_CS
    {
    }
}
