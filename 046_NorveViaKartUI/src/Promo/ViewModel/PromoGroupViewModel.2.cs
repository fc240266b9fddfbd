/*
 * View model for one promo group: it holds the group, its component view models and a command that
 * shows information about the group. Each time ShowInformation runs, the factory passed in builds
 * a new interaction object for Group, and that object is raised through
 * ShowGroupInformationInteractionRequest.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.Kart.UI.Protection.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kart.UI.Promo.ViewModel;

public sealed class PromoGroupViewModel : BaseViewModel
{
    public PromoGroupViewModel(
        IReadOnlyCollection<PromoComponentViewModel> items,
        ProtectionGroup group,
        Func<ProtectionGroup, ShowGroupInformationInteractionObject> showGroupInformationInteractionObjectFactory)
    {
        Group = group;
        Items = Guard.EnsureArgumentIsNotNull(items);
        Guard.ArgumentIsNotNull(showGroupInformationInteractionObjectFactory);

        // The factory is captured by the lambda instead of a field, which is why it is checked
        // just above.
        ShowInformation = new DelegateCommand(() => ShowGroupInformationInteractionRequest
                .Raise(showGroupInformationInteractionObjectFactory(Group)));
    }

    public ProtectionGroup Group { get; }

    public IReadOnlyCollection<PromoComponentViewModel> Items { get; }

    public InteractionRequest<ShowGroupInformationInteractionObject> ShowGroupInformationInteractionRequest { get; } = new();

    public ICommand ShowInformation { get; }
}
