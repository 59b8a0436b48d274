// Stand-in for the maker's 2D math library (MIDAS.MATH.Dimensional2): a point with float
// coordinates.
namespace MIDAS.MATH.Dimensional2
{
    public struct FLOAT_POINT
    {
        public float x;
        public float y;
    }
}
