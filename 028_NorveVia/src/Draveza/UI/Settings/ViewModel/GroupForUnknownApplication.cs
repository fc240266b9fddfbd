/*
 * Lists groups for an unknown application; AutoDetermined, value 0, is the default.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel
{
    public enum GroupForUnknownApplication
    {
        AutoDetermined,
        LowRestricted,
        HighRestricted,
        Untrusted,
        Trusted
    }
}
