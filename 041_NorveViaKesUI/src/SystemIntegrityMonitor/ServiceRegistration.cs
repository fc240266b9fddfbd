using NorveVia.UI.Common.IoC;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Kes.UI.SystemIntegrityMonitor
{
    /// <summary>
    /// The system integrity monitor's own registrations, which KesUiModule hands the container to: the launcher that
    /// its settings view model takes, and the settings page the launcher shows with that view model. The rules list
    /// and rule editor pages get their view models from the launcher itself.
    /// </summary>
    public static class ServiceRegistration
    {
        public static void Register(IUnityContainer container)
        {
            container.RegisterType<Services.ISystemIntegrityMonitorViewLauncher, Services.SystemIntegrityMonitorViewLauncher>(LifetimeType.Singleton);
            container.RegisterViewAndViewModelFactory<Settings.View.Protection.SystemIntegrityMonitor.SystemIntegrityMonitorSettingsPage,
                Settings.ViewModel.Protection.SystemIntegrityMonitor.SystemIntegrityMonitorSettingsViewModel>();
        }
    }
}
