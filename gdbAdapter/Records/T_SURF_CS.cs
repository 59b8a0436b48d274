namespace gdbAdapter
{
    /// <summary>Surface of the model; lkey is its layer.</summary>
    public class T_SURF_CS
    {
        public uint lkey;
    }
}
