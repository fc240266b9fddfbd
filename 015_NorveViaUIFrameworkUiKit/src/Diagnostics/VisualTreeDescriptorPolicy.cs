namespace NorveVia.UI.Framework.UiKit.Diagnostics
{
    /// <summary>
    /// Controls how an element participates in traversal.
    /// </summary>
    public enum VisualTreeDescriptorPolicy
    {
        /// <summary>
        /// The service decides based on registered rules.
        /// </summary>
        Auto = 0,
        
        /// <summary>
        /// The element is always skipped.
        /// </summary>
        Skip = 1,

        /// <summary>
        /// The element is always included in the path.
        /// </summary>
        Include = 2
    }
}
