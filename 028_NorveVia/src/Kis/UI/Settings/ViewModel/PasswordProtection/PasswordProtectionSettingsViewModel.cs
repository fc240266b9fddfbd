/*
 * Shows and edits the password-protection settings: whether an admin password is set, the password
 * itself, and the list of principals. Enabled is derived from whether the stored password hash is
 * non-empty. Turning it on raises a dialog interaction, and confirming it hashes the password into
 * the settings through Apply. Activate subscribes to the settings controller's Changed event and
 * rebuilds the principal list, and Deactivate unsubscribes, so the two calls must be paired. Each
 * settings change refreshes locked properties, principals and command states through InUiAsync.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Security;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.ViewModel.Factories;
using NorveVia.Kis.UI.ViewModel.General;
using NorveVia.Navigation;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.PasswordProtection;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.InternalSettings;
using NorveVia.UI.Core;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Visuals.LockableExtensions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;
using ApplicationSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
using PasswordProtectionSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.PasswordProtection;

namespace NorveVia.Kis.UI.Settings.ViewModel.PasswordProtection
{
    /// <summary>
    /// View model of the password protection settings.
    /// </summary>
    public sealed class PasswordProtectionSettingsViewModel : LazyBasePolicyViewModel, IActivationAware
    {
        /// <summary>
        /// Create new instance of <see cref="PasswordProtectionSettingsViewModel"/>.
        /// </summary>
        /// <param name="viewNavigator">View navigator to navigate to another page.</param>
        /// <param name="passwordHasher">Password hasher</param>
        /// <param name="principalsFactory">Password protection principals factory</param>
        /// <param name="applicationSettings">Application settings</param>
        /// <param name="deferredChangesViewModel">Callback matching container for <see cref="PasswordProtectionPrincipalSettingsView"/> changes</param>
        /// <param name="productType">Product type</param>
        public PasswordProtectionSettingsViewModel([NotNull] IViewNavigator viewNavigator,
            [NotNull] PasswordHasher passwordHasher,
            [NotNull] BasePrincipalsFactory principalsFactory,
            [NotNull] ICompatibilityLayerSettings<ApplicationSettings> applicationSettings,
            [NotNull] IDefferedChangesViewModel deferredChangesViewModel,
            ProductType productType)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(passwordHasher);
            Guard.ArgumentIsNotNull(principalsFactory);
            Guard.ArgumentIsNotNull(applicationSettings);
            Guard.ArgumentIsNotNull(deferredChangesViewModel);
            _passwordHasher = passwordHasher;
            _principalsFactory = principalsFactory;
            _applicationSettingsController = applicationSettings;
            _deferredChangesViewModel = deferredChangesViewModel;
            _productType = productType;
            // The add command is kept as a DelegateCommand field rather than only as an ICommand.
            // Code that changes Enabled can then call RaiseCanExecuteChanged on it. It opens
            // principal settings for a new empty principal built by the factory.
            _addUserCommand = new DelegateCommand(
                () => viewNavigator
                    .ShowPrincipalSettings(principalsFactory.CreateEmptyPrincipal(_applicationSettingsController),
                        _deferredChangesViewModel),
                () => Enabled);
            // Remove is allowed when protection is on, the selected row (if any) is neither
            // read-only nor Everyone, and no read-only or Everyone row is checked. The null
            // selection case covers removal by checkboxes alone.
            RemoveUserCommand = new RelayCommand(RemovePrincipal,
                () => Enabled && SelectedPrincipal is null or { IsReadOnly: false, IsEveryone: false } &&
                      Principals.Where(p => p.IsReadOnly || p.IsEveryone).All(p => !p.IsSelected));
            EditUserCommand = new ObservableCommand(
                () => viewNavigator.ShowPrincipalSettings(SelectedPrincipal, _deferredChangesViewModel),
                () => Enabled && SelectedPrincipal != null);
            // Changing the password passes the currently stored hash and CalculateHash to the
            // interaction as its last two arguments. On confirm, only the hash and salt are
            // replaced.
            ChangePasswordCommand = new ObservableCommand(
                () =>
                {
                    var passwordVm = new NewPasswordViewModel();

                    CreatePasswordInteractionRequest.Raise(new CreateAdminPasswordInteraction(passwordVm, _productType, () =>
                    {
                        Tracer.TraceInformation("Password change confirmed");
                        // The stored Login is passed back in, so the admin login is kept unless it
                        // is blank, in which case CreatePassword falls back to AdminLogin.
                        _applicationSettingsController.Apply(s => CreatePassword(s.PasswordProtection.Login.Value, passwordVm.Password.ToSecureString(),
                            s.PasswordProtection));
                        RaisePropertyChanged(nameof(Enabled));
                        _addUserCommand.RaiseCanExecuteChanged();
                    }, () => Tracer.TraceInformation("Password change canceled"),
                        _applicationSettingsController.GetSettings().PasswordProtection.PasswordHash.Value,
                        CalculateHash));
                }, () => Enabled);
        }

        /// <summary>
        /// Checks if there is already any principal in the password-protected principals list.
        /// </summary>
        public bool HasNoPrincipals => Principals.IsEmpty();

        /// <summary>
        /// Checks if password protection feature is enabled.
        /// </summary>
        public bool Enabled
        {
            // There is no separate on/off flag: protection counts as enabled exactly when a
            // non-empty hash is stored.
            get
            {
                return !string.IsNullOrEmpty(_applicationSettingsController.GetSettings().PasswordProtection.PasswordHash
                    .Value);
            }
            set
            {
                // Setting true writes nothing by itself. The getter stays false until the dialog
                // is confirmed and CreatePassword has stored a hash.
                if (value)
                {
                    var passwordVm = new NewPasswordViewModel();

                    CreatePasswordInteractionRequest.Raise(new CreateAdminPasswordInteraction(passwordVm, _productType,
                    adminLogin =>
                    {
                        Tracer.TraceInformation("Password creation confirmed");
                        _applicationSettingsController.Apply(s => CreatePassword(adminLogin, passwordVm.Password.ToSecureString(),
                            s.PasswordProtection));
                        RaisePropertyChanged(nameof(Enabled));
                        _addUserCommand.RaiseCanExecuteChanged();
                    }, () =>
                    {
                        Tracer.TraceInformation("Password creation canceled");
                        // Cancelling goes through the false branch. That clears hash and salt and
                        // raises PropertyChanged, so a toggle the user switched on reads false
                        // again.
                        Enabled = false;
                    },
                        login => LoginValidation(login)));
                }
                else
                {
                    // Hash and salt are cleared together in one Apply, which makes Enabled read
                    // false.
                    _applicationSettingsController.Apply(s =>
                    {
                        s.PasswordProtection.PasswordHash.Value = string.Empty;
                        s.PasswordProtection.PasswordSalt.Value = string.Empty;
                    });
                    // Both the binding and the add command's CanExecute depend on the hash, so
                    // both are refreshed after the change.
                    RaisePropertyChanged(nameof(Enabled));
                    _addUserCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Selected row in the principals list.
        /// </summary>
        public PrincipalSettingsViewModelBase? SelectedPrincipal
        {
            get => _selectedPrincipal;
            set
            {
                Tracer.TraceInformation($"Principal {value?.Name} is selected");
                _selectedPrincipal = value;
                RaisePropertyChanged(nameof(SelectedPrincipal));
            }
        }

        /// <summary>
        /// Command to open create principal dialog
        /// </summary>
        public ICommand AddUserCommand => _addUserCommand;

        /// <summary>
        /// Command to open edit principal dialog
        /// </summary>
        public ICommand EditUserCommand { get; }

        /// <summary>
        /// Command to open remove principal dialog
        /// </summary>
        public ICommand RemoveUserCommand { get; }

        /// <summary>
        /// Command to open change password dialog
        /// </summary>
        public ICommand ChangePasswordCommand { get; }

        /// <summary>
        /// Defines if GUI should allow to edit users
        /// </summary>
        public bool CanModifyUsers { get; private set; }

        /// <summary>
        /// List of principals
        /// </summary>
        public ObservableCollection<PrincipalSettingsViewModelBase> Principals { get; } = new();

        /// <summary>
        /// Request to pass a command to password change view
        /// </summary>
        public InteractionRequest<CreateAdminPasswordInteraction> CreatePasswordInteractionRequest { get; } = new();

        /// <inheritdoc/>
        public void Activate()
        {
            // The handler is attached before the initial refresh, so the view starts from current
            // settings and follows later changes.
            _applicationSettingsController.Changed += OnSettingsChanged;
            UpdateLockedProperties();
            UpdatePrincipals();
            RaiseAllPropertiesChanged();
        }

        /// <inheritdoc/>
        public void Deactivate()
        {
            _applicationSettingsController.Changed -= OnSettingsChanged;
        }

        /// <inheritdoc/>
        protected override void CollectLockedProperties(List<string> lockedProperties)
        {
            // CanModifyUsers is recomputed on every lock update: users are editable only when the
            // ACL is not mandatory. A mandatory hash locks the Enabled toggle.
            var pp = _applicationSettingsController.GetSettings().PasswordProtection;
            CanModifyUsers = !pp.Acl.Mandatory;
            if (pp.PasswordHash.Mandatory)
            {
                lockedProperties.Add(nameof(Enabled));
            }
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("PasswordProtection");

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            // The refresh rebuilds the bound Principals collection and raises property changes,
            // and it runs through InUiAsync rather than directly on the caller of Changed.
            InUiAsync(() =>
            {
                Tracer.TraceInformation($"{nameof(OnSettingsChanged)}");
                UpdateLockedProperties();
                UpdatePrincipals();
                RaiseAllPropertiesChanged();
                _addUserCommand.RaiseCanExecuteChanged();
            });
        }

        /// <summary>
        /// There are two removal paths: the single selected row, or, when nothing is selected,
        /// every checked row.
        /// </summary>
        private void RemovePrincipal()
        {
            if (SelectedPrincipal == null)
            {
                // This for the case when user selects "Everyone" and few checkboxes at the same time
                // as "Everyone" should not be removable in this case
                if (Principals.Any(p => p.IsSelected))
                {
                    // The checked rows are copied to a list first, so the loop does not enumerate
                    // Principals itself while removals run.
                    var selectedList = Principals.Where(p => p.IsSelected).ToList();
                    selectedList.ForEach(p => p.RemovePrincipal());
                }
            }
            else
            {
                SelectedPrincipal.RemovePrincipal();
                // Selection is cleared because the removed row's view model should no longer be
                // the selected one.
                SelectedPrincipal = null;
            }
        }

        private void UpdatePrincipals()
        {
            // The list order is KLAdmin entry, Everyone entry, ACL entries, then custom-protection
            // entries. Every refresh creates new view models from the factory.
            var settingsPrincipals = _applicationSettingsController.GetSettings().PasswordProtection.Acl.Value;
            var customProtectionSettings = _applicationSettingsController.GetSettings().PasswordProtection.CustomProtection.Value;
            Tracer.TraceInformation($"{nameof(UpdatePrincipals)}. " +
                                    $"SettingsPrincipalsCount: {settingsPrincipals.Count} ");
            // The previous selection's SID is captured before Clear discards the old view models.
            // An empty SID list is used when nothing was selected.
            var selectedPrincipalSid = SelectedPrincipal?.Sid ?? new List<byte>();
            Principals.Clear();
            Principals.Add(_principalsFactory.CreateKlAdminPrincipal(_applicationSettingsController));
            Principals.Add(_principalsFactory.CreateEveryonePrincipal(_applicationSettingsController));
            Principals.AddRange(settingsPrincipals.Select(p =>
                _principalsFactory.CreatePrincipal(_applicationSettingsController, p)));
            Principals.AddRange(customProtectionSettings.Select(p =>
                _principalsFactory.CreatePrincipal(_applicationSettingsController, p)));
            // Selection is restored by comparing SID byte sequences. With no previous selection,
            // the empty list matches the first principal whose Sid is also empty, otherwise null.
            SelectedPrincipal = Principals.FirstOrDefault(p => p.Sid.SequenceEqual(selectedPrincipalSid));

            RaisePropertyChanged(nameof(HasNoPrincipals));
        }

        /// <summary>
        /// If hashing fails, nothing is written, so the settings and Enabled stay as they were. A
        /// blank or whitespace login is stored as AdminLogin.
        /// </summary>
        private void CreatePassword(string adminLogin, SecureString rawPassword, PasswordProtectionSettings passwordProtection)
        {
            if (!_passwordHasher.CreateHash(rawPassword, out var hash, out var salt))
            {
                Tracer.TraceError("Failed to create password hash");
                return;
            }

            passwordProtection.PasswordSalt.Value = salt;
            passwordProtection.PasswordHash.Value = hash;
            passwordProtection.Login.Value = string.IsNullOrWhiteSpace(adminLogin) ? AdminLogin : adminLogin;
        }

        /// <summary>
        /// A blank login is checked as AdminLogin. The result is true only when no
        /// custom-protection entry has the same login ignoring case; for example, "kladmin" is
        /// rejected if an entry has "KLAdmin".
        /// </summary>
        private bool LoginValidation(string login)
        {
            login = login.IsNotNullOrWhiteSpace() ? login : AdminLogin;
            return _applicationSettingsController.GetSettings().PasswordProtection.CustomProtection.Value.IndexOf(
                settings => settings.Login.IsIgnoreCaseEquals(login)) == -1;
        }

        /// <summary>
        /// The password is hashed with the salt currently stored in settings. A null password or a
        /// hashing failure yields an empty string instead of throwing.
        /// </summary>
        private string CalculateHash(SecureString rawPassword)
        {
            if (rawPassword == null)
            {
                Tracer.TraceError("Skip hash calculation for null string");
                return string.Empty;
            }
            if (!_passwordHasher.CalculateHash(rawPassword, _applicationSettingsController.GetSettings().PasswordProtection.PasswordSalt.Value, out var hash))
            {
                Tracer.TraceError("Failed to create password hash");
                return string.Empty;
            }
            return hash;
        }

        private readonly DelegateCommand _addUserCommand;
        private PrincipalSettingsViewModelBase? _selectedPrincipal;
        private readonly PasswordHasher _passwordHasher;
        private readonly BasePrincipalsFactory _principalsFactory;
        private readonly ICompatibilityLayerSettings<ApplicationSettings> _applicationSettingsController;
        private readonly IDefferedChangesViewModel _deferredChangesViewModel;
        private readonly ProductType _productType;
        /// <summary>
        /// AdminLogin is the login used whenever a supplied admin login is blank.
        /// </summary>
        private const string AdminLogin = "KLAdmin";
    }
}
