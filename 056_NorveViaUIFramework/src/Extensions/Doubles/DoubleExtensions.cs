using System;

namespace NorveVia.UI.Framework.Extensions.Doubles
{
    /// <summary>
    /// Comparisons of doubles that treat values closer than a tolerance as equal.
    /// </summary>
    public static class DoubleExtensions
    {
        public const double DefaultTolerance = 1e-6;

        public static bool NearlyEqual(this double value, double other, double tolerance = DefaultTolerance)
        {
            return value == other || Math.Abs(value - other) <= tolerance;
        }

        public static bool NotNearlyEqual(this double value, double other, double tolerance = DefaultTolerance) => !value.NearlyEqual(other, tolerance);

        public static bool NearlyZero(this double value, double tolerance = DefaultTolerance) => value.NearlyEqual(0, tolerance);

        public static bool LargerOrNearlyEqual(this double value, double other, double tolerance = DefaultTolerance) => value > other || value.NearlyEqual(other, tolerance);

        public static bool LesserOrNearlyEqual(this double value, double other, double tolerance = DefaultTolerance) => value < other || value.NearlyEqual(other, tolerance);

        public static double Clamp(this double value, double min, double max) => Math.Max(min, Math.Min(max, value));
    }
}
