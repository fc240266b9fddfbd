/*
 * Turns a product installation state into the view model that shows that state. Most states are
 * resolved from the Unity container. Overrides supply the integration service, the tracer or the
 * manual install URL factory, and each state receives only the values it needs. Canceling and
 * installing states are created directly because they take no dependencies. Any other state value
 * throws UnexpectedValueException.
 */
using NorveVia.Kis.UI.Integration.ViewModel.StateViewModel;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using System;

namespace NorveVia.Kis.UI.SafeKids.Integration.ViewModel;

public sealed class SafeKidsIntegrationViewModelFactory {
    private readonly IUnityContainer _container;

    public SafeKidsIntegrationViewModelFactory(IUnityContainer container) {
        Guard.ArgumentIsNotNull(container);

        _container = container;
    }

    /// <summary>
    /// Only the switch uses the arguments. For example, installManualUrlFactory is used only for
    /// DownloadingFailed and InstallingFailed, and Installed uses none of them.
    /// </summary>
    public BaseViewModel CreateStateViewModel(IKlProductIntegrationService integrationService,
                                              KlProductInstallationState installationState,
                                              ComponentTracer tracer,
                                              Func<string> installManualUrlFactory) {
        switch(installationState.State) {
            case ProductInstallationState.NotDownloaded:
                // OnType limits the overrides to this view model's own resolution, so other
                // objects the container builds for it do not receive these instances.
                return _container.Resolve<SafeKidsNotDownloadedViewModel>(
                    new DependencyOverrides {
                        { typeof(IKlProductIntegrationService), integrationService },
                        { typeof(ComponentTracer), tracer }
                    }.OnType<SafeKidsNotDownloadedViewModel>());
            case ProductInstallationState.Downloading:
                return _container.Resolve<DownloadingViewModel>(
                    new DependencyOverrides {
                        { typeof(ComponentTracer), tracer },
                        { typeof(IKlProductIntegrationService), integrationService }
                    }.OnType<DownloadingViewModel>());
            case ProductInstallationState.CancelingDownload:
                // Built with new, so it gets no container-injected services.
                return new CancelingDownloadViewModel();
            case ProductInstallationState.DownloadingFailed:
                // Besides the tracer and service, this state also needs the factory for the manual
                // install link.
                return _container.Resolve<DownloadFailedViewModel>(
                    new DependencyOverrides {
                        { typeof(ComponentTracer), tracer },
                        { typeof(IKlProductIntegrationService), integrationService },
                        { typeof(Func<string>), installManualUrlFactory }
                    }.OnType<DownloadFailedViewModel>());
            case ProductInstallationState.ReadyToInstall:
                return _container.Resolve<ReadyToInstallViewModel>(
                    new DependencyOverrides {
                        { typeof(ComponentTracer), tracer },
                        { typeof(IKlProductIntegrationService), integrationService }
                    }.OnType<ReadyToInstallViewModel>());
            case ProductInstallationState.Installed:
                // Resolved without overrides, so the caller's service and tracer are not passed
                // on.
                return _container.Resolve<SafeKidsInstalledViewModel>();
            case ProductInstallationState.InstallingFailed:
                // Only the manual install URL factory is supplied here, not the tracer or the
                // integration service.
                return _container.Resolve<InstallationFailedViewModel>(
                    new DependencyOverride<Func<string>>(() => installManualUrlFactory).OnType<InstallationFailedViewModel>());
            case ProductInstallationState.Installing:
                return new InstallingViewModel();
            default:
                // Reached for any state not listed above.
                throw new UnexpectedValueException(installationState.State);
        }
    }
}
