namespace gdbAdapter
{
    /// <summary>Cursor position in the post view called by GTS2D_adp.</summary>
    public partial class CPostViewAdapter
    {
        private static double _mouseX, _mouseY, _mouseZ;

        /// <summary>Model coordinates of the cursor, as the post view last reported them (SetMouseRealCoordinate).</summary>
        public void GetMouseRealCoordinate(ref double x, ref double y, ref double z)
        {
            x = _mouseX;
            y = _mouseY;
            z = _mouseZ;
        }

        public void SetMouseRealCoordinate(double x, double y, double z)
        {
            _mouseX = x;
            _mouseY = y;
            _mouseZ = z;
        }
    }
}
