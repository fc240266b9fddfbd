namespace NorveVia.UI.Core.Enums.Support;

public enum SendingReportReason
{
    /// <summary>
    /// Unknown is the default value, 0, used when no reason is given.
    /// </summary>
    Unknown,
    SendToSupport,
    SendToDumpServer,
    Save,

    // Other spellings that callers use for the members above.
    None = Unknown,
    Manual = SendToSupport,
    REASON_USER_REQUEST = SendToSupport,
    Sp_Manual = SendToSupport,
    UserDefinedSend = SendToSupport,
    Automatic = SendToDumpServer,
    AutomaticDumpSend = SendToDumpServer,
    FileExport = Save,
    SaveToFile = Save,
    SaveReport = Save,
    SaveAndCancel = Save,
}
