namespace gdbAdapter
{
    /// <summary>Settlement check location at X; bCalc when it is computed.</summary>
    public class T_STLP_CS
    {
        public double X;
        public bool bCalc = true;
    }
}
