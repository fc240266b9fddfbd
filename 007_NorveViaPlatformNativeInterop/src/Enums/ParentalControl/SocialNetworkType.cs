namespace NorveVia.Platform.NativeInterop.Enums.ParentalControl;

/// <summary>
/// Same order as MessageProtocol, so each value equals its eProtocol counterpart.
/// </summary>
public enum SocialNetworkType
{
    Unknown = 0,
    HTTP,
    SMTP,
    ICQ,
    MSN,
    JBR,
    IRC,
    MMP,
    Yahoo,
    Myspace,
    Facebook,
    Twitter
}
