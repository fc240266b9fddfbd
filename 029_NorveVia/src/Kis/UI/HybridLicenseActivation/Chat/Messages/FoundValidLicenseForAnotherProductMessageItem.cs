/*
 * A chat message shown when a valid license for another product is found. It exposes activate and
 * enter-code commands, along with the other license's name, product type, term and expiration for
 * display. GetLicenseTerm classifies a license check result as either subscription or perpetual.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Kis.UI.HybridLicenseActivation.TrackingAspects;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

[UiEventStatistics]
public sealed class FoundValidLicenseForAnotherProductMessageItem
    : LicenseActivationMessageItem<IHybridActivationFoundValidLicenseForAnotherProductHandler>
{
  public ICommand ActivateCommand { get; }

  public ICommand EnterActivationCodeCommand { get; }

  public string OtherProductName { get; }

  public ProductType OtherProductType { get; }

  public LicenseTerm OtherLicenseTerm { get; }

  public DateTime OtherLicenseExpirationDate { get; }

  public bool OtherLicenseHasExpirationDate { get; }

  /// <summary>
  /// Two tests can yield Subscription. The product type parsed from the check's short product
  /// string is tested first, then the key type. Anything that passes neither falls back to
  /// Perpetual.
  /// </summary>
  private LicenseTerm GetLicenseTerm(CheckInfo checkInfo)
  {
    ProductType productTypeFromShortString = ProductVersionInfoProvider.GetProductTypeFromShortString(checkInfo.ProductType);
    if (productTypeFromShortString.IsSubscriptionTerm())
      return LicenseTerm.Subscription;

    KeyType type = checkInfo.KeyInfo.Type;
    // For example, a QuoteSubscriptionC2W key under a non-subscription product type still yields
    // Subscription, while any other key type yields Perpetual.
    return type.In(KeyType.QuoteSubscription, KeyType.QuoteSubscriptionC2W) ? LicenseTerm.Subscription : LicenseTerm.Perpetual;
  }
}
