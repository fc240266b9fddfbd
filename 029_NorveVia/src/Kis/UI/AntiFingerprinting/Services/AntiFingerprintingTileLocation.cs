/*
 * Marks whether the anti-fingerprinting tile sits in the Privacy or the Premium area.
 */
namespace NorveVia.Kis.UI.AntiFingerprinting.Services;

public enum AntiFingerprintingTileLocation
{
    Privacy,
    Premium
}
