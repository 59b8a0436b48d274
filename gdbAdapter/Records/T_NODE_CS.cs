namespace gdbAdapter
{
    /// <summary>Mesh node: coordinates in the model plane (x horizontal, z vertical).</summary>
    public class T_NODE_CS
    {
        public double x;
        public double z;
    }
}
