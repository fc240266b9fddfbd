/*
 * Drives a chat message that shows a captcha challenge, collects its token and sends it on, while
 * recording feature statistics and UI events. Activation asks the controller for a challenge,
 * installs it through the CaptchaChallenge setter and then listens for the controller swapping it;
 * deactivation cancels and clears it. The setter is the only caller of Subscribe: it detaches the
 * four handlers from the old source, attaches them to the new one and resets the token, so both
 * commands re-evaluate on every change. Subclasses only choose the session type added to each
 * shown or error event's technical ID.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Threading;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;

public abstract class CaptchaChallengeMessageItem : UcpBaseMessageItem, IViewModelTechnicalIdModifier
{
    /// <summary>
    /// Last token reported by the challenge. The setter resets it to an empty string on every
    /// change. ContinueCommand stays disabled while it is null, empty or whitespace.
    /// </summary>
    private string _captchaToken = null!;
    private readonly ICaptchaChallengeController _captchaChallengeController;
    private readonly UcpStatisticsSink _statisticsSink;
    private readonly KisUiEventFactory _uiEventFactory;
    private readonly IUiEventSender _uiEventSender;
    private readonly DelegateCommand _continueCommand;
    private readonly DelegateCommand _useOtherEmailCommand;

    /// <summary>
    /// Invoking this command reaches Guard.Fail. In this class it only supplies the command and
    /// name recorded in the click event from OnCaptchaRenewRequested.
    /// </summary>
    public ICommand RenewCaptchaCommand { get; } = new DelegateCommand(() =>
        Guard.Fail("Not invocable command"));

    private ICaptchaChallengeSource? _captchaChallenge = null;

    private bool _isBusy;

    /// <summary>
    /// True from activation until the controller's challenge is installed; deactivation resets it.
    /// </summary>
    public bool IsBusy
    {
        get => _isBusy;
        private set => SetProperty(ref _isBusy, value);
    }

    protected CaptchaChallengeMessageItem(
        ICaptchaChallengeController captchaController,
        IUcpCommandControllerBase commandController,
        UcpStatisticsSink statisticsSink,
        KisUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender)
    {
        Guard.ArgumentIsNotNull(commandController);

        _captchaChallengeController = captchaController.EnsureArgumentIsNotNull(nameof(captchaController));
        _statisticsSink = statisticsSink.EnsureArgumentIsNotNull(nameof(statisticsSink));
        _uiEventFactory = uiEventFactory.EnsureArgumentIsNotNull(nameof(uiEventFactory));
        _uiEventSender = uiEventSender.EnsureArgumentIsNotNull(nameof(uiEventSender));

        // Sends the token with the current challenge type. The null-forgiving access relies on
        // CanExecute, which requires a challenge and a token with non-whitespace text; a token of
        // "  " keeps it disabled.
        _continueCommand = new DelegateCommand(
            () => captchaController.SendToken(CaptchaChallenge!.Type, _captchaToken),
            () => CaptchaChallenge != null && !string.IsNullOrWhiteSpace(_captchaToken));

        // Enabled only once the current challenge reports IsChallengeLoaded; with no challenge the
        // comparison is false.
        _useOtherEmailCommand = new DelegateCommand(
            () => commandController.UseOtherEmail(this),
            () => CaptchaChallenge?.IsChallengeLoaded == true);
    }

    public ICaptchaChallengeSource? CaptchaChallenge
    {
        get => _captchaChallenge;
        private set
        {
            // Reassigning the same instance does nothing, so handlers are never attached twice to
            // one source.
            if (_captchaChallenge == value)
            {
                return;
            }

            Unsubscribe(_captchaChallenge);
            _captchaChallenge = value;
            // Calling both handlers directly resets state even when the new value is null: the
            // token becomes empty and both commands re-query CanExecute.
            OnChallengeLoaded(value, EventArgs.Empty);
            OnTokenReceived(value, string.Empty);
            // Subscribe returns true only for a non-null challenge, so each newly installed source
            // is reported as shown once. Types other than textImage and hCaptcha record no show
            // statistic but still send the event.
            if (Subscribe(_captchaChallenge))
            {
                if (_captchaChallenge.Type == CaptchaType.textImage)
                {
                    _statisticsSink.ShowTextImageCaptcha();
                }
                else if (_captchaChallenge.Type == CaptchaType.hCaptcha)
                {
                    _statisticsSink.ShowHCaptcha();
                }
                InUiAsync(() => _uiEventSender.Send(_uiEventFactory.CreateWindowShownEvent(value,
                    EventAction.FormShown,
                    configureTechIdBuilder: builder => builder
                        .AppendEnum(Status.Success)
                        .AppendAdditionalEnum(SessionType))));
            }

            // HasCaptcha's setter raises nothing, so both notifications are raised here once all
            // state is updated.
            HasCaptcha = _captchaChallenge != null;

            RaisePropertyChanged(nameof(CaptchaChallenge));
            RaisePropertyChanged(nameof(HasCaptcha));
        }
    }

    public bool HasCaptcha { get; private set; }

    public ICommand ContinueCommand => _continueCommand;

    public ICommand UseOtherEmailCommand => _useOtherEmailCommand;

    protected override void OnActivate()
    {
        base.OnActivate();

        IsBusy = true;
        // ChallengeChanged is attached only after the first challenge has been installed, inside
        // the ContinueOnUi continuation.
        _captchaChallengeController.ProvideCaptchaChallenge()
            .ContinueOnUi(challenge =>
            {
                CaptchaChallenge = challenge;
                _captchaChallengeController.ChallengeChanged += OnChallengeChanged;
                IsBusy = false;
            });
    }

    protected override void OnDeactivate()
    {
        base.OnDeactivate();

        // Cancel before unsubscribing; the challenge is then cleared, so a later activation
        // reassigning the same instance attaches its handlers again.
        _captchaChallengeController.CancelChallenge();
        _captchaChallengeController.ChallengeChanged -= OnChallengeChanged;
        Unsubscribe(CaptchaChallenge);
        CaptchaChallenge = null;

        IsBusy = false;
    }

    /// <summary>
    /// The assignment is posted through InUiAsync, so the setter's rewiring and notifications do
    /// not run on the controller's calling thread.
    /// </summary>
    private void OnChallengeChanged(ICaptchaChallengeSource challenge)
    {
        InUiAsync(() => CaptchaChallenge = challenge);
    }

    private void OnChallengeLoaded(object sender, EventArgs e) => _useOtherEmailCommand.RaiseCanExecuteChanged();

    /// <summary>
    /// Also called by the setter with an empty string, which clears the previous challenge's token.
    /// </summary>
    private void OnTokenReceived(object sender, string token)
    {
        _captchaToken = token;
        _continueCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Reacts to failures only; Success is ignored. hCaptcha errors are counted only with a
    /// description, textImage errors by code, and other cases record no statistic. Every failing
    /// code still sends an error event carrying the numeric code and the description.
    /// </summary>
    private void OnErrorCodeChanged(object sender, ErrorDescription error)
    {
        if (error.ErrorCode != UcpResultCode.Success && sender is ICaptchaChallengeSource challenge)
        {
            switch (challenge.Type)
            {
                case CaptchaType.hCaptcha when !string.IsNullOrEmpty(error.Description):
                    _statisticsSink.HCaptchaError(error.Description);
                    break;
                case CaptchaType.textImage:
                    _statisticsSink.CaptchaRenewalError(error.ErrorCode);
                    break;
            }
            InUiAsync(() => _uiEventSender.Send(_uiEventFactory.CreateWindowShownEvent(challenge,
                new ShowChatErrorData { ErrorCode = (int)error.ErrorCode, ErrorName = error.Description },
                EventAction.FormShown,
                configureTechIdBuilder: builder => builder
                    .AppendEnum(Status.Error)
                    .AppendAdditionalEnum(SessionType))));
        }
    }

    protected enum CaptchaSessionType
    {
        Login,
        Registration,
        AccountExistenceCheck,
        AccountAuthorizationSession
    }

    /// <summary>
    /// Appended as the additional enum to the technical ID of every shown and error event.
    /// </summary>
    protected abstract CaptchaSessionType SessionType { get; }

    private enum Status
    {
        Success,
        Error
    }

    /// <summary>
    /// Counts the renewal request per captcha type and sends a click event. Senders that are not
    /// challenge sources are ignored.
    /// </summary>
    private void OnCaptchaRenewRequested(object sender, EventArgs args)
    {
        if (sender is ICaptchaChallengeSource challenge)
        {
            switch (challenge.Type)
            {
                case CaptchaType.hCaptcha:
                    _statisticsSink.HCaptchaRequestRenew();
                    break;
                case CaptchaType.textImage:
                    _statisticsSink.CaptchaRequestRenew();
                    break;
            }
            InUiAsync(() =>
                _uiEventSender.Send(_uiEventFactory.CreateClickEvent(new CommandInfo(RenewCaptchaCommand, nameof(RenewCaptchaCommand), this))));
        }
    }

    /// <summary>
    /// Adds the current challenge type; nothing is added while no challenge is installed.
    /// </summary>
    void IViewModelTechnicalIdModifier.ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
    {
        if (CaptchaChallenge is {} captchaChallenge)
        {
            builder.AppendEnum(captchaChallenge.Type);
        }
    }

    /// <summary>
    /// The return value tells the setter whether to report the challenge as shown.
    /// </summary>
    private bool Subscribe(ICaptchaChallengeSource? challenge)
    {
        if (challenge is null)
        {
            return false;
        }

        challenge.ChallengeLoaded += OnChallengeLoaded;
        challenge.TokenReceived += OnTokenReceived;
        challenge.ErrorCodeChanged += OnErrorCodeChanged;
        challenge.CaptchaRenewRequested += OnCaptchaRenewRequested;
        return true;
    }

    /// <summary>
    /// Returns false for null, so callers can pass the current challenge without checking it.
    /// </summary>
    private bool Unsubscribe(ICaptchaChallengeSource? challenge)
    {
        if (challenge is null)
        {
            return false;
        }

        challenge.ChallengeLoaded -= OnChallengeLoaded;
        challenge.TokenReceived -= OnTokenReceived;
        challenge.ErrorCodeChanged -= OnErrorCodeChanged;
        challenge.CaptchaRenewRequested -= OnCaptchaRenewRequested;
        return true;
    }
}
