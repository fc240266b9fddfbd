// Stand-in for SharpVectors' WPF drawing settings: written from this project's callers; the real library is not served here.
namespace SharpVectors.Renderers.Wpf
{
    /// <summary>
    /// How an SVG file becomes a WPF drawing.
    /// </summary>
    public class WpfDrawingSettings
    {
        /// <summary>
        /// When set, the drawing takes the size of the file's viewBox rather than its width and
        /// height.
        /// </summary>
        public bool EnsureViewboxSize { get; set; }
    }
}
