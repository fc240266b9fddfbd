namespace NorveVia.UI.Platform.Reports.Model.AntiFingerprinting
{
    /// <summary>
    /// Which record kind an AfpEventUnion holds; Profile is the name the localized event uses for
    /// TaskProfile.
    /// </summary>
    public enum AfpEventType
    {
        Block,
        TaskProfile,
        Profile = TaskProfile,
    }
}
