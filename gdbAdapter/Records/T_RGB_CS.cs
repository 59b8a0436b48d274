namespace gdbAdapter
{
    /// <summary>A colour as red, green and blue (cAdapter.GetRGB of a COLORREF).</summary>
    public struct T_RGB_CS
    {
        public byte r;
        public byte g;
        public byte b;
    }
}
