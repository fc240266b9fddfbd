namespace NorveVia.Kis.UI.SalesPitches.Models;

/// <summary>
/// The technology cards of the sales pitch screen, one member for each card's view model.
/// </summary>
public enum TechnologyType
{
    BehaviorBasedProtection,
    BigDataAnalysis,
    CloudThreatIntel,
    DiskAndFileEncryption,
    FilelessThreatProtection,
    IntrusionPrevention,
    MachineLearning,
    RansomwareProtection,
    SafeMoneyTechnology,
    SecurityMultiLayeredApproach,
}
