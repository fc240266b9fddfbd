/*
 * Edits one authorization principal: the areas it may use and, in custom user mode, its login and
 * password. AllowedAreas is the working set. The boolean properties read and toggle membership in
 * it, and a collection-change handler refreshes the no-permissions warning. NewPassword feeds
 * Password through an event subscribed in the constructor. SaveChanges validates the name and the
 * area selection, snapshots the areas, and then either stores a custom principal or defers to the
 * base class. A custom principal is stored with a salted hash, added or replaced by
 * case-insensitive login, and pushed through the settings controller.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security;
using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Enums.PasswordValidation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Platform.Views.PasswordProtection.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.PasswordProtection;
using AllowedAreas = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.AllowedAreas;
using CustomProtectionSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.CustomProtectionSettings;
using PrincipalAllowedAreas = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.PrincipalAllowedAreas;
using SharedStringExtensions = NorveVia.UI.Core.SharedStringExtensions;
using SettingsExtensions = NorveVia.UI.Platform.Services.Settings.SettingsExtensions;
using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
using UIPrincipalType = NorveVia.Kis.UI.PasswordProtection.UIPrincipalType;

namespace NorveVia.Kis.UI.Settings.ViewModel.PasswordProtection
{
    /// <summary>
    /// ViewModel класс для работы с настройками субъектов авторизации из интерфейса КИС.
    /// </summary>
    public class KesPrincipalSettingsViewModel : PrincipalSettingsViewModelBase
    {
        /// <summary>
        /// Used only when SaveChanges has to store a new password hash and salt.
        /// </summary>
        private readonly PasswordHasher _passwordHasher;

        /// <summary>
        /// Set by ValidateData when no area is chosen, and cleared as soon as any area is toggled
        /// through TrySetArea.
        /// </summary>
        private bool _noPermissionsSelected;

        // user password field
        private SecureString _password;

        public KesPrincipalSettingsViewModel(
            PrincipalAllowedAreas principalSettings,
            BackNavigationService backNavigationService,
            ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> applicationSettings,
            PasswordHasher passwordHasher,
            CustomProtectionSettings customPrincipal)
            : base(principalSettings, backNavigationService, applicationSettings, customPrincipal)
        {
            _passwordHasher = Guard.EnsureArgumentIsNotNull(passwordHasher);
            // Created here, before the subscription below, so Password always follows this one
            // instance.
            NewPassword = new NewPasswordViewModel();
            NewPassword.PasswordConfirmedChanged += OnNewPasswordChanged;
            // The handler only raises a notification and does not reset the flag, so the warning
            // clears through TrySetArea rather than here.
            AllowedAreas.CollectionChanged += OnPrincipalAreasCollectionChanged;
        }

        public bool ExitPolicy
        {
            get
            {
                return AllowedAreas.Contains(PasswordAreas.ExitPolicy);
            }

            set
            {
                TrySetArea(PasswordAreas.ExitPolicy, value);
                RaisePropertyChanged(nameof(ExitPolicy));
            }
        }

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
        /// Backs the "no permissions" warning and is also the second condition in ValidateData.
        /// </summary>
        public bool NoPermissionsSelected
        {
            get
            {
                return _noPermissionsSelected;
            }

            set
            {
                _noPermissionsSelected = value;
                RaisePropertyChanged(nameof(NoPermissionsSelected));
            }
        }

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

        public bool ExportSettings
        {
            get => AllowedAreas.Contains(PasswordAreas.ExportSettings);

            set
            {
                TrySetArea(PasswordAreas.ExportSettings, value);
                RaisePropertyChanged(nameof(ExportSettings));
            }
        }

        public NewPasswordViewModel NewPassword { get; private set; }

        /// <summary>
        /// Holds the password that will be hashed. It is an empty SecureString while NewPassword is
        /// invalid, and null until the first password change arrives.
        /// </summary>
        public SecureString Password
        {
            get
            {
                return _password;
            }

            set
            {
                _password = value;
                RaisePropertyChanged(nameof(Password));
                RaiseCanConfirmChanged();
            }
        }

        /// <summary>
        /// Only StartFDERecovery and ExportSettings are copied onto _principalSettings here.
        /// </summary>
        protected override void SaveAdditionalChanges()
        {
            _principalSettings.AllowedAreas.StartFDERecovery = AllowedAreas.Contains(PasswordAreas.StartFDERecovery);
            _principalSettings.AllowedAreas.ExportSettings = AllowedAreas.Contains(PasswordAreas.ExportSettings);
        }

        /// <summary>
        /// Returns false and changes nothing when validation fails; the name and area errors are
        /// reported through their flags.
        /// </summary>
        protected override bool SaveChanges()
        {
            if (!ValidateData())
            {
                return false;
            }

            // Builds all eleven area flags from the current selection, so any area that is not
            // selected is saved as false.
            var allowedAreas = new AllowedAreas
                                   {
                                       StopProtection = AllowedAreas.Contains(PasswordAreas.StopProtection),
                                       RemoveLicense = AllowedAreas.Contains(PasswordAreas.RemoveLicense),
                                       Uninstall = AllowedAreas.Contains(PasswordAreas.Uninstall),
                                       OpenReports = AllowedAreas.Contains(PasswordAreas.OpenReports),
                                       RestoreFromBackup = AllowedAreas.Contains(PasswordAreas.RestoreFromBackup),
                                       ExitApplication = AllowedAreas.Contains(PasswordAreas.ExitApplication),
                                       SaveSettings = AllowedAreas.Contains(PasswordAreas.SaveSettings),
                                       ExitPolicy = AllowedAreas.Contains(PasswordAreas.ExitPolicy),
                                       StopControl = AllowedAreas.Contains(PasswordAreas.StopControl),
                                       StartFDERecovery = AllowedAreas.Contains(PasswordAreas.StartFDERecovery),
                                       ExportSettings = AllowedAreas.Contains(PasswordAreas.ExportSettings)
                                   };

            // Only custom users are stored in the custom protection list; other principal kinds go
            // through the base save.
            if (IsCustomUserMode)
            {
                // Password problems are checked before any settings object is touched, so a
                // rejected save leaves the list unchanged.
                if (!IsPasswordValid())
                {
                    NewPassword.ShowPasswordRules();
                    return false;
                }

                // -1 means the principal is appended; any other value is the slot to overwrite.
                int existingCustomProtectionIndex = -1;

                if (CustomProtection == null)
                {
                    CustomProtection = new CustomProtectionSettings();
                }
                else
                {
                    // Searches with the login stored before this edit, because Login is
                    // overwritten a few lines below. Example: when "ops" is renamed to "ops2", the
                    // "ops" slot is found and replaced.
                    existingCustomProtectionIndex =
                        _passwordProtectionSettings.CustomProtection.Value.IndexOf(
                            p => SharedStringExtensions.IsIgnoreCaseEquals(p.Login, CustomProtection.Login));
                }

                // A null name is stored as an empty login.
                CustomProtection.Login = Name ?? string.Empty;
                CustomProtection.AllowedAreas = allowedAreas;

                // A hash is computed for a new principal, or in edit mode only when a password was
                // typed. An empty field in edit mode keeps the existing hash and salt.
                if (!IsEditMode || !SecureStringExtensions.IsNullOrEmpty(Password))
                {
                    string passwordHash = null;
                    string salt = null;
                    bool hashCalculated = _passwordHasher.CreateHash(Password, out passwordHash, out salt);

                    CustomProtection.PasswordSalt = salt;
                    CustomProtection.PasswordHash = passwordHash;
                }

                if (existingCustomProtectionIndex == -1)
                {
                    _passwordProtectionSettings.CustomProtection.Value.Add(CustomProtection);
                }
                else
                {
                    _passwordProtectionSettings.CustomProtection.Value[existingCustomProtectionIndex] = CustomProtection;
                }

                // Writes the whole password protection block back, so the changed list and any
                // other pending protection changes are applied together.
                SettingsExtensions.Apply(_applicationSettingsController, s => s.PasswordProtection = _passwordProtectionSettings);

                return true;
            }
            else
            {
                return base.SaveChanges();
            }
        }

        /// <summary>
        /// Both checks run before returning, so the name error and the no-permissions warning can
        /// show at the same time.
        /// </summary>
        private bool ValidateData()
        {
            IsNameInvalid = !CheckIsNameValid();
            NoPermissionsSelected = !AllowedAreas.Any();

            return !IsNameInvalid && !NoPermissionsSelected;
        }

        /// <summary>
        /// Clears the warning before delegating, even if the base class then refuses the change.
        /// </summary>
        protected override bool TrySetArea(PasswordAreas area, bool enabled)
        {
            NoPermissionsSelected = false;
            return base.TrySetArea(area, enabled);
        }

        protected string KlAdminName { get; private set; }

        /// <summary>
        /// Locks the property of every area marked Mandatory in settings, including properties
        /// declared in the base class. The names must match the bound property names.
        /// </summary>
        protected override void CollectLockedProperties(List<string> lockedProperties)
        {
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
        /// Adds only the four areas this class exposes as properties, taking each one from the
        /// stored flag for the principal.
        /// </summary>
        protected override void FillAdditionalAreas(AllowedAreas allowedAreas)
        {
            if (allowedAreas.ExitPolicy)
            {
                AllowedAreas.Add(PasswordAreas.ExitPolicy);
            }

            if (allowedAreas.StartFDERecovery)
            {
                AllowedAreas.Add(PasswordAreas.StartFDERecovery);
            }

            if (allowedAreas.StopControl)
            {
                AllowedAreas.Add(PasswordAreas.StopControl);
            }

            if (allowedAreas.ExportSettings)
            {
                AllowedAreas.Add(PasswordAreas.ExportSettings);
            }
        }

        /// <summary>
        /// Only an empty name blocks confirmation; password and area checks run later, in
        /// SaveChanges.
        /// </summary>
        protected override bool CanConfirmChanges()
        {
            return !string.IsNullOrEmpty(Name);
        }

        /// <summary>
        /// A name is invalid only in custom user mode when it matches an existing custom login or
        /// KlAdminName, ignoring case, unless it is the login of the principal being edited.
        /// Example: adding "Ops" while "ops" exists is invalid; editing "ops" and keeping "OPS" is
        /// valid.
        /// </summary>
        protected override bool CheckIsNameValid()
        {
            string name = Name ?? string.Empty;
            int customIndex = FindCustomPrincipalIndexByName(name);
            bool adding = IsCustomUserMode
                          && (customIndex != -1 || SharedStringExtensions.IsIgnoreCaseEquals(name, KlAdminName))
                          && (!IsEditMode || !SharedStringExtensions.IsIgnoreCaseEquals(name, CustomProtection?.Login));

            return !adding;
        }

        /// <summary>
        /// Returns the first custom principal whose login matches ignoring case, or -1 when none
        /// does.
        /// </summary>
        private int FindCustomPrincipalIndexByName(string name)
        {
            return _passwordProtectionSettings.CustomProtection.Value.IndexOf(
                p => SharedStringExtensions.IsIgnoreCaseEquals(p.Login, name));
        }

        /// <summary>
        /// In edit mode an empty password is accepted and means "keep the current password".
        /// </summary>
        private bool IsPasswordValid()
        {
            return NewPassword.IsPasswordValid
                   || (IsEditMode && NewPassword.PasswordState == PasswordState.Empty);
        }

        /// <summary>
        /// An invalid or incomplete new password is passed on as an empty SecureString rather than
        /// a partial value.
        /// </summary>
        private void OnNewPasswordChanged(object o, EventArgs e)
        {
            Password = NewPassword.IsPasswordValid ? NewPassword.Password.ToSecureString() : new SecureString();
        }

        /// <summary>
        /// Lets a binding on NoPermissionsSelected re-read the flag whenever the area set changes.
        /// </summary>
        private void OnPrincipalAreasCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged(nameof(NoPermissionsSelected));
        }
    }
}
