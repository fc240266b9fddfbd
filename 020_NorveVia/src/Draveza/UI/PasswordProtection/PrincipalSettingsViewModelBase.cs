/*
 * Backs an editor for one principal's password-protection permissions, meaning which guarded areas
 * a user, a group or a custom login may reach. The constructor loads either a SID-based ACL entry
 * or a custom login entry, fills the AllowedAreas collection from its flags, and sets up a picker
 * command that can swap the principal. The boolean area properties read and toggle that collection
 * through TrySetArea. SaveChanges writes the collection back as flags, inserts or replaces the
 * entry in the password-protection ACL and applies the section through the settings controller.
 * Subclasses add their own areas through FillAdditionalAreas and SaveAdditionalChanges.
 */
using NorveVia.Kis.UI.DirectoryObjectPicker.Interactivity;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Visuals.LockableExtensions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Principal;
using System.Windows.Input;

namespace NorveVia.Kis.UI.PasswordProtection
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

    public abstract class PrincipalSettingsViewModelBase :
        LazyBasePolicyViewModel, IConfirmCommandTarget
    {
        /// <summary>
        /// The ACL entry being edited. It is null in custom-user mode, and the picker command
        /// replaces it when another principal is chosen.
        /// </summary>
        protected PrincipalAllowedAreas _principalSettings;
        /// <summary>
        /// Binary form of the well-known World (Everyone) SID, built once in the constructor and
        /// compared byte by byte in IsPrincipalEveryone.
        /// </summary>
        protected byte[] _everyoneBinarySid;

        /// <summary>
        /// Password-protection section read once in the constructor. SaveChanges changes its Acl
        /// list in place and then applies the whole section.
        /// </summary>
        protected readonly NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.PasswordProtection _passwordProtectionSettings;
        protected readonly ICompatibilityLayerSettings<Settings> _applicationSettingsController;
        private readonly BackNavigationService _backNavigationService;

        private bool _isSelected;
        private string _name;
        private bool _isCustomUserMode;
        private bool _isNameInvalid;

        protected static readonly ComponentTracer Tracer = ComponentTracer.Get("PasswordProtection");

        /// <summary>
        /// When principalSettings is null, customPrincipal's Login and AllowedAreas are read
        /// unconditionally, so a custom entry must be supplied in that case.
        /// </summary>
        protected PrincipalSettingsViewModelBase(PrincipalAllowedAreas principalSettings, BackNavigationService backNavigationService, ICompatibilityLayerSettings<Settings> applicationSettings, CustomProtectionSettings customPrincipal = null)
        {
            SelectUserRequestInteraction = new ConfirmationRequest<DirectoryObject>();
            AllowedAreas = new ObservableCollection<PasswordAreas>();
            AllAreas = new HashSet<PasswordAreas> { PasswordAreas.StopProtection, PasswordAreas.Uninstall, PasswordAreas.OpenReports, PasswordAreas.ExitApplication, PasswordAreas.SaveSettings, PasswordAreas.ExportSettings };
            _isNameInvalid = false;

            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService);
            _applicationSettingsController = Guard.EnsureArgumentIsNotNull(applicationSettings);
            _passwordProtectionSettings = _applicationSettingsController.GetSettings().PasswordProtection;
            _principalSettings = principalSettings;
            CustomProtection = customPrincipal;

            if (_principalSettings != null)
            {
                // ToList copies the stored SID bytes into a new list. The display name is looked
                // up only for a non-empty SID and is null otherwise.
                Sid = _principalSettings.Principal.Sid.ToList();
                _name = Sid.Any() ? PrincipalInfoProvider.GetPrincipalNameBySid(PrincipalInfoProvider.BinarySidToStringSid(Sid)) : null;
            }
            else
            {
                IsCustomUserMode = true;
                _name = customPrincipal.Login;
            }

            // Passing null as the domain is allowed for WorldSid, which needs no domain.
            var everyoneSId = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            _everyoneBinarySid = PrincipalInfoProvider.StringSidToBinarySid(everyoneSId.Value);

            // Example: a new, writable entry with an empty SID and no custom login gives false, so
            // CanChange lets the user pick a principal. A stored non-Everyone SID gives true. A
            // read-only view or a custom login always gives true.
            if (!IsReadOnly && string.IsNullOrEmpty(customPrincipal?.Login))
                IsEditMode = principalSettings?.Principal?.Sid.Any() == true && !IsEveryone;
            else
                IsEditMode = true;

            // The picker result goes down one of three paths: Everyone, a principal already in the
            // ACL, or a new principal.
            ChangeUserCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Start principal selection");
                SelectUserRequestInteraction.Raise(new DirectoryObject(),
                    result =>
                    {
                        var user = result.SelectedObjects.FirstOrDefault();

                        if (user is not null)
                        {
                            Tracer.TraceInformation($"Selected principal {user.Name}");

                            var binarySid = PrincipalInfoProvider.StringSidToBinarySid(user.Sid);
                            // For Everyone only Sid is switched. The edited entry and Name stay as
                            // they were, and listeners are told through UserChangedToEveryone.
                            if (IsPrincipalEveryone(binarySid))
                            {
                                Sid = _everyoneBinarySid;
                                UserChangedToEveryone?.Invoke(this, System.EventArgs.Empty);
                            }
                            else if (_passwordProtectionSettings!.Acl.Value.Contains(acl => acl.Principal.Sid.SequenceEqual(binarySid)))
                            {
                                Tracer.TraceInformation("Principal already known by settings, updating info");
                                _principalSettings = _passwordProtectionSettings.Acl.Value.Single(acl => acl.Principal.Sid.SequenceEqual(binarySid));
                                UpdateInfo(user.Sid);
                            }
                            else
                            {
                                Tracer.TraceInformation($"Create new principal settings");

                                // A new entry starts with a default AllowedAreas, and UpdateInfo
                                // then fills the collection from those flags.
                                var principal = new Principal();
                                principal.Sid.AddRange(binarySid);
                                _principalSettings = new PrincipalAllowedAreas() { AllowedAreas = new AllowedAreas(), Principal = principal };
                                UpdateInfo(user.Sid);
                            }
                        }
                        else
                        {
                            Tracer.TraceInformation($"No principals selected");
                        }
                    });
            });
            // The settings entry is used when present, otherwise the custom entry. Only the base
            // and additional areas are filled here.
            FillBaseAreas(_principalSettings?.AllowedAreas ?? CustomProtection.AllowedAreas);
        }
        public ICompatibilityLayerSettings<Settings> CurrentSettings => _applicationSettingsController;
        public bool HasSafeKids { get; protected set; }
        public virtual bool ChangeUserCommandAvailable => true;
        /// <summary>
        /// A custom entry, when one is set, decides the type even if ACL settings were also given.
        /// </summary>
        public virtual UIPrincipalType PrincipalType => CustomProtection != null ? UIPrincipalType.Custom : UIPrincipalType.System;
        public virtual bool IsReadOnly => false;
        public ConfirmationRequest<DirectoryObject> SelectUserRequestInteraction { get; }
        public ICommand ChangeUserCommand { get; set; }
        /// <summary>
        /// Binary SID of the current principal, which is the key used to find the entry in the ACL
        /// when saving and removing.
        /// </summary>
        public IList<byte> Sid { get; protected set; }
        public bool IsEveryone
            => IsPrincipalEveryone(Sid);
        public bool IsEditMode { get; protected set; }

        /// <summary>
        /// Raises a change only when the value actually differs.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                this.RaisePropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// The setter always raises both Name and CanConfirmChanged, because CanConfirm depends on
        /// the name.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                this.RaisePropertyChanged(nameof(Name));
                RaiseCanConfirmChanged();
            }
        }

        public bool IsNameInvalid
        {
            get => _isNameInvalid;
            set
            {
                _isNameInvalid = value;
                this.RaisePropertyChanged(nameof(IsNameInvalid));
            }
        }

        /// <summary>
        /// Each area property reflects membership in AllowedAreas. The setter raises its own change
        /// only when TrySetArea reports that the collection changed.
        /// </summary>
        public bool StopProtection
        {
            get
            {
                return AllowedAreas.Contains(PasswordAreas.StopProtection);
            }
            set
            {
                if (TrySetArea(PasswordAreas.StopProtection, value))
                    this.RaisePropertyChanged(nameof(StopProtection));
            }
        }
        /// <summary>
        /// RemoveLicense is not part of AllAreas, so checking it affects AllAllowed as shown there.
        /// </summary>
        public bool RemoveLicense
        {
            get
            {
                return AllowedAreas.Contains(PasswordAreas.RemoveLicense);
            }
            set
            {
                if (TrySetArea(PasswordAreas.RemoveLicense, value))
                    this.RaisePropertyChanged(nameof(RemoveLicense));
            }
        }

        public bool Uninstall
        {
            get
            {
                return AllowedAreas.Contains(PasswordAreas.Uninstall);
            }
            set
            {
                if (TrySetArea(PasswordAreas.Uninstall, value))
                    this.RaisePropertyChanged(nameof(Uninstall));
            }
        }

        public bool OpenReports
        {
            get
            {
                return AllowedAreas.Contains(PasswordAreas.OpenReports);
            }
            set
            {
                if (TrySetArea(PasswordAreas.OpenReports, value))
                    this.RaisePropertyChanged(nameof(OpenReports));
            }
        }

        public bool RestoreFromBackup
        {
            get
            {
                return AllowedAreas.Contains(PasswordAreas.RestoreFromBackup);
            }
            set
            {
                if (TrySetArea(PasswordAreas.RestoreFromBackup, value))
                    this.RaisePropertyChanged(nameof(RestoreFromBackup));
            }
        }

        public bool ExitApplication
        {
            get
            {
                return AllowedAreas.Contains(PasswordAreas.ExitApplication);
            }
            set
            {
                if (TrySetArea(PasswordAreas.ExitApplication, value))
                    this.RaisePropertyChanged(nameof(ExitApplication));
            }
        }

        public bool SaveSettings
        {
            get
            {
                return AllowedAreas.Contains(PasswordAreas.SaveSettings);
            }
            set
            {
                if (TrySetArea(PasswordAreas.SaveSettings, value))
                    this.RaisePropertyChanged(nameof(SaveSettings));
            }
        }

        /// <summary>
        /// CanConfirmChanged carries no data. Listeners re-read CanConfirm when it fires.
        /// </summary>
        public event System.EventHandler CanConfirmChanged;
        public event System.EventHandler UserChangedToEveryone;

        public bool CanConfirm => CanConfirmChanges();

        public ObservableCollection<PasswordAreas> AllowedAreas { get; }

        /// <summary>
        /// True for an empty collection. Example: after Everyone is removed, its areas are cleared,
        /// so this becomes true.
        /// </summary>
        public bool AllForbidden => AllowedAreas.Count == 0;

        /// <summary>
        /// Both sides are sorted before comparing, so order does not matter, but the counts must
        /// match. Example: the six AllAreas give true, and adding RemoveLicense makes seven against
        /// six, which gives false.
        /// </summary>
        public bool AllAllowed => AllowedAreas.OrderBy(e => e).SequenceEqual(AllAreas.OrderBy(e => e));

        public bool IsCustomUserMode
        {
            get
            {
                return _isCustomUserMode;
            }
            set
            {
                _isCustomUserMode = value;
                this.RaisePropertyChanged(nameof(IsCustomUserMode));
            }
        }

        /// <summary>
        /// Navigates back only when SaveChanges returns true. The base always returns true, but
        /// overrides may return false to keep the page open.
        /// </summary>
        public void Confirm()
        {
            if (SaveChanges())
            {
                _backNavigationService.GoBack();
            }
        }

        public void Cancel()
            => _backNavigationService.GoBack();

        /// <summary>
        /// An Everyone entry is not removed from the list. Its areas are cleared and saved, which
        /// leaves an entry with every flag false.
        /// </summary>
        public void RemovePrincipal()
        {
            var name = Name ?? string.Empty;
            Tracer.TraceInformation($"Removing principal {name}");

            if (IsEveryone)
            {
                AllowedAreas.Clear();
                SaveChanges();
                return;
            }

            // Custom logins are matched by name, because these entries have no SID.
            if (IsCustomUserMode)
            {

                // The lookup and the removal below both ignore case.
                var index = _passwordProtectionSettings.CustomProtection.Value.IndexOf(p => p.Login.IsIgnoreCaseEquals(name));
                if (index == -1)
                {
                    // Nothing is applied when no entry matches, and only an error is traced.
                    Tracer.TraceError("Principal for deletion not found");
                    return;
                }

                _applicationSettingsController.Apply(s => s.PasswordProtection.CustomProtection.Value.SafeRemoveAll(p => p.Login.IsIgnoreCaseEquals(name)));
            }
            else
            {

                // SID entries are matched by comparing the bytes of the whole SID.
                var index = _passwordProtectionSettings.Acl.Value.IndexOf(p => p.Principal.Sid.SequenceEqual(Sid));
                if (index == -1)
                {
                    Tracer.TraceError("Principal for deletion not found");
                    return;
                }

                _applicationSettingsController.Apply(s => s.PasswordProtection.Acl.Value.SafeRemoveAll(p => p.Principal.Sid.SequenceEqual(Sid)));

            }
        }

        /// <summary>
        /// Picking a different principal is allowed only while writable, not Everyone, and not yet
        /// in edit mode.
        /// </summary>
        public bool CanChange
        {
            get { return !IsReadOnly && !IsEveryone && !IsEditMode; }
        }

        protected HashSet<PasswordAreas> AllAreas { get; }

        /// <summary>
        /// Every property change notification also raises CanConfirmChanged, so the confirm state
        /// is re-evaluated after any edit.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            RaiseCanConfirmChanged();
        }

        /// <summary>
        /// Returns false without any change when the area is already in the requested state. On a
        /// real change it also notifies AllAllowed and AllForbidden, which are derived from the
        /// collection.
        /// </summary>
        protected virtual bool TrySetArea(PasswordAreas area, bool enabled)
        {
            if (enabled)
            {
                if (AllowedAreas.Contains(area))
                    return false;

                AllowedAreas.Add(area);
            }
            else
            {
                if (!AllowedAreas.Contains(area))
                    return false;

                AllowedAreas.Remove(area);
            }

            this.RaisePropertyChanged(nameof(AllAllowed));
            this.RaisePropertyChanged(nameof(AllForbidden));
            return true;
        }

        /// <summary>
        /// Does not clear the collection first, so callers clear it themselves, as UpdateInfo does,
        /// to keep areas from being listed twice.
        /// </summary>
        protected void FillAreas()
        {
            FillBaseAreas(_principalSettings?.AllowedAreas ?? CustomProtection.AllowedAreas);
            FillChildAreas();
        }

        protected virtual void FillChildAreas()
        {

        }

        /// <summary>
        /// Writes nine flags, including ExitPolicy and StopControl. The base fill never adds those
        /// two, so they are set only when a subclass puts them in the collection.
        /// </summary>
        protected virtual bool SaveChanges()
        {
            Tracer.TraceInformation($"Changes to principal {Name} confirmed");

            _principalSettings.AllowedAreas.StopProtection = AllowedAreas.Contains(PasswordAreas.StopProtection);
            _principalSettings.AllowedAreas.RemoveLicense = AllowedAreas.Contains(PasswordAreas.RemoveLicense);
            _principalSettings.AllowedAreas.Uninstall = AllowedAreas.Contains(PasswordAreas.Uninstall);
            _principalSettings.AllowedAreas.OpenReports = AllowedAreas.Contains(PasswordAreas.OpenReports);
            _principalSettings.AllowedAreas.RestoreFromBackup = AllowedAreas.Contains(PasswordAreas.RestoreFromBackup);
            _principalSettings.AllowedAreas.ExitApplication = AllowedAreas.Contains(PasswordAreas.ExitApplication);
            _principalSettings.AllowedAreas.SaveSettings = AllowedAreas.Contains(PasswordAreas.SaveSettings);
            _principalSettings.AllowedAreas.ExitPolicy = AllowedAreas.Contains(PasswordAreas.ExitPolicy);
            _principalSettings.AllowedAreas.StopControl = AllowedAreas.Contains(PasswordAreas.StopControl);

            // Subclass fields are written into the entry before the entry is stored in the ACL.
            SaveAdditionalChanges();

            // The entry is found by the current Sid and added if missing, or replaced if present.
            // Example: with ACL [A, B] and Sid equal to B's, index 1 is overwritten with the
            // edited entry.
            var principalIndex = _passwordProtectionSettings.Acl.Value.IndexOf(p => p.Principal.Sid.SequenceEqual(Sid));
            if (principalIndex == -1)
            {
                _passwordProtectionSettings.Acl.Value.Add(_principalSettings);
            }
            else
            {
                _passwordProtectionSettings.Acl.Value[principalIndex] = _principalSettings;
            }

            // The whole password-protection section is assigned, so any other ACL changes made to
            // the shared snapshot are applied as well.
            this._applicationSettingsController.Apply(s => s.PasswordProtection = _passwordProtectionSettings);
            return true;
        }

        /// <summary>
        /// The base rule only requires a non-empty name, and subclasses may add more checks.
        /// </summary>
        protected virtual bool CanConfirmChanges()
        {
            return !string.IsNullOrEmpty(Name);
        }

        protected virtual bool CheckIsNameValid()
        {
            return true;
        }

        /// <summary>
        /// Called at the end of FillBaseAreas with the same flags, so subclasses can add their own
        /// areas to AllowedAreas.
        /// </summary>
        protected abstract void FillAdditionalAreas(AllowedAreas allowedAreas);
        /// <summary>
        /// Called by SaveChanges after the base flags are written and before the entry is stored.
        /// </summary>
        protected abstract void SaveAdditionalChanges();

        /// <summary>
        ///  Contains non-AD custom settings, if present
        /// </summary>
        protected CustomProtectionSettings CustomProtection { get; set; }


        /// <summary>
        /// The caller must set _principalSettings before calling, because FillAreas reads its
        /// flags. The order matters: the name and SID change first, the collection is rebuilt, and
        /// then every binding is refreshed.
        /// </summary>
        private void UpdateInfo(string sid)
        {
            Name = PrincipalInfoProvider.GetPrincipalNameBySid(sid);
            Sid = PrincipalInfoProvider.StringSidToBinarySid(sid);
            AllowedAreas.Clear();
            FillAreas();
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// A null SID gives false instead of throwing, because the null-conditional yields null and
        /// null is not equal to true.
        /// </summary>
        private bool IsPrincipalEveryone(IList<byte> sid)
            => sid?.SequenceEqual(_everyoneBinarySid) == true;

        /// <summary>
        /// Protected so subclasses can signal confirm-state changes that come from their own
        /// fields.
        /// </summary>
        protected void RaiseCanConfirmChanged()
        {
            CanConfirmChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Adds one enum value for each true flag, in a fixed order, without checking for
        /// duplicates, and then hands the same flags to the subclass hook.
        /// </summary>
        private void FillBaseAreas(AllowedAreas allowedAreas)
        {
            if (allowedAreas.StopProtection)
            {
                AllowedAreas.Add(PasswordAreas.StopProtection);
            }
            if (allowedAreas.RemoveLicense)
            {
                AllowedAreas.Add(PasswordAreas.RemoveLicense);
            }
            if (allowedAreas.Uninstall)
            {
                AllowedAreas.Add(PasswordAreas.Uninstall);
            }
            if (allowedAreas.OpenReports)
            {
                AllowedAreas.Add(PasswordAreas.OpenReports);
            }
            if (allowedAreas.RestoreFromBackup)
            {
                AllowedAreas.Add(PasswordAreas.RestoreFromBackup);
            }
            if (allowedAreas.ExitApplication)
            {
                AllowedAreas.Add(PasswordAreas.ExitApplication);
            }
            if (allowedAreas.SaveSettings)
            {
                AllowedAreas.Add(PasswordAreas.SaveSettings);
            }

            FillAdditionalAreas(allowedAreas);
        }
    }
}
