/*
 * Decides how a request to ask the user about installing the password manager is handled. If the
 * product lacks the PasswordManager feature, the action gets a skip result code and is dropped
 * silently, with no alert and no statistics. Otherwise the alert dispatcher handles the request,
 * its outcome is sent to UI statistics, and that outcome goes back to the caller.
 */
using NorveVia.Kis.UI.Alerts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Alerts.Services;

public sealed class AskInstallPasswordManagerDecider
{
  private static readonly ComponentTracer Tracer
    = ComponentTracer.Get("Alert");

  /// <summary>
  /// Result code written back into the action when the request is skipped because the feature is
  /// unavailable.
  /// </summary>
  private const uint SkipActionResult = 1024u;

  private readonly IAlertDispatcher               _alertDispatcher;
  private readonly ProductUiStatisticsSender      _uiStatistics;
  private readonly IProductFeaturesProvider       _productFeatures;

  public AskInstallPasswordManagerDecider(IAlertDispatcher alertDispatcher,
                                          ProductUiStatisticsSender uiStatistics,
                                          IProductFeaturesProvider productFeatures)
  {
    Guard.ArgumentIsNotNull(alertDispatcher);
    Guard.ArgumentIsNotNull(uiStatistics);
    Guard.ArgumentIsNotNull(productFeatures);

    _alertDispatcher = alertDispatcher;
    _uiStatistics    = uiStatistics;
    _productFeatures = productFeatures;
  }

  public RequestResult ProcessRequest(AskGuiAction askInstallPasswordManager)
  {
    Guard.ArgumentIsNotNull(askInstallPasswordManager);

    Tracer.TraceInformation("Processing InstallPasswordManager ask action");

    if (!_productFeatures.IsFeatureAvailable(FeatureId.PasswordManager))
    {
      Tracer.TraceInformation("Current product does not support PasswordManager feature, skip processing");

      askInstallPasswordManager.Result = SkipActionResult;

      return RequestResult.FallbackSilently;
    }

    var requestResult = _alertDispatcher.ProcessInstallPasswordManagerRequest(askInstallPasswordManager);

    // Statistics are sent only for requests that reached the dispatcher, together with the
    // dispatcher's result.
    _uiStatistics.ProcessInstallPasswordManagerRequest(askInstallPasswordManager, requestResult);

    return requestResult;
  }
}
