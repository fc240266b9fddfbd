namespace NorveVia.UI.Framework.UiKit.Animation.Internals
{
    /// <summary>
    /// The rendering tier that WPF reports for the current thread: tier 0 is software rendering.
    /// </summary>
    public sealed class RenderCapability : IRenderCapability
    {
        public bool IsHardwareAccelerated => (System.Windows.Media.RenderCapability.Tier >> 16) > 0;
    }
}
