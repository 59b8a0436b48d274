/*
 * Compares doubles: IsEqual, LessEqual and GreaterEqual allow a gap below epsilon, while LessThan
 * and GreaterThan compare strictly.
 */
namespace GTS2D_post
{
    public class MMath
    {
        public static readonly double epsilon = 0.000000000001;

        /// <summary>
        /// With a = 1 and b = 1 + 5e-13, IsEqual is true, and LessThan(a, b) is true as well.
        /// </summary>
        public static bool IsEqual(double a, double b)
        {
            if ((a - epsilon) < b && (a + epsilon) > b) return true;
            else return false;
        }
        public static bool LessEqual(double a, double b)
        {
            if ((a - b) < epsilon) return true;
            else return false;
        }
        public static bool GreaterEqual(double a, double b)
        {
            if ((b - a) < epsilon) return true;
            else return false;
        }
        public static bool LessThan(double a, double b)
        {
            if (a < b) return true;
            else return false;
        }
        public static bool GreaterThan(double a, double b)
        {
            if (a > b) return true;
            else return false;
        }
    }
}
