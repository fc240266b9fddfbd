/*
 * Message protocols numbered from eProtocolNone (0) to eProtocolTwitter (11). Values are implicit,
 * so inserting a member renumbers every later one.
 */
namespace NorveVia.Platform.NativeInterop.Enums.ParentalControl;

public enum MessageProtocol
{
    eProtocolNone = 0,
    eProtocolHTTP,
    eProtocolSMTP,
    eProtocolICQ,
    eProtocolMSN,
    eProtocolJBR,
    eProtocolIRC,
    eProtocolMMP,
    eProtocolYahoo,
    eProtocolMyspace,
    eProtocolFacebook,
    eProtocolTwitter
}
