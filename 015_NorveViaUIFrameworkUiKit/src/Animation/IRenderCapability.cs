namespace NorveVia.UI.Framework.UiKit.Animation
{
    /// <summary>
    /// What the machine's rendering allows.
    /// </summary>
    public interface IRenderCapability
    {
        /// <summary>
        /// Whether rendering is hardware accelerated, so that animations run smoothly.
        /// </summary>
        bool IsHardwareAccelerated { get; }
    }
}
