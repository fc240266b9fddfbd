using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    /// <summary>
    /// Base of the registration forms in the chat: CreateAccountCommand hands the form's
    /// <see cref="GetAccountData"/> to the create-account action while <see cref="CanCreateAccount"/>
    /// allows it.
    /// </summary>
    public abstract class UcpRegistrationFormBaseMessageItem : UcpFormBaseMessageItem
    {
        protected readonly ICommand _createAccountCommand;
        private bool _isEmailAlreadyExist;
        private bool _isPersonalDataAgreementAccepted;
        private bool _isCorporateForm;

        protected UcpRegistrationFormBaseMessageItem(UcpConnectionContext ucpContext,
            Action<UcpAccountRegistrationData, MessageItem> createAccountCommand,
            IUcpCommandControllerBase commandController)
            : base(ucpContext)
        {
            Guard.ArgumentIsNotNull(createAccountCommand, null, nameof(createAccountCommand));
            Guard.ArgumentIsNotNull(commandController, null, nameof(commandController));
            UcpContext = ucpContext as UcpRegistrationContext;
            CommandController = commandController;
            _createAccountCommand = new DelegateCommand(() => createAccountCommand(GetAccountData(), this), CanCreateAccount);
        }

        /// <summary>
        /// The registration context's own command controller registers the account.
        /// </summary>
        protected UcpRegistrationFormBaseMessageItem(UcpRegistrationContext ucpContext)
            : this(ucpContext, (data, _) => ucpContext.CommandController.Register(data), ucpContext?.CommandController)
        {
        }

        protected UcpRegistrationContext UcpContext { get; }

        protected IUcpCommandControllerBase CommandController { get; }

        public ICommand CreateAccountCommand => _createAccountCommand;

        public bool IsEmailAlreadyExist
        {
            get => _isEmailAlreadyExist;
            protected set => SetProperty(ref _isEmailAlreadyExist, value);
        }

        public bool IsPersonalDataAgreementAccepted
        {
            get => _isPersonalDataAgreementAccepted;
            set => SetProperty(ref _isPersonalDataAgreementAccepted, value);
        }

        public bool IsCorporateForm
        {
            get => _isCorporateForm;
            set => SetProperty(ref _isCorporateForm, value);
        }

        protected virtual bool CanCreateAccount() => EmailViewModel?.IsValid == true;

        protected abstract UcpAccountRegistrationData GetAccountData();

        protected override void OnEmailChanged()
        {
            // CanCreateAccount reads the e-mail.
            ((BaseCommand)_createAccountCommand).RaiseCanExecuteChanged();
        }
    }
}
