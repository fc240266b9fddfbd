/*
 * Represents one protection group on the page: its component items, whether it is promoted, and a
 * command that raises an interaction request carrying information about that group. The injected
 * factory builds a fresh interaction object each time the command runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kart.UI.Protection.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kart.UI.Protection.ViewModel;

public sealed class ProtectionGroupViewModel : BaseViewModel
{
    public ProtectionGroup Group { get; }
    public IReadOnlyCollection<ProtectionComponentViewModel> Items { get; }
    public bool IsPromoted { get; }
    public ICommand ShowInformation { get; }

    public InteractionRequest<ShowGroupInformationInteractionObject> ShowGroupInformationInteractionRequest { get; } = new();

    public ProtectionGroupViewModel(
        ProtectionGroup group,
        IReadOnlyCollection<ProtectionComponentViewModel> items,
        IPromotedGroupsProvider promotedGroupsProvider,
        Func<ProtectionGroup, ShowGroupInformationInteractionObject> showGroupInformationInteractionObjectFactory)
    {
        Group = group;
        Items = Guard.EnsureArgumentIsNotNull(items);
        // Promoted only when the provider's list contains the group. For example, Advanced is
        // absent from that list, so its IsPromoted is false.
        IsPromoted = Guard.EnsureArgumentIsNotNull(promotedGroupsProvider).PromotedGroups.Contains(Group);

        Guard.ArgumentIsNotNull(showGroupInformationInteractionObjectFactory);

        // The factory is called on every execution, so each raised request gets a new interaction
        // object for the same group.
        ShowInformation = new DelegateCommand(()=> 
            ShowGroupInformationInteractionRequest.Raise(showGroupInformationInteractionObjectFactory(Group)));
    }
}
