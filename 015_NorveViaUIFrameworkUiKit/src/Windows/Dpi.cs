using System;

namespace NorveVia.UI.Framework.UiKit.Windows
{
    /// <summary>
    /// Dots per inch along each axis; the scale is the ratio to the default 96.
    /// </summary>
    public sealed class Dpi : IEquatable<Dpi>
    {
        public static readonly Dpi Default = new Dpi(96d, 96d);

        public Dpi(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }

        public double ScaleX => X / 96d;

        public double ScaleY => Y / 96d;

        public bool Equals(Dpi other) => other is not null && X.Equals(other.X) && Y.Equals(other.Y);

        public override bool Equals(object obj) => Equals(obj as Dpi);

        public override int GetHashCode() => HashCode.Combine(X, Y);

        public override string ToString() => $"{X}x{Y}";
    }
}
