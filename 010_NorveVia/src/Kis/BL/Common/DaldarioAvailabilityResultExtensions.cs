using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;

namespace NorveVia.Kis.BL.Common;

/// <summary>
/// Reads the product availability that the account reports for the trial promo steps.
/// </summary>
internal static class DaldarioAvailabilityResultExtensions
{
    /// <summary>
    /// The tiers in which a trial is available: the license object tier of each trial entry, in the
    /// order the account lists them. An empty list when no trial is available.
    /// </summary>
    public static IList<uint> GetTrialTiers(this DaldarioAvailabilityResult availabilityResult) =>
        availabilityResult.TrialAvailability.Select(trial => trial.LicenseObjectTierId).ToList();
}
