/*
 * Maps notification action ids to deferred commands that open web content. Most of them open a
 * product help or support URL in the default browser, with the URL taken from the URL provider,
 * and one opens an identity shield page. The out flag is set to true before the id is examined.
 * OpenSettings also depends on the notification's own id, and only two notification ids produce a
 * command for it.
 */
namespace NorveVia.Kis.UI.NotificationCenter.Service {
  using System;
  using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
  using NorveVia.Kis.UI.PremiumServices.IdentityShield.Services.Interfaces;
  using NorveVia.Kis.UI.Services;
  using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
  using NorveVia.UI.Common;
  using NorveVia.UI.Framework.Guards;

  public sealed class WebCommandsProvider : ICommandsProvider {
    private readonly IIdentityShieldActionsProvider _identityShieldActionsProvider;
    private readonly ProductUrlProvider _productUrlProvider;

    public WebCommandsProvider(ProductUrlProvider productUrlProvider, IIdentityShieldActionsProvider identityShieldActionsProvider) {
      _identityShieldActionsProvider = Guard.EnsureArgumentIsNotNull(identityShieldActionsProvider);
      _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
    }

    public Action GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction) {
      // Set before the switch, so a null result for an unhandled id still comes with true.
      isWebBrowserAction = true;

      switch (actionId) {
        case ActionId.ShowIdentityShield:
          // The same source label is passed here and to the profile error link below.
          return () => _identityShieldActionsProvider.OpenIdentityLiteModePageFromIdentityShield("NotificationCenter");
        case ActionId.ShowProfileError:
          // The URL is built inside the lambda, so the provider is queried each time the command
          // runs rather than when GetAction returns it.
          return () => WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.ProfileErrorLink("NotificationCenter"));
        case ActionId.HowToFixMasterPasswordError:
        case ActionId.AccountPasswordExpiredLearnMore:
        case ActionId.AccountPasswordShortLearnMore:
          return () => WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.AccountPasswordHelpLink());
        case ActionId.OpenSafeKidsSessionDetectionSupportPage:
          return () => WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.SafeKidsSessionDetectionLink());
        case ActionId.MozillaReconfigurationLearnMore:
          return () => WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.MozillaCertificatesLearnMoreLink());
        case ActionId.OpenSettings:
          // OpenSettings leads to a web page only for these two notification ids. Any other id
          // breaks out of the outer switch and falls through to the null return.
          switch (notification.NotificationId) {
            case NotificationId.DeviceGuardLegacyDrivers:
              return () => WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.DeviceGuardSupportLink());
            case NotificationId.AdaptationFailed:
              return () => WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.AdaptationFailedSupportLink());
          }
          break;
        case ActionId.InstallLastVersion:
          return () => WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.EndOfLifeUpdateLink());
      }

      return null;
    }
  }
}
