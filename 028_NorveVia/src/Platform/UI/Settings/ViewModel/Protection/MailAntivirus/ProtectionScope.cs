/*
 * Mail protection scope: all mail (0) or incoming only (1).
 */
namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.MailAntivirus
{
    public enum ProtectionScope
    {
        All = 0,
        Incoming = 1
    }
}
