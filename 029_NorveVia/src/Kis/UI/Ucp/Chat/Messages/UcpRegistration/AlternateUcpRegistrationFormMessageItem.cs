/*
 * Builds the account registration data for the alternate registration form in the chat, where the
 * user gives only an email and the password is generated rather than typed. The base form class
 * calls GetAccountData and hands the result, together with the message item, to the
 * createAccountCommand delegate passed to the constructor. Corporate forms carry no region data,
 * while other forms copy the country code and locale from the region view model.
 */
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using System.Security;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Statistic;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    [UiEventStatistics]
    public sealed class AlternateUcpRegistrationFormMessageItem : UcpRegistrationFormBaseMessageItem
    {
        readonly IPasswordGenerator _passwordGenerator;

        readonly UcpRegionViewModel _region;

        public AlternateUcpRegistrationFormMessageItem(UcpConnectionContext ucpContext,
                                                       System.Action<UcpAccountRegistrationData, MessageItem> createAccountCommand,
                                                       IUcpCommandControllerBase commandController,
                                                       UcpRegionViewModel regionViewModel,
                                                       IPasswordGenerator passwordGenerator)
            : base(ucpContext, createAccountCommand, commandController)
        {
            // The password generator is used on every GetAccountData call, so a null is rejected
            // here instead of failing later.
            Guard.ArgumentIsNotNull(passwordGenerator);
            _passwordGenerator = passwordGenerator;
            _region = regionViewModel;
        }

        protected override UcpAccountRegistrationData GetAccountData()
        {
            var data = new UcpAccountRegistrationData
            {
                Login = EmailViewModel.Email,
                Password = GeneratePassword(),
                IsPasswordGenerated = true,
                AdCompliance = IsPersonalDataAgreementAccepted,
            };

            // Corporate accounts leave CountryCode, Locale and IsRegionSelected at their defaults.
            if (IsCorporateForm)
            {
                data.IsCorporateAccount = true;
            }
            else
            {
                data.CountryCode = _region.Region.CountryCode;
                data.Locale = _region.LocaleInfo.Locale;
                // A region counts as selected only when its country code is non-empty. A null or
                // empty code leaves IsRegionSelected false but still copies both values.
                data.IsRegionSelected = _region.Region.CountryCode.IsNotNullOrEmpty();
                Tracer.TraceInformation($"Region: {data.CountryCode}, Country: {data.Locale}");
            }

            return data;
        }

        private SecureString GeneratePassword()
        {
            // Each call yields a fresh registration-kind password, converted to a SecureString
            // before it leaves this class.
            var generatedPassword = _passwordGenerator.GeneratePassword(GeneratedPasswords.RegistartionPassword);
            return generatedPassword.ToSecureString();
        }
    }
}
