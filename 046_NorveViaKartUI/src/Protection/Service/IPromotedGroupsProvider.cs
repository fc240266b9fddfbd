using System.Collections.Generic;
using NorveVia.Kart.UI.Protection.ViewModel;

namespace NorveVia.Kart.UI.Protection.Service
{
    /// <summary>
    /// Protection groups that the protection page shows as promoted.
    /// </summary>
    public interface IPromotedGroupsProvider
    {
        IEnumerable<ProtectionGroup> PromotedGroups { get; }
    }
}
