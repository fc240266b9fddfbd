/*
 * Backs the e-mail notification settings page. Properties bound to the Notifications.Email section
 * of the application settings are edited in place through a committable settings object, validated
 * both for display and for confirmation, and then committed or discarded before navigating back.
 * Changes to that settings object are fed back as property-change notifications, and its
 * Configured event drives CanConfirmChanged for the confirm/cancel host. A test message can be
 * sent with the entered values on a background task, and the outcome is reported through one of
 * two interaction requests. The navigation service captured on arrival is the one Back later uses.
 */
using System;
using System.Linq.Expressions;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Reporting.Services.Platform.Sending;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Navigation;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Settings.ViewModel.Interface.Notifications;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.UI.Common.Extensions;
using NorveVia.Platform.UI.Settings.Services;
using NorveVia.Platform.UI.Settings.ViewModel.Common;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Email;
using NorveVia.UI.Core.Validation.NetworkAddress;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using Prism.Mvvm;
using Prism.Regions;

#nullable enable
namespace NorveVia.Kis.UI.Settings.ViewModel.Interface;

using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

/// <summary>
/// Reads go through Model, the current settings value, and writes go through ChangeModel, which
/// forwards to Configure, so edits stay pending until Commit or Discard.
/// </summary>
public sealed class MailNotificationSettingsViewModel : LockedPolicyBindableViewModel<Settings>, INavigationAware, IConfirmCommandTarget
{
    /// <summary>
    /// Set in OnNavigatedTo and cleared in OnNavigatedFrom; Back passes whatever this holds at that
    /// moment, which may be null.
    /// </summary>
    private IRegionNavigationService? _navigationService;

    /// <summary>
    /// Lazy, so the sender is created only when the first test message is sent, and then inside the
    /// background task.
    /// </summary>
    private readonly Lazy<IMailSender> _mailSender;
    private readonly string _checkMailBodyText;
    private readonly IPasswordCrypt _passwordEncryptor;
    private readonly IValidatorBuilder<NetworkAddressValidationError> _smtpAddressValidator;
    private readonly EmailValidatorBuilder _emailValidator;
    private readonly ProductType _productType;
    private readonly BackNavigationService _backNavigationService;
    private readonly ICommitableConfigurableValue<Settings> _settings;
    private readonly ObservableCommand _sendCheckMailCommand;
    private bool _testMessageIsBeingSent = false;
    /// <summary>
    /// Turned off while a test send runs and restored from the product type when it finishes; the
    /// send command's enabled check also reads it.
    /// </summary>
    private bool _isCheckMailSendAvailable;

    public InteractionRequest MailSendSuccessInteractionRequest { get; } = new();
    public InteractionRequest MailSendFailedInteractionRequest { get; } = new();

    /// <summary>
    /// Holds only the last SecureString assigned through UserPassword, while the settings hold the
    /// encrypted string, so it starts empty and is not refilled from settings.
    /// </summary>
    private SecureString _password = new SecureString();

    public MailNotificationSettingsViewModel(
        RegionContextParametersRetriever parametersRetriever,
        ProductType productType,
        IPasswordCrypt passwordEncryptor,
        Lazy<IMailSender> mailSender,
        ILocalizedProductNameProvider localizedProductNameProvider,
        ValidatorsFactory validatorsFactory,
        BackNavigationService backNavigationService) : base("InterfaceSettings")
    {
        Guard.ArgumentIsNotNull(validatorsFactory);
        _emailValidator = validatorsFactory.Email(EmailValidatorType.Internet);
        _smtpAddressValidator = validatorsFactory.Presets.SmtpAddressValidator;
        _productType = productType;
        // Must come after the _productType assignment because it reads that field; only
        // ProductType.Kss makes test sending available.
        SetCheckBattonAvaliableIfAppropriate();
        _mailSender = Guard.EnsureArgumentIsNotNull(mailSender);
        _settings = Guard.EnsureArgumentIsNotNull(parametersRetriever)
            .ExtractApplicationSettings();
        // Any settings value change re-raises every property so bound fields refresh, and
        // Configured drives the CanConfirmChanged event.
        _settings.ValueChanged += OnSettingsChanged;
        _settings.Configured += RaiseCanConfirmChanged;
        _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService);
        // The send command needs an unlocked policy, fully valid addresses, a non-blank account
        // and no send already in progress.
        _sendCheckMailCommand = new ObservableCommand(
            SendCheckMail,
            () => !IsLocked && IsValid && UserAccount.IsNotNullOrWhiteSpace() && IsCheckMailSendAvailable);

        _passwordEncryptor = Guard.EnsureArgumentIsNotNull(passwordEncryptor);

        // Each Bind pairs a property name with the Notifications.Email field it maps to, which the
        // GetValue and SetValue calls in the accessors below then reach.
        Bind(nameof(IsEnabled), s => s.Notifications.Email.Enabled.Value);
        Bind(nameof(SenderAddress), s => s.Notifications.Email.MailFrom.Value);
        Bind(nameof(SmtpServer), s => s.Notifications.Email.SmtpServer.Value);
        Bind(nameof(SmtpServerPort), s => s.Notifications.Email.SmtpPort.Value);
        Bind(nameof(UserAccount), s => s.Notifications.Email.UserAccount.Value);
        Bind(nameof(UserPassword), s => s.Notifications.Email.UserPassword.Value);
        Bind(nameof(ReceiverAddress), s => s.Notifications.Email.MailTo.Value);
        Bind(nameof(SendOnEvent), s => s.Notifications.Email.SendOnEvent.Value);

        Schedule = new ScheduleViewModel(_settings);

        // The test mail body is built once here, from the localized CheckMailBodyText resource
        // with the product name filled into its ProductName parameter.
        _checkMailBodyText = LocalizedResourcesProvider.GetResourceStringWithParam(
            "CheckMailBodyText", "InterfaceSettings", "ProductName", localizedProductNameProvider.GetProductName());
    }

    public ICommand SendCheckMailCommand => _sendCheckMailCommand;

    public bool TestMessageIsBeingSent
    {
        get => _testMessageIsBeingSent;
        set => SetProperty(ref _testMessageIsBeingSent, value);
    }

    /// <summary>
    /// The page is locked when the Enabled setting is marked mandatory, and this also disables the
    /// send command.
    /// </summary>
    public bool IsLocked => _settings.Value.Notifications.Email.Enabled.Mandatory;

    public bool IsEnabled
    {
        get
        {
            return GetValue<bool>();
        }

        set
        {
            SetValue(value);
            // The three validity flags short-circuit to true while notifications are disabled, so
            // toggling this must refresh all of them.
            RaisePropertyChanged(nameof(IsValidSmtpServer));
            RaisePropertyChanged(nameof(IsValidReceiverAddress));
            RaisePropertyChanged(nameof(IsValidSenderAddress));
        }
    }

    public string SenderAddress
    {
        get
        {
            return GetValue<string>();
        }

        set
        {
            SetValue(value);
            RaisePropertyChanged(nameof(IsValidSenderAddress));
        }
    }

    public string SmtpServer
    {
        get
        {
            return GetValue<string>();
        }

        set
        {
            SetValue(value);
            RaisePropertyChanged(nameof(IsValidSmtpServer));
        }
    }

    /// <summary>
    /// Stored as uint, but SendCheckMail narrows it to ushort.
    /// </summary>
    public uint SmtpServerPort
    {
        get => GetValue<uint>();
        set => SetValue(value);
    }

    public string UserAccount
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public SecureString UserPassword
    {
        get
        {
            return _password;
        }

        set
        {
            // Tracing is suppressed for this change. The SecureString is kept for the getter, and
            // only its encrypted form goes into settings.
            using (SuppressValuesTracing())
            {
                _password = value;
                SetValue<string>(EncryptPasswordSafe(value));
            }
        }
    }

    public string ReceiverAddress
    {
        get
        {
            return GetValue<string>();
        }

        set
        {
            SetValue(value);
            RaisePropertyChanged(nameof(IsValidReceiverAddress));
        }
    }

    public bool SendOnEvent
    {
        get
        {
            return GetValue<bool>();
        }

        set
        {
            // Turning event-based sending off while the schedule mode is Continuously first
            // switches the mode to OnDemand through Configure and then stores the flag; every
            // other combination stores the flag alone.
            if (!value
                && _settings.Value.Notifications.Email.MailSchedule.Mode.Value == ScheduleMode.Continuously)
            {
                Tracer.TraceInformation("By schedule selected in notification settings. Set mail mode to enabled");

                _settings.Configure(s => s.Notifications.Email.MailSchedule.Mode.Value = ScheduleMode.OnDemand);
            }

            SetValue(value);
        }
    }

    public ScheduleViewModel Schedule { get; }

    public event EventHandler? CanConfirmChanged;

    public void OnNavigatedTo(NavigationContext navigationContext)
    {
        // Kept so that Confirm and Cancel can navigate back through this region's service.
        _navigationService = navigationContext.NavigationService;
    }

    /// <summary>
    /// Returning true makes Prism reuse this instance on every navigation to the page.
    /// </summary>
    public bool IsNavigationTarget(NavigationContext navigationContext) => true;

    public void OnNavigatedFrom(NavigationContext navigationContext)
    {
        _navigationService = null;
    }

    protected override Settings Model => _settings.Value;

    protected override void ChangeModel(Action<Settings> change) => _settings.Configure(change);

    public bool IsCheckMailSendAvailable
    {
        get => _isCheckMailSendAvailable;

        set => SetProperty(ref _isCheckMailSendAvailable, value);
    }

    /// <summary>
    /// Confirm needs pending changes and, while notifications are enabled, strict validity.
    /// </summary>
    public bool CanConfirm => _settings.HasChanges && (!IsEnabled || IsValid);

    /// <summary>
    /// For display, only an InvalidFormat result marks the address invalid; any other error still
    /// shows as valid here, though IsValid rejects it.
    /// </summary>
    public bool IsValidSenderAddress => !IsEnabled
        || ValidateEmailAddress(SenderAddress) != EmailValidationError.InvalidFormat;

    /// <summary>
    /// Ok and EmptyAddress both pass for display, while IsValid accepts only Ok.
    /// </summary>
    public bool IsValidSmtpServer => !IsEnabled
        || ValidateSmtpServer().In(NetworkAddressValidationError.Ok, NetworkAddressValidationError.EmptyAddress);

    public bool IsValidReceiverAddress => !IsEnabled
        || ValidateEmailAddress(ReceiverAddress) != EmailValidationError.InvalidFormat;

    /// <summary>
    /// Unlike the display properties, this ignores IsEnabled; CanConfirm applies it only while
    /// notifications are on.
    /// </summary>
    public bool IsValid => ValidateEmailAddress(SenderAddress) == EmailValidationError.Ok
        && ValidateSmtpServer() == NetworkAddressValidationError.Ok
        && ValidateEmailAddress(ReceiverAddress) == EmailValidationError.Ok;

    public void Confirm()
    {
        // Schedule.Save runs before Commit, so whatever it writes into the pending settings is
        // committed with the rest.
        Schedule.Save();
        _settings.Commit();
        Back();
    }

    public void Cancel()
    {
        // Drops every pending change, including any schedule mode switch made by SendOnEvent.
        _settings.Discard();
        Back();
    }

    private void SetCheckBattonAvaliableIfAppropriate()
    {
        IsCheckMailSendAvailable = _productType == ProductType.Kss;
    }

    private void SendCheckMail()
    {
        // Both flags are reset in the UI continuation, whatever the result.
        TestMessageIsBeingSent = true;
        IsCheckMailSendAvailable = false;
        Tracer.TraceInformation("SendCheckMail");

        // The settings object is built inside the background lambda, so the properties are read
        // when the task runs. The password is encrypted again from the in-memory SecureString, and
        // the port is cast to ushort, so in an unchecked context 65561 becomes 25.
        var taskSendMail = Task.Run(() => _mailSender.Value.Send(_checkMailBodyText,
            new MailSenderSettings
            {
                Account = UserAccount,
                From = SenderAddress,
                EncryptedPassword = EncryptPasswordSafe(UserPassword),
                SmtpPort = (ushort)SmtpServerPort,
                SmtpServer = SmtpServer,
                To = ReceiverAddress
            }));

        // Runs on the UI thread and resets the busy flag, then recomputes availability from the
        // product type. Only ResultCode.sOk raises the success request; every other code raises
        // the failure request.
        taskSendMail.ContinueOnUi(() =>
        {
            TestMessageIsBeingSent = false;
            SetCheckBattonAvaliableIfAppropriate();
            if (taskSendMail.Result == ResultCode.sOk)
            {
                Tracer.TraceInformation("MailSendSuccessInteractionRequest");
                MailSendSuccessInteractionRequest.Raise();
            }
            else
            {
                Tracer.TraceError("MailSendFailedInteractionRequest");
                MailSendFailedInteractionRequest.Raise();
            }
        });
    }

    private EmailValidationError ValidateEmailAddress(string email) => _emailValidator.Validate(email);

    private NetworkAddressValidationError ValidateSmtpServer() => _smtpAddressValidator.Validate(SmtpServer);

    private string EncryptPasswordSafe(SecureString password) => _passwordEncryptor.EncryptString(password);

    private void Back() => _backNavigationService.GoBack(_navigationService);

    private void OnSettingsChanged(Settings arg1, Settings arg2)
    {
        // Both the old and new settings are ignored, and every bound property is re-raised.
        RaiseAllPropertiesChanged();
    }

    private void RaiseCanConfirmChanged()
    {
        CanConfirmChanged?.Invoke(this, EventArgs.Empty);
    }
}
