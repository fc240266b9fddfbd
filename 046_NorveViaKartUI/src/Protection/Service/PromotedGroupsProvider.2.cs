/*
 * Holds the list of protection groups shown as promoted. ProtectionGroupViewModel checks each
 * group against this list to set its IsPromoted flag.
 */
using System.Collections.Generic;
using NorveVia.Kart.UI.Protection.ViewModel;

namespace NorveVia.Kart.UI.Protection.Service;

public sealed class PromotedGroupsProvider : IPromotedGroupsProvider
{
    /// <summary>
    /// Builds a new five-element array on each read. Advanced is not in the list, so that group is
    /// never promoted.
    /// </summary>
    public IEnumerable<ProtectionGroup> PromotedGroups => new[]
    {
        ProtectionGroup.DetectionAndResponse,
        ProtectionGroup.SecurityControl,
        ProtectionGroup.Encryption_Home,
        ProtectionGroup.Encryption_Bussiness,
        ProtectionGroup.Essential
    };
}
