using System;

namespace NorveVia.UI.Core.Shared.Statistics
{
    /// <summary>
    /// Defines a list of features, that should later be used in some user-related statistics.
    /// The corresponding settings will be stored in KLNAG.
    /// Beware - in KLNAG, the values of UiMainSettings::StatisticSettings are stored as *bit mask* by *incrementing value* (v1, v2, v4, ...). 
    /// This means that you should use an *uint* or *ulong* type to store raw values of it, and you should *not use Enum.Parse* or *(int)StatisticProneFeature* operator. 
    /// You should use *(uint)StatisticProneFeature*  to convert value to number (not to *int*)
    /// </summary>
    public enum StatisticProneFeature
    {
        /// <summary>
        /// Only add new members at the end. A member's position sets its bit, so UcpRegistration is
        /// 1 and IpmNews, at position 6, is 64. Reordering would change stored masks.
        /// </summary>
        UcpRegistration,
        ContextualPromotion,
        CompromisedAccounts,
        CompromisedPhoneNumber,
        EoL,
        CompromisedAccounts_Free,
        IpmNews,
        VpnFeature,
        KfaMigrateToKsc,
        TryTrialOffer,
        UpdatableUi
    }
}
