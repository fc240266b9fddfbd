/*
 * Resolves split tunneling view models from the Unity container, each time overriding one
 * constructor dependency with the given settings object so the created view model works on that
 * instance instead of a container registration.
 */
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Ksde.UI.Settings.ViewModel.SplitTunneling
{
    public sealed class SplitTunnelingViewModelsFactory
    {
        private readonly IUnityContainer _container;

        public SplitTunnelingViewModelsFactory(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));

            _container = container;
        }

        public ApplicationsListViewModel CreateApplicationsListViewModel(ICommitableConfigurableValue<VpnClientSettings> settings)
        {
            // Resolve creates the list view model around the caller's settings wrapper;
            // SplitTunnelingSettingsViewModel calls this again after each settings replacement.
            return _container.Resolve<ApplicationsListViewModel>(new DependencyOverride<ICommitableConfigurableValue<VpnClientSettings>>(settings));
        }

        public SplitTunnelingAddApplicationsViewModel CreateSplitTunnelingAddApplicationsViewModel(ICommitableConfigurableValue<VpnClientSettings> settings)
        {
            return _container.Resolve<SplitTunnelingAddApplicationsViewModel>(new DependencyOverride<ICommitableConfigurableValue<VpnClientSettings>>(settings));
        }

        public ApplicationItemViewModel CreateApplicationItemViewModel(ApplicationSettings settings)
        {
            // Overrides the ApplicationSettings dependency so each item view model wraps the entry
            // passed in.
            return _container.Resolve<ApplicationItemViewModel>(new DependencyOverride<ApplicationSettings>(settings));
        }
    }
}
