using NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.General.ViewModel;
using NorveVia.Zalsalio.UI.Navigation;
using NorveVia.Zalsalio.UI.Services;
using NorveVia.Zalsalio.UI.Settings.ViewModel;
using NorveVia.Zalsalio.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using System;
using System.Windows.Input;

namespace NorveVia.Zalsalio.UI.B2C.Settings.ViewModel
{
    /// <summary>
    ///     ViewModel for the online account group of settings.
    /// </summary>
    public class MyKControlViewModel : BaseViewModel, IDisposable
    {
        /// <summary>
        /// Holds the online account (UCP) sign-in and sign-out actions for the settings page.
        /// </summary>
        private readonly IUcpManager _ucpManager;
        private readonly IRegistrationInfoProvider _registrationInfo;
        private readonly IDatabaseManager _databaseManager;
        private readonly IPasswordManagerViewLauncher _viewLauncher;
        private readonly Lazy<ICloseReturnToWhatsNew> _closeReturnToWhatsNew;

        public MyKControlViewModel(
            IPasswordManagerViewLauncher viewLauncher,
            IUcpManager ucpManager,
            IRegistrationInfoProvider registrationInfo,
            IDatabaseManager databaseManager,
            Lazy<ICloseReturnToWhatsNew> closeReturnToWhatsNew)
        {
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            _databaseManager = Guard.EnsureArgumentIsNotNull(databaseManager, nameof(databaseManager));
            _ucpManager = Guard.EnsureArgumentIsNotNull(ucpManager, nameof(ucpManager));
            _registrationInfo = Guard.EnsureArgumentIsNotNull(registrationInfo, nameof(registrationInfo));
            _closeReturnToWhatsNew = Guard.EnsureArgumentIsNotNull(closeReturnToWhatsNew, nameof(closeReturnToWhatsNew));

            // Sign-out is available only while registered; sign-in only while offline.
            UnregisterAccountCommand = new ObservableCommand(UnregisterAccount, () => IsUserRegistered);
            RegisterAccountCommand = new ObservableCommand(RegisterAccount, () => IsOffline);

            _registrationInfo.RegistrationStatusChanged += OnRegistrationStatusChanged;
            // LoginChanged is unsubscribed in Dispose, like RegistrationStatusChanged.
            _ucpManager.LoginChanged += OnLoginChanged;
        }

        /// <summary>
        ///     Gets the username of the account on UCP.
        /// </summary>
        public string UcpAccountName => _ucpManager.Login;

        /// <summary>
        ///     Gets the availability of username for the account on UCP.
        /// </summary>
        public bool HasUcpAccountName => !string.IsNullOrEmpty(UcpAccountName);

        /// <summary>
        ///     Gets the command to unregister the user.
        /// </summary>
        public ICommand UnregisterAccountCommand { get; }

        /// <summary>
        ///     Gets the command to register the user.
        /// </summary>
        public ICommand RegisterAccountCommand { get; }

        /// <summary>
        ///     Gets the appropriate status of the user's registration on UCP.
        /// </summary>
        public bool IsUserRegistered => _registrationInfo.RegistrationStatus == RegistrationStatus.UserRegistered;

        /// <summary>
        ///     Gets the appropriate status that user is offline.
        /// </summary>
        public bool IsOffline => _registrationInfo.RegistrationStatus == RegistrationStatus.Offline;

        public void Dispose()
        {
            _registrationInfo.RegistrationStatusChanged -= OnRegistrationStatusChanged;
            _ucpManager.LoginChanged -= OnLoginChanged;
        }

        /// <summary>
        ///     Respond to registration status changing.
        /// </summary>
        private void OnRegistrationStatusChanged(RegistrationStatus oldStatus, RegistrationStatus newStatus)
        {
            // Posted to the UI thread because the status event may be raised from another thread.
            Executers.InUiAsync(() =>
            {
                RaisePropertyChanged(nameof(IsUserRegistered));
                RaisePropertyChanged(nameof(IsOffline));

                // The account name is refreshed here too, since registering or signing out changes
                // the login shown.
                RaisePropertyChanged(nameof(UcpAccountName));
                RaisePropertyChanged(nameof(HasUcpAccountName));
            });
        }

        /// <summary>
        ///     Respond to login changing.
        /// </summary>
        private void OnLoginChanged(object? sender, EventArgs e)
        {
            // Raised directly, without posting to the UI thread as the registration handler does.
            RaisePropertyChanged(nameof(UcpAccountName));
            RaisePropertyChanged(nameof(HasUcpAccountName));
        }

        private void UnregisterAccount()
        {
            Tracer.TraceMethodCall();

            // Simplification and cleaning otherwise the UCP user will not be able to see products
            _closeReturnToWhatsNew.Value.CloseReturnToWhatsNewBarIfNeeded();

            // The vault is locked before signing out, so it is not left open once the account is
            // gone.
            _databaseManager.Lock();

            _ucpManager.SignOut();
            // Shown non-modally so the user can sign in again right after signing out.
            _viewLauncher.ShowUcpConnection(showDialog: false);
        }

        private void RegisterAccount()
        {
            Tracer.TraceMethodCall();

            // Simplification and cleaning otherwise users will see a message about vault migration
            _closeReturnToWhatsNew.Value.CloseReturnToWhatsNewBarIfNeeded();

            _viewLauncher.ShowUcpConnection(showDialog: false);
        }
    }
}
