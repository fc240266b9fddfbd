/*
 * Decides whether the parental control view is replaced by a password page, and tells listeners
 * when that decision may have changed. The decision is read fresh each time ShouldShowReplacement
 * is queried, from the application's password protection settings and the auth manager's skip
 * flag. The auth manager's skip and skip-reset events only raise ShouldShowReplacementChanged, so
 * consumers must query the property again to get the new value.
 */
using System;
using System.Windows;
using NorveVia.Kis.UI.ParentalControl.View.PasswordProtection;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Wpf.ViewReplacement;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
    using PasswordProtection = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.PasswordProtection;
    public sealed class ParentalControlPasswordProtectedViewReplacementController : IViewReplacementController
    {
        private readonly ParentalControlAuthManager _authManager;
        private readonly ICompatibilityLayerSettings<Settings> _applicationSettingsController;

        /// <summary>
        /// The factory creates the password page on the first access to Value, and the same
        /// instance is returned after that.
        /// </summary>
        public Lazy<FrameworkElement> ReplacementView { get; private set; }
        public bool ShouldShowReplacement 
        {
            // The order of checks matters: a skipped password creation hides the replacement
            // whatever the settings say. Otherwise the replacement is shown when protection is off
            // or does not cover parental control management. When protection does cover it, the
            // replacement is shown only if some ACL entry allows managing parental control. For
            // example, protection on with no such ACL entry gives false.
            get
            {
                if (_authManager.IsPasswordCreationSkipped)
                    return false;

                PasswordProtection passwordProtectionSettings = ((ISettings<Settings>)_applicationSettingsController).GetSettings().PasswordProtection;

                if (!passwordProtectionSettings.IsEnabled() || !passwordProtectionSettings.Areas.ManageParentControl.Value)
                    return true;

                foreach (PrincipalAllowedAreas principalSettings in passwordProtectionSettings.Acl.Value)
                {
                    if (principalSettings.AllowedAreas.ManageParentControl)
                        return true;
                }

                return false;
            }
        }

        public ParentalControlPasswordProtectedViewReplacementController(IPlatformSettingsManager settingsManager,
                                                                         ParentalControlAuthManager authManager, 
                                                                         Func<PasswordPage> passwordViewFactory)
        {
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(authManager);
            Guard.ArgumentIsNotNull(passwordViewFactory);

            _authManager = authManager;
            _applicationSettingsController = settingsManager.ApplicationSettings;
            ReplacementView = new Lazy<FrameworkElement>(passwordViewFactory);
            SubsribeToParentalControlAuthManagerEvents(_authManager);
        }

        public event EventHandler ShouldShowReplacementChanged;

        private void SubsribeToParentalControlAuthManagerEvents(ParentalControlAuthManager authManager)
        {
            // Both events go to one handler. The second argument to Wrap is the callback that
            // removes the handler from that same event.
            authManager.PasswordCreatingSkiped += WeakEventHandler.Wrap(OnPasswordCreatingSkipedChanged, (handler) => authManager.PasswordCreatingSkiped -= handler);
            authManager.PasswordCreationSkipReset += WeakEventHandler.Wrap(OnPasswordCreatingSkipedChanged, (handler) => authManager.PasswordCreationSkipReset -= handler);
        }

        private void OnPasswordCreatingSkipedChanged(object sender, EventArgs e)
        {
            RaiseShouldShowReplacementChanged();
        }

        private void RaiseShouldShowReplacementChanged()
        {
            ShouldShowReplacementChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
