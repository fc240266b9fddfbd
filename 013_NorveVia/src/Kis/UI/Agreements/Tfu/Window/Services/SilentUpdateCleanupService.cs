/*
 * Opens the troubleshooting window whenever an error report is created. The constructor subscribes
 * to the error report event straight away. Each report's type and file folder path are then passed
 * on to the view navigator.
 */
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Ipm.Services;

namespace NorveVia.Kis.UI.Agreements.Tfu.Window.Services;

public sealed class SilentUpdateCleanupService
{
  private static readonly ComponentTracer _trace = ComponentTracer.Get("SilentInstall");

  [NotNull]
  private readonly IIpmViewNavigator _ipmViewLauncher;
  [NotNull]
  private readonly ErrorReportNotificationsSubscription _errorNotificationsSubscription;

  public SilentUpdateCleanupService([NotNull] IIpmViewNavigator ipmViewLauncher,
                                    [NotNull] ErrorReportNotificationsSubscription errorNotificationsSubscription)
  {
    Guard.ArgumentIsNotNull(ipmViewLauncher);
    Guard.ArgumentIsNotNull(errorNotificationsSubscription);

    _errorNotificationsSubscription = errorNotificationsSubscription;
    _ipmViewLauncher = ipmViewLauncher;

    // The subscription is made only after both fields are assigned. This means a report raised
    // during construction can already reach a fully set up handler.
    _trace.TraceInformation("Created cleanup service");

    SubscribeToEvents();
  }

  private void SubscribeToEvents()
  {
    _errorNotificationsSubscription.OnErrorReportCreatedEvent += OnErrorReportReady;
  }

  /// <summary>
  /// Runs once for each OnErrorReportCreatedEvent raised after this service was built. It logs the
  /// report type and hands both arguments unchanged to ShowTfuTroubleshootWindow.
  /// </summary>
  private void OnErrorReportReady(ReportType reportType, [NotNull] string filesFodlerPath)
  {
    _trace.TraceInformation($"Error report ready: {reportType}");

    _ipmViewLauncher.ShowTfuTroubleshootWindow(reportType, filesFodlerPath);
  }
}
