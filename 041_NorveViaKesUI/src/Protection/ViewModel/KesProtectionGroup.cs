/*
 * Groups that protection components can belong to, from basic and advanced features to separate
 * areas.
 */
namespace NorveVia.Kes.UI.Protection.ViewModel
{
    public enum KesProtectionGroup
    {
        Basic,
        Advanced,
        SecurityControl,
        Encryption,            
        DetectionAndResponse,
        IndustrialCyberSecurity,
        Ksvla,
        Kuma,
        Ndr
    }
}
