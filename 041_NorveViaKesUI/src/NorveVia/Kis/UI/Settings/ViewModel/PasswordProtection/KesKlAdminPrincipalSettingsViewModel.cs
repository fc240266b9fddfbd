/*
 * Models the built-in administrator principal. Its name is fixed to KlAdminName, it cannot be
 * edited or renamed, and every area is always granted. FillChildAreas is overridden so any refill
 * replaces the allowed set with AllAreas.
 */
using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Platform.Services.Settings;
using PasswordHasher = NorveVia.Platform.NativeInterop.Eka.PasswordProtection.PasswordHasher;
using PrincipalAllowedAreas = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.PrincipalAllowedAreas;
using UIPrincipalType = NorveVia.Kis.UI.PasswordProtection.UIPrincipalType;

namespace NorveVia.Kis.UI.Settings.ViewModel.PasswordProtection
{
    /// <summary>
    /// ViewModel of the built-in administrator principal: read-only, with every area allowed.
    /// </summary>
    public sealed class KesKlAdminPrincipalSettingsViewModel : KesPrincipalSettingsViewModel
    {
        public KesKlAdminPrincipalSettingsViewModel(
            PrincipalAllowedAreas principalSettings,
            BackNavigationService backNavigationService,
            ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> applicationSettings,
            PasswordHasher passwordHasher)
            : base(principalSettings, backNavigationService, applicationSettings, passwordHasher, null)
        {
            // The name is set before the areas are filled, so the view shows the administrator's
            // name together with the full area set.
            Name = KlAdminName;
            // Calls the override below, which replaces whatever AllowedAreas the base constructor
            // loaded with every area.
            FillChildAreas();
        }

        public override bool ChangeUserCommandAvailable => false;

        public override bool IsReadOnly => true;

        public override UIPrincipalType PrincipalType => UIPrincipalType.Admin;

        protected override void FillChildAreas()
        {
            // Clears first so that areas loaded earlier are not added a second time by AddRange.
            AllowedAreas.Clear();
            AllowedAreas.AddRange(AllAreas);
        }
    }
}
