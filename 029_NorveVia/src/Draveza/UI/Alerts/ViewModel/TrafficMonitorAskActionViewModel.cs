/*
 * Builds the view model for an alert that asks whether to continue or disconnect a connection
 * whose SSL certificate check returned a result. The constructor reads the request parameter once
 * and fills the properties. It then wires the commands. Continue and Disconnect write the decision
 * into the request's DecodeSSL flag through AlertCommand. The other commands open the certificate,
 * the detailed SSL reports or an external help link. Every lambda captures the same request
 * parameter object, so a decision is written back into the object the alert context holds.
 */
using System;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Enums.TrafficMonitor;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.NativeMethods;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using NorveVia.UI.Platform.Services.Reports;

namespace NorveVia.Kis.UI.Alerts.ViewModel;

public sealed class TrafficMonitorAskActionViewModel : BaseAlertViewModel
{
    /// <summary>
    /// One tracer is shared by all instances and logs under the "Alert" component.
    /// </summary>
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(
        "Alert"); 

    public TrafficMonitorAskActionViewModel(
      IParameterizedAlertContext<SslCertificateAskAction> alertContext, InfoByPidProvider infoByPidProvider, ICertificateViewLauncher certificateViewLauncher, 
      ViewNavigator viewNavigator, ProductUrlProvider productUrlProvider, OpenUrlInDefaultBrowser openUrlInDefaultBrowser)
    {
      Guard.ArgumentIsNotNull(alertContext);
      Guard.ArgumentIsNotNull(infoByPidProvider);
      Guard.ArgumentIsNotNull(certificateViewLauncher);
      Guard.ArgumentIsNotNull(viewNavigator);
      Guard.ArgumentIsNotNull(productUrlProvider);
      Guard.ArgumentIsNotNull(openUrlInDefaultBrowser);
      // Captured by the command lambdas below, so later clicks change this same object rather than
      // a copy of its values.
      SslCertificateAskAction requestParameter = alertContext.RequestParameter;
      this.Url = requestParameter.CertName;
      this.SslResult = (SslResult) requestParameter.SSLResult;
      TrafficMonitorAskActionViewModel.Tracer.TraceInformation($"{nameof(TrafficMonitorAskActionViewModel)} with ssl result = {this.SslResult}");
      // True only when the SSL result equals this single fixed code; it decides which help link
      // InfoCommand opens.
      this.IsCustomRootCa = (int) this.SslResult == -2146959356;
      this.Severity = requestParameter.GetAlertSeverity();
      this.AppName = GetApplicationName(requestParameter.ClientPID, infoByPidProvider);
      // Enabled only when raw certificate bytes exist and are non-empty and a token for the client
      // process can be obtained. Because of the && order, the token lookup is skipped when there
      // are no bytes. The value is computed once, so the command's CanExecute stays fixed
      // afterwards.
      this.CanOpenCertificate = requestParameter.RawCertificate != null && requestParameter.RawCertificate.Any() && this.CouldOpenCertificate((int) requestParameter.ClientPID);
      // ToArray passes a fresh array of the raw certificate bytes to the launcher on each click.
      this.OpenCertificate = (ICommand) new DelegateCommand((Action) (() => 
        certificateViewLauncher.ShowCertificateProperties(requestParameter.CertName, requestParameter.RawCertificate.ToArray(), (int) requestParameter.ClientPID)), (Func<bool>) (() => this.CanOpenCertificate));
      // Disconnect stores false and Continue stores true in DecodeSSL; this flag is the only place
      // the user's choice is recorded.
      this.Disconnect = new AlertCommand((IAlertContext) alertContext, (Action) (() => requestParameter.DecodeSSL = false));
      this.Continue = new AlertCommand((IAlertContext) alertContext, (Action) (() => requestParameter.DecodeSSL = true));
      this.MoreInfo = (ICommand) new DelegateCommand((Action) (() => 
        viewNavigator.ShowDetailedReports(EventsPaneType.SslAlert, ReportPeriod.Day)));
      // The link is chosen on each click: the custom root CA link built from the certificate name,
      // or otherwise the generic invalid certificate link.
      this.InfoCommand = (ICommand) new NavigateExternalCommand((Action) (() =>
      {
        if (this.IsCustomRootCa)
        {
          TrafficMonitorAskActionViewModel.Tracer.TraceInformation("Open custom root ca link from alert");
          openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.CustomRootCaLink(requestParameter.CertName), this.GetType().Name);
        }
        else
          openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.InvalidCertLink(), this.GetType().Name);
      }));
    }

    public string Url { get; private set; }

    public SslResult SslResult { get; private set; }

    public string AppName { get; private set; }

    public bool CanOpenCertificate { get; private set; }

    public bool IsCustomRootCa { get; private set; }

    public ICommand OpenCertificate { get; private set; }

    public ICommand Disconnect { get; private set; }

    public ICommand Continue { get; private set; }

    public ICommand MoreInfo { get; private set; }

    public ICommand InfoCommand { get; private set; }

    /// <summary>
    /// Prefers the product name from the module's version info. Otherwise it uses the file name of
    /// the module path, or the path as it is when it is null or whitespace. For example, an empty
    /// product and the path C:\Apps\tool.exe give "tool.exe". A missing module for the pid reaches
    /// GetStringOrEmpty as an empty optional.
    /// </summary>
    private static string GetApplicationName(uint pid, InfoByPidProvider infoByPidProvider) => infoByPidProvider.TryGetModuleInfo((ulong) pid).Lift<ModuleInfo, string>((Func<ModuleInfo, string>) (module =>
    {
      if (!string.IsNullOrEmpty(module.VersionInfo.Product))
        return module.VersionInfo.Product;
      return !string.IsNullOrWhiteSpace(module.Path) ? LongPathFile.GetFileName(module.Path) : module.Path;
    })).GetStringOrEmpty();

    /// <summary>
    /// The certificate counts as openable only when an impersonation token for the process comes
    /// back as a non-zero handle.
    /// </summary>
    private bool CouldOpenCertificate(int pid)
    {
      return WindowsTokenService.GetProcessTokenForImpersonation(pid) != IntPtr.Zero;
    }
}
