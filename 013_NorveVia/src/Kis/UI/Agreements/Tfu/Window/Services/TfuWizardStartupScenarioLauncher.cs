/*
 * Decides whether the TFU wizard starts as a popup at startup, and when. When it runs, it shows
 * the dashboard first and then the wizard. The start time is fixed in the constructor. NeedToStart
 * is worked out again on each read. The notifications launcher is built only on first use.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.ViewNavigation.Notifications;
using NorveVia.Kis.UI.StartActions;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Agreements.Tfu.Window.Services;

public sealed class TfuWizardStartupScenarioLauncher : BaseStartupScenarioLauncher
{
  private static readonly ComponentTracer _trace = ComponentTracer.Get("SilentUpgrade");

  private readonly Lazy<ISilentUpdateService> _tfuService;
  private readonly ShellNavigationController _navigationController;
  private readonly Lazy<INotificationsInMainWindowLauncher> _notificationsLauncher;

  /// <summary>
  /// The notifications launcher arrives as a factory and is wrapped in a Lazy, so it is created at
  /// most once. That happens on the first StartScenarioImpl call.
  /// </summary>
  public TfuWizardStartupScenarioLauncher(Lazy<ISilentUpdateService> tfuService,
                                          ShellNavigationController navigationController,
                                          Func<INotificationsInMainWindowLauncher> notificationsLauncher)
  {
    Guard.ArgumentIsNotNull(tfuService);
    Guard.ArgumentIsNotNull(navigationController);
    Guard.ArgumentIsNotNull(notificationsLauncher);

    _tfuService = tfuService;
    _navigationController = navigationController;
    _notificationsLauncher = new Lazy<INotificationsInMainWindowLauncher>(notificationsLauncher);
    // Reading tfuService.Value here resolves the lazy service during construction. If the main
    // window is shown automatically, the scenario runs after the product loads. Otherwise it waits
    // until the main window has been shown.
    StartTime = tfuService.Value.ShouldAutoShowMainWindow() ? StartupScenarioStartTime.AfterProductIsLoaded : StartupScenarioStartTime.AfterMainWindowIsShown;
    _trace.TraceInformation($".ctor {GetType().Name}, StartTime={StartTime}");
  }

  public override StartupScenarioStartTime StartTime { get; }

  /// <summary>
  /// The scenario is needed only when the service reports the Popup wizard mode. Any other mode
  /// skips it.
  /// </summary>
  public override bool NeedToStart => _tfuService.Value.GetTfuWizardMode() == TfuWizardMode.Popup;

  protected override Task StartScenarioImpl()
  {
    // ContinueWith with default options starts the wizard once the dashboard task finishes, in
    // whatever state. Unwrap makes the returned task complete only when ShowTfuWizard's own task
    // completes.
    return _navigationController.ShowDashboard()
      .ContinueWith(_ => _notificationsLauncher.Value.ShowTfuWizard())
      .Unwrap();
  }
}
