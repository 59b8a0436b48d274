namespace gdbAdapter
{
    /// <summary>Initial parameters of the model.</summary>
    public class T_INIP_CS
    {
        public double dGravity = 9.80665;
    }
}
