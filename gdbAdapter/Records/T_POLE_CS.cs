namespace gdbAdapter
{
    /// <summary>Pole of the infinite boundaries: user given or automatic, and its position.</summary>
    public class T_POLE_CS
    {
        public bool bUserInput;
        public double dX;
        public double dZ;
    }
}
