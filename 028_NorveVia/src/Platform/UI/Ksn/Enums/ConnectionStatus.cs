/*
 * Lists connection states; Connected is 0, so an unset field reads as Connected.
 */
namespace NorveVia.Platform.UI.Ksn.Enums
{
    public enum ConnectionStatus
    {
        Connected,
        Disconnected,
    }
}
