/*
 * Two enums: traffic scope, which is all or encrypted, and system certificate store use.
 */
namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public enum TrafficType
    {
        All,
        Encrypted
    }
    public enum TrustedSystemCertStoreUsageTypes
    {
        DontUse,
        Use
    }
}
