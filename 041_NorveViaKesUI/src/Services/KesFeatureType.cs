namespace NorveVia.Kes.UI.Services
{
    /// <summary>
    /// Feature names the settings pages pass on by nameof: only the members callers name.
    /// </summary>
    public enum KesFeatureType
    {
        EnterpriseApplicationControl
    }
}
