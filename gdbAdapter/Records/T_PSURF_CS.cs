namespace gdbAdapter
{
    /// <summary>Surface of the model that a consolidation layer lies on.</summary>
    public class T_PSURF_CS
    {
        public uint SurfK;
    }
}
