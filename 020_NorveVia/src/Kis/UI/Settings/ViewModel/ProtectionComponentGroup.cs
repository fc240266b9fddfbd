/*
 * Protection component groups; the values are implicit, from Essential = 0 to Ksvla = 6, in
 * declaration order.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel
{
    public enum ProtectionComponentGroup
    {
        Essential,
        Advanced,
        SecurityControl,
        Encryption,
        DataProtection,
        DetectionAndResponse,
        Ksvla
    }
}
