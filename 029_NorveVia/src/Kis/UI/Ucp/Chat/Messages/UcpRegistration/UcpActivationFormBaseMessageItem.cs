/*
 * Chat message view model for a login/activation form. It keeps the entered password and a
 * login-or-password-invalid flag, and exposes three commands: log in, create account and forgotten
 * password. Each command forwards to a callback or service given to the constructor. Login is
 * enabled only while the inherited email view model is valid and the password is non-empty, so
 * both the password setter and the email-change hook re-query that condition.
 */
using System.Security;
using System.Windows.Input;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    public abstract class UcpActivationFormBaseMessageItem : UcpFormBaseMessageItem
    {
        private SecureString _password;
        private bool _loginOrPassInvalid;
        private readonly DelegateCommand _loginCommand;

        protected UcpActivationFormBaseMessageItem(UcpActivationContext ucpContext, NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp.UcpStatisticsSink statisticsSink,
            System.Action<UcpLoginData, MessageItem> loginCommand, System.Action<NorveVia.Kis.UI.UcpRegistration.ViewModel.EmailViewModel> beginRegistrationCommand)
            : base(ucpContext)
        {
            // The login callback receives fresh credentials built from the current email and
            // password, plus this item; the password stays a SecureString.
            _loginCommand = new DelegateCommand(() => loginCommand(new UcpLoginData { Login = EmailViewModel.Email, Password = Password }, this),
                () => EmailViewModel?.IsValid == true && Password?.Length > 0);
            CreateAccountCommand = new DelegateCommand(() => beginRegistrationCommand(EmailViewModel));
            // Records the forgotten-password statistic before handing off to the context's command
            // controller.
            ForgottenPasswordCommand = new DelegateCommand(() =>
            {
                statisticsSink.PasswordForgot();
                ucpContext.CommandController.PasswordForgotten();
            });
        }

        public SecureString Password
        {
            get => _password;
            set 
            {
                // SecureString does not override Equals, so this returns early only when the same
                // instance is assigned again.
                if (Equals(value, _password))
                    return;

                _password = value;
                RaisePropertyChanged(nameof(Password));
                _loginCommand.RaiseCanExecuteChanged();
            }
        }

        public bool LoginOrPassInvalid
        {
            get => _loginOrPassInvalid; 
            protected set => SetProperty(ref _loginOrPassInvalid, value); 
        }

        public ICommand LoginCommand => _loginCommand;
        public ICommand CreateAccountCommand { get; }
        public ICommand ForgottenPasswordCommand { get; }

        /// <summary>
        /// Email edits change whether login is allowed, so the command is told to re-query.
        /// </summary>
        protected override void OnEmailChanged()
        {
            _loginCommand.RaiseCanExecuteChanged();
        }
    }
}
