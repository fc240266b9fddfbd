/*
 * Creates the principal view models for password protection settings. Each overload picks a
 * concrete KES view model type: a regular principal, the everyone principal or the KlAdmin
 * principal. It passes that type to the base CreatePrincipal<T> together with the settings
 * controller and either the given PrincipalAllowedAreas or a new blank one. The
 * CustomProtectionSettings overload instead constructs its view model directly, with services
 * resolved from the container.
 */
using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.PasswordProtection;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Settings.ViewModel.PasswordProtection
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

    public sealed class KesPrincipalsFactory : BasePrincipalsFactory
    {
        /// <summary>
        /// The container goes to the base class, which keeps it as _container; the direct
        /// construction below resolves services from it.
        /// </summary>
        public KesPrincipalsFactory(IUnityContainer container)
            : base(container)
        {
        }

        public override PrincipalSettingsViewModelBase CreatePrincipal(ICompatibilityLayerSettings<Settings> applicationSettingsController, PrincipalAllowedAreas principal)
        {
            // Wraps an existing principal's allowed areas in the regular KES principal view model.
            return CreatePrincipal<KesPrincipalSettingsViewModel>(applicationSettingsController, principal);
        }

        public override PrincipalSettingsViewModelBase CreateEmptyPrincipal(ICompatibilityLayerSettings<Settings> applicationSettingsController)
        {
            // A blank PrincipalAllowedAreas gives a regular principal with nothing filled in yet.
            var newPrincipal = new PrincipalAllowedAreas();
            return CreatePrincipal<KesPrincipalSettingsViewModel>(applicationSettingsController, newPrincipal);
        }

        public override PrincipalSettingsViewModelBase CreateEveryonePrincipal(ICompatibilityLayerSettings<Settings> applicationSettingsController)
        {
            var newPrincipal = new PrincipalAllowedAreas();
            // The everyone principal also starts from blank areas; only the view model type
            // differs from CreateEmptyPrincipal.
            return CreatePrincipal<KesEveryonePrincipalSettingsViewModel>(applicationSettingsController, newPrincipal);
        }

        public override PrincipalSettingsViewModelBase CreateKlAdminPrincipal(ICompatibilityLayerSettings<Settings> applicationSettingsController)
        {
            var newPrincipal = new PrincipalAllowedAreas();
            // Same blank start as above, but wrapped in the KlAdmin view model type.
            return CreatePrincipal<KesKlAdminPrincipalSettingsViewModel>(applicationSettingsController, newPrincipal);
        }

        public override PrincipalSettingsViewModelBase CreatePrincipal(ICompatibilityLayerSettings<Settings> applicationSettingsController, CustomProtectionSettings principal)
        {
            // Bypasses the generic helper: it resolves the back navigation service and the
            // password hasher on each call and passes null as the first constructor argument.
            return new KesPrincipalSettingsViewModel(null, _container.Resolve<BackNavigationService>(), applicationSettingsController, _container.Resolve<NorveVia.Platform.NativeInterop.Eka.PasswordProtection.PasswordHasher>(), principal);
        }
    }
}
