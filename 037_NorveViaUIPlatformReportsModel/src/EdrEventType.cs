namespace NorveVia.UI.Platform.Reports.Model
{
    /// <summary>
    /// Which EDR record an EdrCommonMergedEvent was built from.
    /// </summary>
    public enum EdrEventType
    {
        Quarantine,
        Profile,
        IocScan,
        ProcessStartBlocked,
        ObjectBlocked,
        ScriptExecutionBlocked,
        NetworkIsolation,
        AccessBlocked,
        KATAConnection,
        ProcessStart,
        FileSystemCreate,
        ProcessTerminate,
        FileSystemModify,
        UntrustedObject,
        DetectedObject,
        ToolStatus,
        WebProtectorAccess,
        ProcessedObject,
    }
}
