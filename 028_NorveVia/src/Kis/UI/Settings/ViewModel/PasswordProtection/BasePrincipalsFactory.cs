using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.PasswordProtection
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

    /// <summary>
    /// Makes the view models of the password-protection principals; each product maps the principal
    /// kinds to its own view models (Kis and Kes register theirs).
    /// </summary>
    public abstract class BasePrincipalsFactory
    {
        protected readonly IUnityContainer _container;

        protected BasePrincipalsFactory(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);
            _container = container;
        }

        public abstract PrincipalSettingsViewModelBase CreatePrincipal(ICompatibilityLayerSettings<Settings> applicationSettingsController, PrincipalAllowedAreas principal);

        public abstract PrincipalSettingsViewModelBase CreatePrincipal(ICompatibilityLayerSettings<Settings> applicationSettingsController, CustomProtectionSettings principal);

        public abstract PrincipalSettingsViewModelBase CreateEmptyPrincipal(ICompatibilityLayerSettings<Settings> applicationSettingsController);

        public abstract PrincipalSettingsViewModelBase CreateEveryonePrincipal(ICompatibilityLayerSettings<Settings> applicationSettingsController);

        public abstract PrincipalSettingsViewModelBase CreateKlAdminPrincipal(ICompatibilityLayerSettings<Settings> applicationSettingsController);

        /// <summary>
        /// Resolves the principal view model from the container with the settings and the principal
        /// handed to its constructor.
        /// </summary>
        protected TPrincipal CreatePrincipal<TPrincipal>(ICompatibilityLayerSettings<Settings> applicationSettingsController, PrincipalAllowedAreas principal)
            where TPrincipal : PrincipalSettingsViewModelBase
        {
            Guard.ArgumentIsNotNull(applicationSettingsController);
            return _container.Resolve<TPrincipal>(
                new DependencyOverride<ICompatibilityLayerSettings<Settings>>(applicationSettingsController),
                new DependencyOverride<PrincipalAllowedAreas>(principal));
        }
    }
}
