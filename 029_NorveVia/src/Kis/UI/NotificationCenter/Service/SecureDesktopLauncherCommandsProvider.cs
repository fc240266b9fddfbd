/*
 * Turns two notification action ids into a deferred command that asks for the secure desktop for
 * self-protection. When that request does not return Ok, the command enables the notification's
 * protection component directly instead.
 */
namespace NorveVia.Kis.UI.NotificationCenter.Service {
  using System;
  using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
  using NorveVia.Kis.UI.NotificationCenter.ViewModel;
  using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
  using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
  using NorveVia.UI.Framework.Guards;

  public sealed class SecureDesktopLauncherCommandsProvider : ICommandsProvider {
    private readonly ISecureDesktopLauncher _secureDesktopLauncher;
    private readonly IActionsExecuter _actionsExecuter;

    public SecureDesktopLauncherCommandsProvider(ISecureDesktopLauncher secureDesktopLauncher, IActionsExecuter actionsExecuter) {
      Guard.ArgumentIsNotNull(secureDesktopLauncher);
      Guard.ArgumentIsNotNull(actionsExecuter);

      _secureDesktopLauncher = secureDesktopLauncher;
      _actionsExecuter = actionsExecuter;
    }

    public Action GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction) {
      // Always false here, since the only command this provider returns does not open a browser.
      isWebBrowserAction = false;

      switch (actionId) {
        case ActionId.EnableScreenshotAnalysis:
        case ActionId.ReEnableUiFrame:
          // The lambda captures the notification, so its ProtectionData is read only when the
          // command runs, and only on a non-Ok result.
          return () => {
            var result = _secureDesktopLauncher.RequestSecureDesktop(SecureDesktopRequestReason.SelfProtectionAfterHashChange, SecureDesktopRequestMode.DigestSafe, string.Empty);
            if (result != SecureDesktopRequestResult.Ok) {
              _actionsExecuter.EnableProtectionComponent(notification.GetData<ProtectionData>().ComponentId);
            }
          };
      }

      // Any other action id yields null rather than a command.
      return null;
    }
  }
}
