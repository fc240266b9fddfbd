/*
 * Supplies a fixed sequence of five protection groups. Because the property is expression-bodied,
 * every read builds a new collection with the same order.
 */
using NorveVia.Kart.UI.Protection.ViewModel;
using System.Collections.Generic;

namespace NorveVia.Kart.UI.Protection.Service
{
    public sealed class PromotedGroupsProvider : IPromotedGroupsProvider
    {
        public IEnumerable<ProtectionGroup> PromotedGroups =>
        [
            ProtectionGroup.DetectionAndResponse, ProtectionGroup.SecurityControl, ProtectionGroup.Encryption_Home,
            ProtectionGroup.Encryption_Bussiness, ProtectionGroup.Essential
        ];
    }
}
