namespace NorveVia.UI.Common.Ipm
{
    /// <summary>
    /// The values are explicit, so reordering members does not change stored or compared numbers.
    /// </summary>
    public enum UrlNavigationResult
    {
        /// <summary>
        /// Only Success means the navigation happened; every other value is a failure reason.
        /// </summary>
        Success = 0,
        AliasForbidden = 1,
        AliasNotSupported = 2,
        DirectUrlNavigationFailed = 3,
        // No alias matched the URL, so the caller opens it as a direct link (the next free value).
        NotMatchedUrl = 4,
        // Returned when the navigation target is hidden or absent: the next free value.
        TargetObjectNotFound = 5,
        // The edition does not have the requested view (the KES navigator's answer in hidden-interface mode):
        // the next free value.
        NotSupported = 6
    }
}
