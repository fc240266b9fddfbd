namespace NorveVia.Platform.UI.Shell.ApplicationControl
{
    /// <summary>
    /// Application control uses grouping by restrictions.
    /// </summary>
    public enum ApplicationManagerDisplayMode
    {
        GroupByRestrictions,     // display mode for application control
        GroupByLaunching,
        AllApplications,
        Resources
    }
}
