namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// Specifies the permission for a navigation away from a viewmodel.
    /// </summary>
    public enum NavigateFromPermission
    {
        /// <summary>Navigation continues without any prompt.</summary>
        Allow,

        /// <summary>Navigation requires confirmation.</summary>
        Ask,

        /// <summary>Navigation is refused.</summary>
        Deny,
    }
}
