namespace NorveVia.UI.Shared.Wpf
{
    /// <summary>
    /// The scaling of a screen along each axis, as DpiHelpers.ToSharedDpi copies it from the UiKit Dpi.
    /// </summary>
    public sealed class Dpi
    {
        public Dpi(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }
    }
}
