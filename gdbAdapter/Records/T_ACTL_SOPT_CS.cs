namespace gdbAdapter
{
    /// <summary>Slope stability options of an analysis case (read with its slope control, GetActlSlem).</summary>
    public class T_ACTL_SOPT_CS
    {
    }
}
