using System;

namespace NorveVia.Kis.UI.Services.ProductFeatures.Details
{
    /// <summary>
    /// Describes the tiers in which a feature is available.
    /// </summary>
    [Flags]
    public enum TiersAvailability
    {
        /// <summary>
        /// Flags: Free | Plus = 9 means the feature is available in those two tiers only.
        /// </summary>
        None = 0,
        Free = 1,
        Basic = 2,
        Standard = 4,
        Plus = 8
    }
}
