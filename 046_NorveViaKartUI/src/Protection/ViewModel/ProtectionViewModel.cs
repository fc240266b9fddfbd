/*
 * Builds the ordered list of entries for the protection page once, in its constructor, and puts
 * group view models and a single premium promotion view model in one collection. The product
 * edition decides which encryption group is used and whether a detection-and-response group is
 * appended.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using JetBrains.Annotations;

using NorveVia.Kart.UI.Protection.Service;
using NorveVia.Kart.UI.Services.ProductEdition;
using NorveVia.Kart.UI.Services.Trial;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Protection.ViewModel
{
  /// <summary>
  /// Вью-Модель, страница защиты.
  /// </summary>
  [UsedImplicitly]
  public sealed class ProtectionViewModel : BaseViewModel
  {
    /// <summary>
    /// Компоненты защиты
    /// </summary>
    public ObservableCollection<BaseViewModel> Groups { get; } = new ObservableCollection<BaseViewModel>();

    /// <summary>
    /// Конструктор.
    /// </summary>
    public ProtectionViewModel(
      ProtectionComponentsLoader protectionComponentsLoader,
      IProductEdition productEdition,
      Func<GetPremiumGroupViewModel> getPremiumGroupViewModelFactory,
      Func<ProtectionGroup, IReadOnlyCollection<ProtectionComponentViewModel>, ProtectionGroupViewModel> protectionGroupViewModelFactory)
    {
      Guard.ArgumentIsNotNull(protectionComponentsLoader);
      Guard.ArgumentIsNotNull(productEdition);
      Guard.ArgumentIsNotNull(getPremiumGroupViewModelFactory);
      Guard.ArgumentIsNotNull(protectionGroupViewModelFactory);

      // The order of the Add calls is the display order: advanced, essential, encryption, premium
      // promotion, security control, then detection and response when present.
      Groups.Add(protectionGroupViewModelFactory(ProtectionGroup.Advanced, protectionComponentsLoader.GetAdvancedProtectionComponents()));
      Groups.Add(protectionGroupViewModelFactory(ProtectionGroup.Essential, protectionComponentsLoader.GetEssentialProtectionComponents(productEdition.ProductEdition)));
      // Any edition other than Home takes the business encryption components here.
      Groups.Add(productEdition.ProductEdition == ProductEdition.Home ?
        protectionGroupViewModelFactory(ProtectionGroup.Encryption_Home, protectionComponentsLoader.GetHomeEncryptionComponents()) :
        protectionGroupViewModelFactory(ProtectionGroup.Encryption_Bussiness, protectionComponentsLoader.GetBussinessEncryptionComponents()));
      Groups.Add(getPremiumGroupViewModelFactory());

      Groups.Add(protectionGroupViewModelFactory(ProtectionGroup.SecurityControl, protectionComponentsLoader.GetSecurityControlComponents(productEdition.ProductEdition)));

      // Example: a Home edition yields five entries and Business yields six; an edition that is
      // neither yields five, with business encryption.
      if(productEdition.ProductEdition == ProductEdition.Business)
      {
        Groups.Add(protectionGroupViewModelFactory(ProtectionGroup.DetectionAndResponse,
          protectionComponentsLoader.GetDetectionAndResponseComponents()));
      }
    }
  }
}
