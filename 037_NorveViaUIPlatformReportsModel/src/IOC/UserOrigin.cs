namespace NorveVia.UI.Platform.Reports.Model.IOC
{
    /// <summary>
    /// Who started the IOC scan: the "user.type" column of IocScannerReport_raw.
    /// </summary>
    public enum UserOrigin
    {
        Undefined,
        eInteractive,
    }
}
