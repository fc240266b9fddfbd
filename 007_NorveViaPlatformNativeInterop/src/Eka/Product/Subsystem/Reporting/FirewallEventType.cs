/*
 * Firewall event kinds, numbered from Other 0 to AskUser 3.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum FirewallEventType
    {
        Other,

        PacketRule,

        AplicationRule,

        AskUser
    }
}
