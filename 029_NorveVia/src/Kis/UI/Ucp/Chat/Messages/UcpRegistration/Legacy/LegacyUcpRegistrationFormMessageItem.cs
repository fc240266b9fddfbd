/*
 * Builds the registration form from data kept from an earlier attempt and gives the base class its
 * account-creation rules. The constructor takes the password view model and client facade from the
 * context, pre-fills the email and optionally the password, and flags one fixed error code. While
 * the item is active, changes to password confirmation make the create command re-check whether it
 * can run.
 */
namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration.Legacy
{
    using NorveVia.Kis.UI.Ucp.Chat.Services;
    using NorveVia.UI.Core.Shared.Ucp;
    using NorveVia.Kis.UI.Chat.ViewModel.Messages;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Framework.Extensions.SecureStrings;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;
    using NorveVia.Kis.UI.UcpRegistration.Services;

    [UiEventStatistics]
    public sealed class LegacyUcpRegistrationFormMessageItem : UcpRegistrationFormBaseMessageItem
    {
        /// <summary>
        /// Kept only to read the region when GetAccountData builds the request.
        /// </summary>
        private readonly UcpClientFacade _ucpClientFacade;

        public LegacyUcpRegistrationFormMessageItem(UcpRegistrationContext ucpContext,
            System.Action<UcpAccountRegistrationData, MessageItem> createAccountCommand,
            DataApplyParameters<UcpAccountRegistrationData> dataApplyParameters)
            : base(ucpContext, createAccountCommand, ucpContext.CommandController)
        {
            Guard.ArgumentIsNotNull(dataApplyParameters, null, nameof(dataApplyParameters));
            _ucpClientFacade = ucpContext.UcpClientFacade;
            NewPasswordViewModel = ucpContext.NewPasswordViewModel;
            // Applies the UCP-account password quality rules and requires a confirmation entry,
            // which CanCreateAccount's password check relies on.
            NewPasswordViewModel.PasswordQualitySettings.IsPasswordForUcpAccount = true;
            NewPasswordViewModel.SkipPasswordConfirmation = false;

            Tracer.TraceInformation("Applying existing parameters for registration");
            var data = dataApplyParameters.CurrentData;
            EmailViewModel.Email = data.Login;
            // One fixed error code sets the already-exists flag; every other code leaves it false.
            IsEmailAlreadyExist = (int)dataApplyParameters.LastErrorCode == -1563557881;
            if (dataApplyParameters.KeepPassword)
            {
                // Password and confirmation both receive the same plain string from the kept
                // secure password, so a restored password already counts as confirmed.
                NewPasswordViewModel.Password = data.Password.ToSimpleString();
                NewPasswordViewModel.PasswordConfirmation = data.Password.ToSimpleString();
            }
        }

        public NewPasswordViewModel NewPasswordViewModel { get; }

        protected override bool CanCreateAccount()
        {
            // Needs both a valid email and a valid password; the personal-data agreement is not
            // checked here.
            return EmailViewModel.IsValid && NewPasswordViewModel.IsPasswordValid;
        }

        protected override UcpAccountRegistrationData GetAccountData()
        {
            // The password turns back into a secure string, and the region is read from the facade
            // each time this is called rather than once in the constructor.
            return new UcpAccountRegistrationData
            {
                AdCompliance = IsPersonalDataAgreementAccepted,
                Login = EmailViewModel.Email,
                Password = NewPasswordViewModel.Password.ToSecureString(),
                CountryCode = _ucpClientFacade.BrinenoRegion
            };
        }

        protected override void OnActivate()
        {
            // Paired with OnDeactivate, so a deactivated item stops reacting to a view model it
            // takes from the context.
            NewPasswordViewModel.PasswordConfirmedChanged += OnPasswordConfirmedChanged;
        }

        protected override void OnDeactivate()
        {
            NewPasswordViewModel.PasswordConfirmedChanged -= OnPasswordConfirmedChanged;
        }

        /// <summary>
        /// The cast throws if the command is not a BaseCommand; raising CanExecuteChanged makes
        /// bound controls ask CanCreateAccount again.
        /// </summary>
        private void OnPasswordConfirmedChanged(object sender, System.EventArgs e)
        {
            ((BaseCommand)_createAccountCommand).RaiseCanExecuteChanged();
        }
    }
}
