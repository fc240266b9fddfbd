using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.Kis.UI.Services.Factory;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.ApplicationControl.Service.ApplicationActivity;

/// <summary>
/// Builds the view models of every application the product knows. Both calls block, so callers run
/// them off the UI thread.
/// </summary>
public sealed class ApplicationListBuilder
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationControl");
    private static readonly TimeSpan StartupInfoPollInterval = TimeSpan.FromMilliseconds(100);
    private readonly IApplicationInfoProvider _applicationInfoProvider;
    private readonly ApplicationInfoViewModelFactory _applicationInfoViewModelFactory;

    public ApplicationListBuilder(IApplicationInfoProvider applicationInfoProvider, ApplicationInfoViewModelFactory applicationInfoViewModelFactory)
    {
        Guard.ArgumentIsNotNull(applicationInfoProvider);
        Guard.ArgumentIsNotNull(applicationInfoViewModelFactory);

        _applicationInfoProvider = applicationInfoProvider;
        _applicationInfoViewModelFactory = applicationInfoViewModelFactory;
    }

    /// <summary>
    /// A failed native query is traced and gives an empty list.
    /// </summary>
    public IEnumerable<ApplicationInfoViewModel> BuildApplicationList()
    {
        var resultCode = _applicationInfoProvider.GetApplicationList(out var applications);
        if (!resultCode.IsSuccess())
        {
            Tracer.TraceWarning($"Can not get application list ({resultCode})");
            return Enumerable.Empty<ApplicationInfoViewModel>();
        }

        return applications.Select(_applicationInfoViewModelFactory.CreateApplicationInfoViewModel);
    }

    /// <summary>
    /// Returns once the native side has read the startup entries, so IsStartup is meaningful.
    /// </summary>
    public void WaitStartupInfoAvailable()
    {
        while (!_applicationInfoProvider.IsStartupInfoInitialized())
        {
            Thread.Sleep(StartupInfoPollInterval);
        }
    }
}
