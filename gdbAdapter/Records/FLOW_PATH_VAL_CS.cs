namespace gdbAdapter
{
    /// <summary>Length, travel time and mean speed of a flow path.</summary>
    public class FLOW_PATH_VAL_CS
    {
        public double dDistance;
        public double dTime;
        public double dAvgSpd;
    }
}
