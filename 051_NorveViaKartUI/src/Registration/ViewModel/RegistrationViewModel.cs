/*
 * Collects the first registration step's first name, last name, email and privacy consent, and
 * enables the start-registration command only when all are acceptable. Values from an earlier
 * UserData are copied straight into the fields. Each setter re-evaluates the confirm command, and
 * the email setter also refreshes the lenient email flag. Confirming marks the view model as
 * registering, and the end of the interaction clears IsLoading.
 */
using System;
using System.Windows.Input;
using NorveVia.Kart.UI.Registration.Services;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Common;
using NorveVia.UI.Core.Validation.Common.Types;
using NorveVia.UI.Core.Validation.Email;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Validation;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Registration.ViewModel
{
    /// <summary>
    /// Обязательные поля: Имя и Фамилия
    /// </summary>
    public sealed class RegistrationViewModel : ConfirmationObject
    {
        private                 bool                            _isLoading = false;
        private const           string                          WebPrivacyPolicyUrl = "https://www.daldario.com/web-privacy-policy";
        /// <summary>
        /// The URL service is created only when the privacy policy command first runs.
        /// </summary>
        private readonly        Lazy<OpenUrlInDefaultBrowser>   _openUrlService;
        private readonly        EmailValidatorBuilder           _emailValidator;

        private string _firstName;
        private string _lastName;
        private string _email;
        private bool   _isConsentAccepted;
        private bool   _isRegistering;

        public RegistrationViewModel(Lazy<OpenUrlInDefaultBrowser>    openUrlService,
                                     ValidatorsFactory                validatorsFactory,
                                     UserData? userData)
        {
            _openUrlService  = openUrlService.EnsureArgumentIsNotNull();
            // The validator is built once and reused. Every email check runs it again, so no
            // result is cached.
            _emailValidator = validatorsFactory.EnsureArgumentIsNotNull().Email(EmailValidatorType.Default);

            // Prefilled values go straight into the fields, not through the setters, so
            // construction raises no change notification or can-execute update.
            if (userData is not null)
            {
                _firstName  = userData.FirstName;
                _lastName = userData.LastName;
                _email = userData.Email;
            }

            // Opens the fixed privacy policy address through the lazily created service, passing
            // "Registration" as the second argument.
            ShowWebPrivacyPolicy = new DelegateCommand(() => _openUrlService.Value.OpenExternalUrl(WebPrivacyPolicyUrl, "Registration"));
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public string FirstName
        {
            get => _firstName;
            set => SetProperty(ref _firstName, value, () => ConfirmCommand.RaiseCanExecuteChanged());
        }

        public string LastName
        {
            get => _lastName;
            set => SetProperty(ref _lastName, value, () => ConfirmCommand.RaiseCanExecuteChanged());
        }

        public string Email
        {
            get => _email;
            set => SetProperty(ref _email,
                               value,
                               () =>
                               {
                                   // IsEmailValidOrEmpty is computed, so it must be raised by hand
                                   // when the email changes.
                                   RaisePropertyChanged(nameof(IsEmailValidOrEmpty));
                                   ConfirmCommand.RaiseCanExecuteChanged();
                               });
        }

        /// <summary>
        /// The lenient form accepts the NotDefined result as well as Ok. IsEmailValid, and so
        /// CanConfirm, accept only Ok.
        /// </summary>
        public bool IsEmailValidOrEmpty => ValidateEmail() is EmailValidationError.Ok or EmailValidationError.NotDefined;

        public bool IsConsentAccepted
        {
            get => _isConsentAccepted;
            set => SetProperty(ref _isConsentAccepted, value, () => ConfirmCommand.RaiseCanExecuteChanged());
        }

        public bool IsRegistering
        {
            get => _isRegistering;
            private set => SetProperty(ref _isRegistering, value);
        }

        /// <summary>
        /// Alias of the base confirm command, so whether it is enabled follows CanConfirm.
        /// </summary>
        public ICommand StartRegistration => ConfirmCommand;

        /// <summary>
        /// Alias of the base class's HandleCommand.
        /// </summary>
        public ICommand AlreadyRegistered => HandleCommand;

        public ICommand ShowWebPrivacyPolicy { get; }

        /// <summary>
        /// Имя - обязательное поле.
        /// Если не заполнять имя, то невозможно перейти к другому шагу.
        /// </summary>
        public bool IsFirstNameValid => _firstName.IsNotNullOrEmpty();

        /// <summary>
        /// Фамилия - обязательное поле.
        /// Если не заполнять фамилию, то невозможно перейти к другому шагу.
        /// </summary>
        public bool IsLastNameValid => _lastName.IsNotNullOrEmpty();

        /// <summary>
        /// Email - обязательное поле.
        /// Если email не заполнен или заполнен с ошибками, то невозможно перейти к другому шагу.
        /// </summary>
        public bool IsEmailValid => ValidateEmail() is EmailValidationError.Ok;

        /// <summary>
        /// All four conditions must hold. For example, a filled name and a valid email without the
        /// consent box ticked keep registration disabled.
        /// </summary>
        protected override bool CanConfirm() => IsFirstNameValid && IsLastNameValid && IsEmailValid && IsConsentAccepted;

        protected override void OnConfirmed()
        {
            // Set before the base confirmation runs, so IsRegistering is already true while
            // confirmation proceeds.
            IsRegistering = true;
            base.OnConfirmed();
        }

        protected override void OnInteractionCompleted()
        {
            // Nothing in this class sets IsLoading to true; it is only reset here when the
            // interaction ends.
            IsLoading = false;
        }

        private EmailValidationError ValidateEmail() => _emailValidator.Validate(_email);
    }
}
