namespace gdbAdapter
{
    /// <summary>Surface of the model; lkey is its layer; its material and drain property.</summary>
    public class T_SURF_CS
    {
        public uint lkey;
        /// <summary>Material (GMAT) and drain property (DPRO) of the surface.</summary>
        public uint GmatK;
        public uint DproK;
    }
}
