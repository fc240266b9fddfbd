namespace NorveVia.Kart.UI.Services.Notices
{
    /// <summary>
    /// The notices that the dashboard shows, one picked at random. No file names the notices; the
    /// one member lets the provider pick.
    /// </summary>
    public enum Notice
    {
        General
    }
}
