/*
 * Collects first name, last name, e-mail and consent for registration, and enables the start
 * command only when all of them are acceptable. Existing user data can seed the fields. Each edit
 * re-evaluates ConfirmCommand, which is exposed as StartRegistration, while AlreadyRegistered
 * exposes the base HandleCommand. Confirming sets IsRegistering before the base confirmation runs,
 * and completion of the interaction clears IsLoading.
 */
using System.Windows.Input;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Email;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Registration.ViewModel;

public sealed class RegistrationViewModel : ConfirmationObject
{
    private const string WebPrivacyPolicyUrl = "https://www.vendor.example/web-privacy-policy";

    private readonly Lazy<OpenUrlInDefaultBrowser> _openUrlService;
    private readonly EmailValidatorBuilder _emailValidator;

    private string? _firstName;
    private string? _lastName;
    private string? _email;
    private bool _isConsentAccepted;
    private bool _isLoading = false;
    private bool _isRegistering;

    public RegistrationViewModel(Lazy<OpenUrlInDefaultBrowser> openUrlService,
        ValidatorsFactory validatorsFactory,
        UserData? userData)
    {
        _openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService, nameof(openUrlService));
        // The e-mail validator is built once for RFC-compliant checking and reused by every
        // ValidateEmail call.
        _emailValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory)).Email(EmailValidatorType.RfcCompliant);
        // Prefilled values go straight into the backing fields, so no change notification or
        // command re-evaluation is raised during construction.
        if (userData != null)
        {
            _firstName = userData.FirstName;
            _lastName = userData.LastName;
            _email = userData.Email;
        }

        // Opens the fixed privacy-policy page in the default browser, passing "Registration" along
        // with it.
        ShowWebPrivacyPolicy = new DelegateCommand(() => _openUrlService.Value.OpenExternalUrl(WebPrivacyPolicyUrl, "Registration"));
    }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetProperty(ref _isLoading, value);
    }

    public string? FirstName
    {
        get => _firstName;
        set => SetProperty(ref _firstName, value, ConfirmCommand.RaiseCanExecuteChanged);
    }

    public string? LastName
    {
        get => _lastName;
        set => SetProperty(ref _lastName, value, ConfirmCommand.RaiseCanExecuteChanged);
    }

    public string? Email
    {
        get => _email;
        set => SetProperty(ref _email, value, () =>
        {
            // IsEmailValidOrEmpty is computed from the e-mail, so its change is raised here.
            RaisePropertyChanged(nameof(IsEmailValidOrEmpty));
            ConfirmCommand.RaiseCanExecuteChanged();
        });
    }

    /// <summary>
    /// Accepts an empty e-mail as well as a valid one; CanConfirm uses IsEmailValid instead, which
    /// accepts only Ok.
    /// </summary>
    public bool IsEmailValidOrEmpty
    {
        get
        {
            var emailValidationError = ValidateEmail();
            return emailValidationError == EmailValidationError.Ok || emailValidationError == EmailValidationError.Empty;
        }
    }

    public bool IsConsentAccepted
    {
        get => _isConsentAccepted;
        set => SetProperty(ref _isConsentAccepted, value, ConfirmCommand.RaiseCanExecuteChanged);
    }

    public bool IsRegistering
    {
        get => _isRegistering;
        private set => SetProperty(ref _isRegistering, value);
    }

    public ICommand StartRegistration => ConfirmCommand;

    public ICommand AlreadyRegistered => HandleCommand;

    public ICommand ShowWebPrivacyPolicy { get; }

    public bool IsFirstNameValid => _firstName.IsNotNullOrEmpty();

    public bool IsLastNameValid => _lastName.IsNotNullOrEmpty();

    public bool IsEmailValid => ValidateEmail() == EmailValidationError.Ok;

    protected override bool CanConfirm()
    {
        return IsFirstNameValid && IsLastNameValid && IsEmailValid && IsConsentAccepted;
    }

    protected override void OnConfirmed()
    {
        // Set before the base confirmation, the reverse of the order used in
        // RegistrationDataViewModel.
        IsRegistering = true;
        base.OnConfirmed();
    }

    protected override void OnInteractionCompleted()
    {
        // Only IsLoading is reset here; IsRegistering keeps the value OnConfirmed gave it.
        IsLoading = false;
    }

    private EmailValidationError ValidateEmail() => _emailValidator.Validate(_email);
}
