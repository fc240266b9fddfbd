/*
 * Exposes a scam-protection feature's kind and its current state, both read-only.
 */
namespace NorveVia.Kis.UI.AIScamProtection
{
    public interface IAIScamProtectionFeature
    {
        ScamProtectionFeatureType FeatureType { get; }
        ScamProtectionFeatureState State { get; }
    }
}
