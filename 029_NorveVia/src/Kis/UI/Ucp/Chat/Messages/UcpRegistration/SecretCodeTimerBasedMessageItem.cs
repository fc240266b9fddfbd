/*
 * Chat message view model for a secret-code challenge that counts down the seconds until the code
 * may be renewed and offers commands to renew, change or select the second factor.
 * UpdateParameters copies the delivery target, active factor, available factors and remaining
 * seconds, and UpdateSecondsTillRenew starts a one-second timer. Each tick lowers
 * SecondsTillRenew, whose setter refreshes TimeTillRenew, IsRenewButtonVisible and the renew
 * command. Renewing sets WaitNewSecretCode, which keeps the command disabled until
 * StopRenewSecretCode or a derived class clears it.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;

[UiEventStatistics]
public abstract class SecretCodeTimerBasedMessageItem : SecretCodeBaseMessageItem, IViewModelTechnicalIdModifier
{
    private AuthFactorType _activeAuthFactor;
    private string _deliveryTarget = string.Empty;
    private readonly ITimer _countdownTimer;

    private int _secondsTillRenew;
    private bool _waitNewSecretCode;
    private AuthFactorType[] _availableFactors = Array.Empty<AuthFactorType>();
    private readonly DelegateCommand _renewSecretCodeCommand;

    /// <summary>
    /// Derived classes supply the callback passed to RenewSecretCode each time the renew command
    /// runs.
    /// </summary>
    protected abstract ISecretCodeRenewalCompleteCallback GetSecretCodeRenewaCompleteCallback();

    protected SecretCodeTimerBasedMessageItem(
        ISecretCodeChallengeController secretCodeChallenge,
        AuthFactorParamsWithOptionalSecretCode authFactorParams,
        IUcpCommandControllerBase commandController,
        IOpenUrlService openUrlService,
        ProductUrlProvider productUrlProvider,
        UcpResultCode errorCode = UcpResultCode.Success)
        : base(errorCode, SecretCodeErrorType.RenewalError)
    {
        Guard.ArgumentIsNotNull(secretCodeChallenge, nameof(secretCodeChallenge));
        Guard.ArgumentIsNotNull(commandController, nameof(commandController));
        Guard.ArgumentIsNotNull(openUrlService, nameof(openUrlService));
        Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

        // Created but not started here; UpdateSecondsTillRenew starts it and OnCountdownTimer
        // stops it.
        _countdownTimer = TimerFactory.CreateOnUi(OnCountdownTimer, TimeSpan.FromSeconds(1), DispatcherPriority.Background);

        ShowHelpCommand = new NavigateExternalCommand(() => openUrlService.TryOpenUrl(productUrlProvider.SecretCodeHelpLink()));

        // WaitNewSecretCode is set before the request so CanRenewSecretCode turns false and the
        // command cannot run again while renewal is pending.
        _renewSecretCodeCommand = new DelegateCommand(() =>
        {
            WaitNewSecretCode = true;
            secretCodeChallenge.RenewSecretCode(GetSecretCodeRenewaCompleteCallback());
        }, () => CanRenewSecretCode);

        UseOtherEmailCommand = new DelegateCommand(() => commandController.UseOtherEmail(this));

        ChangeSecondFactorCommand = new DelegateCommand(() =>
        {
            StopRenewSecretCode();
            // Single requires exactly one available factor that differs from the active one, e.g.
            // available {A, B} with active A picks B.
            secretCodeChallenge.ChangeAuthFactor(AvailableFactors.Single(f => f != ActiveAuthFactor));
        });

        SelectSecondFactorCommand = new DelegateCommand(() =>
        {
            StopRenewSecretCode();
            commandController.SelectSecondFactor(AvailableFactors);
        });

        UpdateParameters(authFactorParams);
    }

    public bool WaitNewSecretCode 
    {
        get => _waitNewSecretCode;
        // The command is re-evaluated because CanRenewSecretCode depends on this flag; derived
        // classes are then notified through the virtual hook.
        protected set => SetProperty(ref _waitNewSecretCode, value, () => 
        {
            _renewSecretCodeCommand.RaiseCanExecuteChanged();
            OnWaitNewSecretCodeStateChanged();
        });
    }
    
    public string DeliveryTarget
    {
        get => _deliveryTarget;
        private set => SetProperty(ref _deliveryTarget, value);
    }

    private int SecondsTillRenew
    {
        get => _secondsTillRenew;
        set
        {
            // Negative values clamp to 0, and notifications fire only on a real change: a tick
            // from 1 gives 0 and raises them, but a tick from 0 gives -1, clamps to 0 and raises
            // nothing.
            var secondsTillRenew = value < 0 ? 0 : value;
            if (_secondsTillRenew != secondsTillRenew)
            {
                _secondsTillRenew = secondsTillRenew;
                RaisePropertyChanged(nameof(TimeTillRenew));
                RaisePropertyChanged(nameof(IsRenewButtonVisible));
                _renewSecretCodeCommand.RaiseCanExecuteChanged();
            }
        }
    }

    public AuthFactorType ActiveAuthFactor
    {
        get => _activeAuthFactor;
        private set => SetProperty(ref _activeAuthFactor, value);
    }

    /// <summary>
    /// With exactly two factors this is the one not active; with one or more than two it falls back
    /// to the active factor.
    /// </summary>
    public AuthFactorType AdditionalAuthFactor =>
        IsCanChangeFactor
            ? AvailableFactors.First(f => f != ActiveAuthFactor)
            : ActiveAuthFactor;

    public AuthFactorType[] AvailableFactors
    {
        get => _availableFactors;
        private set => SetProperty(ref _availableFactors, value);
    }

    /// <summary>
    /// Key-id protection tool factors never show the renew button, whatever the countdown.
    /// </summary>
    public bool IsRenewButtonVisible =>
        ActiveAuthFactor.NotIn(AuthFactorType.AsicKeyIdProtectionTool, AuthFactorType.KeyIdProtectionTool) &&
        SecondsTillRenew == 0;

    public bool IsCanChangeFactor => AvailableFactors.Length == 2;

    public bool IsCanSelectFactor => AvailableFactors.Length > 2;

    [UiEventEnumProperty(nameof(ActiveAuthFactor))]
    public ICommand RenewSecretCodeCommand => _renewSecretCodeCommand;

    [UiEventEnumProperty(nameof(ActiveAuthFactor))]
    public ICommand ShowHelpCommand { get; }

    public ICommand UseOtherEmailCommand { get; }

    public ICommand ChangeSecondFactorCommand { get; }

    public ICommand SelectSecondFactorCommand { get; }

    public TimeSpan TimeTillRenew => TimeSpan.FromSeconds(SecondsTillRenew);

    public bool CanRenewSecretCode => SecondsTillRenew == 0 && !WaitNewSecretCode;

    void IViewModelTechnicalIdModifier.ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
    {
        builder.AppendViewModel(this);
        builder.AppendEnum(ActiveAuthFactor);
    }

    protected virtual void OnWaitNewSecretCodeStateChanged() { }

    protected void UpdateParameters(AuthFactorParamsWithOptionalSecretCode authFactorParamsWithOptinalSecretCode)
    {
        var secretCodeParams = authFactorParamsWithOptinalSecretCode.SecretCodeParams;
        DeliveryTarget = secretCodeParams.Lift(c => c.DeliveryTarget).UnwrapOrCreate(() => string.Empty);
        ActiveAuthFactor = authFactorParamsWithOptinalSecretCode.ActiveAuthFactor;
        AvailableFactors = authFactorParamsWithOptinalSecretCode.AvailableAuthFactors.ToArray();

        var secondsTillRenew = secretCodeParams.LiftToNullable(c => c.SecondsTillRenew) ?? 0;
        UpdateSecondsTillRenew(secondsTillRenew);
    }

    protected void UpdateSecondsTillRenew(int secondsTillRenew)
    {
        // Anything over 3600 seconds is logged and capped at 3599, e.g. 5000 becomes 3599.
        if (secondsTillRenew > TimeSpan.FromHours(1).TotalSeconds)
        {
            Tracer.TraceWarning($"SecretCode got unexpected seconds till renew {secondsTillRenew}");
            secondsTillRenew = (int)TimeSpan.FromHours(1).TotalSeconds - 1;
        }
        
        SecondsTillRenew = secondsTillRenew;

        // For key-id protection tool factors, or when no wait remains, the timer is not started
        // and SecondsTillRenew keeps the value just set.
        if (ActiveAuthFactor.NotIn(AuthFactorType.AsicKeyIdProtectionTool, AuthFactorType.KeyIdProtectionTool) &&
            SecondsTillRenew > 0)
        {
            _countdownTimer.Start(immediateTick: true);
        }
    }

    protected void StopRenewSecretCode()
    {
        // Clearing both the timer and the flags makes CanRenewSecretCode true, so leaving the
        // current factor never leaves a countdown or pending state behind.
        _countdownTimer.Stop();
        WaitNewSecretCode = false;
        SecondsTillRenew = 0;
    }

    private void OnCountdownTimer()
    {
        // The timer stops only when renewal is allowed; while WaitNewSecretCode is true it keeps
        // ticking at zero because CanRenewSecretCode stays false.
        SecondsTillRenew--;

        if (CanRenewSecretCode)
        {
            _countdownTimer.Stop();
        }
    }
}
