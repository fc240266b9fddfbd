/*
 * Assigns named integer identifiers to licensing objects, most computed as eight times a factor
 * plus a small offset.
 */
namespace NorveVia.Kes.UI.Services.Licensing
{
    public enum LicenseObjectIDs
    {
        Node = 1,
        /// <summary>
        /// The offsets here stay between 0 and 6; for example, Cpu evaluates to 2*8+1 = 17.
        /// </summary>
        Cpu = 2 * 8 + 1,
        Server = 4 * 8 + 6,
        Workstation = 5 * 8 + 4,
        FSEnabled = 8 * 8 + 6,
        WKSEnabled = 9 * 8 + 0,
        Core = 9 * 8 + 4,
        Enterprise = 17*8 + 4,
        KesBundle = 21 * 8 + 6,
        CloudDiscoveryVisibility = 24*8,
        CloudDiscoveryControl = 24 * 8 + 2,
        MdrOptimum = 25 * 8 + 4,
        MdrExpert = 25 * 8 + 6,
        DaldarioNextTier1 = 46 * 8
    }
}
