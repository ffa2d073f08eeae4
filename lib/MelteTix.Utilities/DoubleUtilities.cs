namespace MelteTix.Utilities
{
    public static class DoubleUtilities
    {
        private const double Tolerance = 1e-9;

        public static bool IsDoublesEqual(double a, double b)
        {
            return Math.Abs(a - b) <= Tolerance;
        }
    }
}
