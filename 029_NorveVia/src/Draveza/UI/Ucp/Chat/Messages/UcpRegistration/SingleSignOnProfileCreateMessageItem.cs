/*
 * A chat message item that lets the user finish creating a profile after single sign-on. It binds
 * an agreement checkbox and two commands. The constructor stores the optional region and the GDPR
 * flag. ContinueCommand reads the agreement state and region when it runs, builds registration
 * data, passes it to the profile-create controller, and then tells the command controller to start
 * waiting. UseOtherEmailCommand cancels creation on that same controller before asking the command
 * controller to switch email for this item.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Kis.UI.Core.ViewModel;
using NorveVia.Kis.UI.PersonalData;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.UI.Core.Shared.Ucp.Services;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    [UiEventStatistics]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Uses at XAML")]
    // ReSharper disable once InconsistentNaming
    public sealed class SingleSignOnProfileCreateMessageItem : UcpBaseMessageItem
    {
        private bool _isPersonalDataAgreementAccepted;
        private readonly UcpRegionViewModel _region;
        private readonly IUcpCommandController _commandController;

        public SingleSignOnProfileCreateMessageItem(
            IdentityProviderId identityProviderId,
            Option<UcpRegionViewModel> selectedRegion,
            ISingleSignOnProfileCreateController profileCreateController,
            IUcpCommandController commandController,
            AgreementsManager agreementsManager)
        {
            Guard.ArgumentIsNotNull(profileCreateController, null, "profileCreateController");
            Guard.ArgumentIsNotNull(commandController, null, "commandController");
            Guard.ArgumentIsNotNull(agreementsManager, null, "agreementsManager");

            _commandController = commandController;
            // _region stays null when no region was chosen, and ContinueCommand then marks the
            // registration as a corporate account.
            if (selectedRegion.HasValue)
            {
                _region = selectedRegion.Value;
            }

            IdentityProviderId = identityProviderId;
            IsGdpr = agreementsManager.IsGdprRegion;

            ContinueCommand = new DelegateCommand(() =>
            {
                var registrationData = new UcpAccountRegistrationData
                {
                    AdCompliance = IsPersonalDataAgreementAccepted,
                };
                if (_region != null)
                {
                    var countryCode = _region.Region.CountryCode;
                    var locale = _region.LocaleInfo.Locale;
                    // A blank or whitespace country code leaves IsRegionSelected false, but that
                    // code and the locale are still copied.
                    registrationData.IsRegionSelected = !string.IsNullOrWhiteSpace(countryCode);
                    registrationData.CountryCode = countryCode;
                    registrationData.Locale = locale;
                }
                else
                {
                    registrationData.IsCorporateAccount = true;
                }

                profileCreateController.ContinueProfileCreation(registrationData);

                // Waiting begins only after the continuation request has been handed to the
                // controller.
                commandController.StartWaiting();
            });
            UseOtherEmailCommand = new DelegateCommand(() =>
            {
                profileCreateController.CancelProfileCreation();

                // Creation is cancelled before the email switch, and the switch receives this
                // item.
                _commandController.UseOtherEmail(this);
            });

            // Outside GDPR regions the agreement starts as accepted, so AdCompliance is true
            // unless the user clears it. In GDPR regions it starts false and must be set.
            _isPersonalDataAgreementAccepted = !IsGdpr;
        }

        public IdentityProviderId IdentityProviderId { get; }
        public bool IsGdpr { get; }
        public ICommand ContinueCommand { get; }
        public ICommand UseOtherEmailCommand { get; }

        public bool IsPersonalDataAgreementAccepted
        {
            get => _isPersonalDataAgreementAccepted;
            set
            {
                // Equal values return early, so bindings get no redundant PropertyChanged.
                if (_isPersonalDataAgreementAccepted == value)
                {
                    return;
                }

                _isPersonalDataAgreementAccepted = value;
                RaisePropertyChanged(nameof(IsPersonalDataAgreementAccepted));
            }
        }
    }
}
