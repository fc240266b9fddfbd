namespace NorveVia.Kes.UI.Licensing.Services
{
    /// <summary>
    /// The kinds of computer a license covers, as KesLicensingHelper reads them from the key.
    /// </summary>
    public enum KesLicenseSupportedPlatforms
    {
        None,
        Workstations,
        Servers,
        WorkstationsAndServers
    }
}
