/*
 * Wraps one protection group with its component view models, a promoted flag and a command that
 * raises an interaction request carrying group details. The flag is computed once in the
 * constructor, and the interaction object is built through the supplied factory each time the
 * command runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

using JetBrains.Annotations;

using NorveVia.Kart.UI.Protection.Service;
using NorveVia.Kart.UI.Services.ProductEdition;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kart.UI.Protection.ViewModel
{
  /// <summary>
  /// Вью-Модель, группа компонент защиты.
  /// </summary>
  [UsedImplicitly]
  public sealed class ProtectionGroupViewModel : BaseViewModel
  {
    public InteractionRequest<ShowGroupInformationInteractionObject>
      ShowGroupInformationInteractionRequest { get; } = new InteractionRequest<ShowGroupInformationInteractionObject>();

    /// <summary>
    /// Конструктор.
    /// </summary>
    public ProtectionGroupViewModel(
      ProtectionGroup group,
      IReadOnlyCollection<ProtectionComponentViewModel> items, 
      IPromotedGroupsProvider promotedGroupsProvider,
      Func<ProtectionGroup, ShowGroupInformationInteractionObject> showGroupInformationInteractionObjectFactory)
    {
      Group = group;
      Items = Guard.EnsureArgumentIsNotNull(items);
      // Membership is checked only here, so later changes to the provider's promoted groups do not
      // update IsPromoted.
      IsPromoted = Guard.EnsureArgumentIsNotNull(promotedGroupsProvider).PromotedGroups.Contains(Group);
      Guard.ArgumentIsNotNull(showGroupInformationInteractionObjectFactory);

      // The factory is called inside the lambda, so every execution creates a fresh interaction
      // object for this group instead of reusing one.
      ShowInformation = new DelegateCommand(() => ShowGroupInformationInteractionRequest.Raise(showGroupInformationInteractionObjectFactory(Group)));
    }

    /// <summary>
    /// Группа.
    /// </summary>
    public ProtectionGroup Group { get; }

    /// <summary>
    /// Компоненты защиты.
    /// </summary>
    public IReadOnlyCollection<ProtectionComponentViewModel> Items { get; }

    /// <summary>
    /// Признак того, что группа будет продвигаться в Smart Story.
    /// </summary>
    public bool IsPromoted { get; }

    /// <summary>
    /// Показать информацию о группе
    /// </summary>
    public ICommand ShowInformation { get; }
  }
}
