/*
 * Holds the email typed into the registration form and its validation state, checked with the Ucp
 * email validator on the trimmed text. Validation is relaxed while typing: keystrokes revalidate
 * only if the field was invalid when focus arrived, and leaving focus always trims and validates.
 * Every change still raises EmailChanged with a fresh validation of the trimmed text, so listeners
 * see the current state even when EmailValidationResult is not updated. A change of result also
 * raises IsValid and IsValidOrEmpty.
 */
using System;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Email;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Input.Focus;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.UcpRegistration.ViewModel
{
    public sealed class EmailViewModel : BaseViewModel, IKeyboardFocusEventsHandler
    {
        public EmailViewModel(ValidatorsFactory validatorsFactory, string email)
            : this(validatorsFactory)
        {
            // Null becomes empty, and the initial value is validated at once, so a prefilled
            // address shows its state before any focus event.
            _email = email ?? string.Empty;
            Validate();
        }

        private bool _validateEveryKeystroke;
        private string _email = string.Empty;

        private readonly EmailValidatorBuilder _emailValidator;

        /// <summary>
        /// Starts as Empty, which IsValidOrEmpty accepts, so a blank form shows no error.
        /// </summary>
        private EmailValidationError _emailValidationResult = EmailValidationError.Empty;

        public EmailViewModel(ValidatorsFactory validatorsFactory)
        {
            _emailValidator = Guard
                .EnsureArgumentIsNotNull(validatorsFactory)
                .Email(EmailValidatorType.Ucp);
        }

        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value ?? string.Empty,
                () =>
                {
                    if (_validateEveryKeystroke)
                    {
                        Validate();
                    }

                    EmailChanged?.Invoke(_email, _emailValidator.Validate(_email.Trim()));
                });
        }

        public event Action<string, EmailValidationError> EmailChanged;

        public EmailValidationError EmailValidationResult
        {
            get => _emailValidationResult;
            private set => SetProperty(ref _emailValidationResult, value,
                () => RaisePropertyChanged(nameof(IsValid), nameof(IsValidOrEmpty)));
        }

        public bool IsValid => EmailValidationResult == EmailValidationError.Ok;

        public bool IsValidOrEmpty => EmailValidationResult.In(EmailValidationError.Ok, EmailValidationError.Empty);

        public void Validate()
        {
            EmailValidationResult = _emailValidator.Validate(Email.Trim());
        }

        public void OnGotKeyboardFocus()
        {
            // Example: if focus arrives with the result Ok or Empty, typing does not revalidate;
            // if the address is invalid, each keystroke revalidates so the error clears as soon as
            // it is fixed.
            _validateEveryKeystroke = !IsValidOrEmpty;
        }

        public void OnLostKeyboardFocus()
        {
            Trim();
            Validate();
        }

        private void Trim()
        {
            // Goes through the Email setter, so the trimmed text reaches EmailChanged listeners.
            Email = Email.Trim();
        }
    }
}
