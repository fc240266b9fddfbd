namespace NorveVia.Ksde.UI.Services
{
    /// <summary>
    /// Availability of a region; Available is the default value.
    /// </summary>
    public enum RegionUnavailableState
    {
        Available,
        TemporaryUnavailable,
        Unsuported,
        // A location the service reports as not available (UiLocationInfoFactory; appended, next free value).
        Unavailable
    }
}
