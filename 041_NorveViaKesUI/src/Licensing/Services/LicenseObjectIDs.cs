/*
 * Gives numeric license object identifiers names, with explicit values that are not consecutive.
 */
namespace NorveVia.Kes.UI.Licensing.Services
{
    public enum LicenseObjectIDs
    {
        FSEnabled = 70,
        WKSEnabled = 72,
        CloudDiscoveryVisibility = 192,
        CloudDiscoveryControl = 194,
        MdrOptimum = 204,
        MdrExpert = 206,
    }
}
