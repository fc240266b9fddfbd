using NorveVia.UI.Common.IoC;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Kes.UI.EnterpriseApplicationControl
{
    /// <summary>
    /// The application control's own registrations, which KesUiModule hands the container to: the launcher that the
    /// navigator and the settings view model take, and the two pages the launcher shows, each with its view model.
    /// </summary>
    public static class ServiceRegistration
    {
        public static void Register(IUnityContainer container)
        {
            container.RegisterType<Services.IEnterpriseApplicationControlViewLauncher, Services.EnterpriseApplicationControlViewLauncher>(LifetimeType.Singleton);
            container.RegisterViewAndViewModelFactory<Settings.View.Protection.EnterpriseApplicationControl.EnterpriseApplicationControlSettingsPage,
                Settings.ViewModel.Protection.EnterpriseApplicationControl.EnterpriseApplicationControlSettingsViewModel>();
            container.RegisterViewAndViewModelFactory<Settings.View.Protection.EnterpriseApplicationControl.RegistryApplicationListPage,
                Settings.ViewModel.Protection.EnterpriseApplicationControl.RegistryApplicationListViewModel>();
        }
    }
}
