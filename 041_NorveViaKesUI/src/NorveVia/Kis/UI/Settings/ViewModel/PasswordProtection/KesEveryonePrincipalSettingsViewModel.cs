/*
 * Edits which password-protected areas stay open to the Everyone principal, using reversed logic.
 * An area counts as allowed for Everyone when its protection flag in
 * _passwordProtectionSettings.Areas is false. FillAdditionalChildAreas reads the flags into
 * AllowedAreas, and the boolean properties show and change membership in that collection.
 * SaveAdditionalChanges writes the negated membership back, so load and save must agree on the
 * inversion. CollectLockedProperties lists the properties whose area is marked Mandatory in
 * settings.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.PasswordProtection
{
    /// <summary>
    /// ViewModel for specific 'Everyone' KES settings. Override base class's properties that listed as "can be set"
    /// for everyone principals such as FDE Recovery because in evvivo.admin every incoming settings applied to everyone.
    /// </summary>
    public sealed class KesEveryonePrincipalSettingsViewModel : EveryonePrincipalSettingsViewModel
    {
        /// <summary>
        /// Adds no state of its own; all three dependencies go straight to
        /// EveryonePrincipalSettingsViewModel.
        /// </summary>
        public KesEveryonePrincipalSettingsViewModel(
            PrincipalAllowedAreas principalSettings,
            BackNavigationService backNavigationService,
            ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> applicationSettings)
            : base(principalSettings, backNavigationService, applicationSettings)
        {
        }

        /// <summary>
        /// Checked means the area is in AllowedAreas, which for Everyone means password protection
        /// for exit policy is off.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        public bool ExitPolicy
        {
            get
            {
                // Always reads live membership, so the value follows AllowedAreas even if it was
                // changed through another property.
                return AllowedAreas.Contains(PasswordAreas.ExitPolicy);
            }

            set
            {
                TrySetArea(PasswordAreas.ExitPolicy, value);
                // Raised whether or not TrySetArea accepted the change, so a binding re-reads the
                // getter and shows the real membership.
                RaisePropertyChanged(nameof(ExitPolicy));
            }
        }

        /// <summary>
        /// Same pattern as ExitPolicy, for starting FDE recovery without a password.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        public bool StartFDERecovery
        {
            get
            {
                return AllowedAreas.Contains(PasswordAreas.StartFDERecovery);
            }

            set
            {
                TrySetArea(PasswordAreas.StartFDERecovery, value);
                RaisePropertyChanged(nameof(StartFDERecovery));
            }
        }

        /// <summary>
        /// Same pattern as ExitPolicy, for the stop-control area.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        public bool StopControl
        {
            get
            {
                return AllowedAreas.Contains(PasswordAreas.StopControl);
            }

            set
            {
                TrySetArea(PasswordAreas.StopControl, value);
                RaisePropertyChanged(nameof(StopControl));
            }
        }

        /// <summary>
        /// Same pattern as ExitPolicy, for exporting settings.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        public bool ExportSettings
        {
            get => AllowedAreas.Contains(PasswordAreas.ExportSettings);

            set
            {
                TrySetArea(PasswordAreas.ExportSettings, value);
                RaisePropertyChanged(nameof(ExportSettings));
            }
        }

        /// <summary>
        /// Adds the name of each property whose area is marked Mandatory in settings. The names
        /// must match the property names exactly, which nameof enforces, including properties
        /// declared in the base class.
        /// </summary>
        protected override void CollectLockedProperties(List<string> lockedProperties)
        {
            // Example: if ExitPolicy.Mandatory is true, "ExitPolicy" is added to the list.
            if (_passwordProtectionSettings.Areas.ExitPolicy.Mandatory)
            {
                lockedProperties.Add(nameof(ExitPolicy));
            }

            if (_passwordProtectionSettings.Areas.StartFDERecovery.Mandatory)
            {
                lockedProperties.Add(nameof(StartFDERecovery));
            }

            if (_passwordProtectionSettings.Areas.StopControl.Mandatory)
            {
                lockedProperties.Add(nameof(StopControl));
            }

            // StopProtection and the following properties come from the base class but are locked
            // by the same Mandatory rule.
            if (_passwordProtectionSettings.Areas.StopProtection.Mandatory)
            {
                lockedProperties.Add(nameof(StopProtection));
            }

            if (_passwordProtectionSettings.Areas.RemoveLicense.Mandatory)
            {
                lockedProperties.Add(nameof(RemoveLicense));
            }

            if (_passwordProtectionSettings.Areas.OpenReports.Mandatory)
            {
                lockedProperties.Add(nameof(OpenReports));
            }

            if (_passwordProtectionSettings.Areas.RestoreFromBackup.Mandatory)
            {
                lockedProperties.Add(nameof(RestoreFromBackup));
            }

            if (_passwordProtectionSettings.Areas.ExitApplication.Mandatory)
            {
                lockedProperties.Add(nameof(ExitApplication));
            }

            if (_passwordProtectionSettings.Areas.SaveSettings.Mandatory)
            {
                lockedProperties.Add(nameof(SaveSettings));
            }

            if (_passwordProtectionSettings.Areas.ExportSettings.Mandatory)
            {
                lockedProperties.Add(nameof(ExportSettings));
            }
        }

        /// <summary>
        /// Adds one of these five areas only when its protection flag is false. Example:
        /// StopControl.Value true (protected) leaves StopControl out, so its checkbox starts
        /// unchecked.
        /// </summary>
        protected override void FillAdditionalChildAreas()
        {
            // The test is negated because Value means "password required", the opposite of
            // "allowed for Everyone".
            if (!_passwordProtectionSettings.Areas.ExitPolicy.Value)
            {
                AllowedAreas.Add(PasswordAreas.ExitPolicy);
            }

            if (!_passwordProtectionSettings.Areas.StartFDERecovery.Value)
            {
                AllowedAreas.Add(PasswordAreas.StartFDERecovery);
            }

            if (!_passwordProtectionSettings.Areas.StopControl.Value)
            {
                AllowedAreas.Add(PasswordAreas.StopControl);
            }

            if (!_passwordProtectionSettings.Areas.RestoreFromBackup.Value)
            {
                AllowedAreas.Add(PasswordAreas.RestoreFromBackup);
            }

            if (!_passwordProtectionSettings.Areas.ExportSettings.Value)
            {
                AllowedAreas.Add(PasswordAreas.ExportSettings);
            }
        }

        /// <summary>
        /// Writes the inverse of AllowedAreas back to the same five flags that
        /// FillAdditionalChildAreas reads, so an unchanged form saves the values it loaded.
        /// </summary>
        protected override void SaveAdditionalChanges()
        {
            // Example: the user checks ExitPolicy, Contains returns true, and Value becomes false,
            // so no password is asked for that area.
            _passwordProtectionSettings.Areas.ExitPolicy.Value = !AllowedAreas.Contains(PasswordAreas.ExitPolicy);
            _passwordProtectionSettings.Areas.StartFDERecovery.Value = !AllowedAreas.Contains(PasswordAreas.StartFDERecovery);
            _passwordProtectionSettings.Areas.StopControl.Value = !AllowedAreas.Contains(PasswordAreas.StopControl);
            _passwordProtectionSettings.Areas.RestoreFromBackup.Value = !AllowedAreas.Contains(PasswordAreas.RestoreFromBackup);
            _passwordProtectionSettings.Areas.ExportSettings.Value = !AllowedAreas.Contains(PasswordAreas.ExportSettings);
        }
    }
}
