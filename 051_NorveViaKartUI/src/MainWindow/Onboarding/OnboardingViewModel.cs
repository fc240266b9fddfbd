/*
 * Drives a step-by-step onboarding tour in which each 1-based advice number selects a clip target
 * from a sorted list. The list is built from six fixed targets plus one trial-or-notification
 * target and one protection-status target. It is rebuilt whenever trial availability or product
 * info changes, which happens only between interaction start and completion. Changing the advice
 * number updates the clip target, reports the step to the save callback and refreshes command
 * states. Finish runs the finish callback and Exit runs the delay callback, and each of them then
 * calls Handle.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kart.UI.Services.Onboarding;
using NorveVia.Kart.UI.Services.Trial;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kart.UI.MainWindow.Onboarding;

public sealed class OnboardingViewModel : InteractionObject
{
    /// <summary>
    /// Advice numbers are 1-based, and list index equals number minus FirstAdviceNum.
    /// </summary>
    private const int FirstAdviceNum = 1;

    private int _adviceNumber;

    /// <summary>
    /// The list always holds eight entries (six fixed, one trial, one status), so TotalAdvices
    /// stays valid after every rebuild.
    /// </summary>
    private List<OnboardingClipTarget> _advices;

    private readonly Action _onStartAction;
    private readonly Action _onFinishAction;
    private readonly Action _onDelayAction;
    private readonly Action<int> _saveLastAdviceNum;
    private readonly ITrialService _trialService;
    private readonly IUnifiedInfo _unifiedInfo;

    public OnboardingViewModel(OnboardingParameters parameters, int startAdviceNum, ITrialService trialService,
        IUnifiedInfo unifiedInfo)
    {
        Guard.ArgumentIsNotNull(parameters);
        _onStartAction = parameters.OnStartAction;
        _onFinishAction = parameters.OnFinishAction;
        _onDelayAction = parameters.OnDelayAction;
        _saveLastAdviceNum = parameters.SaveLastAdviceNum;
        _trialService = trialService.EnsureArgumentIsNotNull();
        _unifiedInfo = unifiedInfo.EnsureArgumentIsNotNull();

        UpdateAdviceList(_trialService.IsTrialAvailable, _unifiedInfo.ProtectionInfo.Status);
        // TotalAdvices must be set before Init, because Init validates the start number against
        // it.
        TotalAdvices = _advices.Count;

        FinishCommand = new DelegateCommand(Finish, () => CanFinish);
        ExitCommand = new DelegateCommand(Exit);
        ShowNextAdviceCommand = new DelegateCommand(GoNext, () => CanGoNext);
        ShowPreviousAdviceCommand = new DelegateCommand(GoBack, () => CanGoBack);

        // The commands are created before this call, because the AdviceNumber setter raises
        // CanExecuteChanged on them.
        Init(startAdviceNum);
    }

    public DelegateCommand FinishCommand { get; }

    public DelegateCommand ExitCommand { get; }

    public DelegateCommand ShowNextAdviceCommand { get; }

    public DelegateCommand ShowPreviousAdviceCommand { get; }

    public OnboardingClipTarget ClipTarget { get; set; }

    public int AdviceNumber
    {
        get => _adviceNumber;
        private set
        {
            // SetProperty returns false for an unchanged value, which skips the side effects.
            // _adviceNumber starts at 0 and Init always passes at least 1, so the first assignment
            // always runs them.
            if (SetProperty(ref _adviceNumber, value))
            {
                UpdateClipTarget();
                _saveLastAdviceNum(_adviceNumber);
                // ClipTarget raises no notification of its own. This call also refreshes
                // CanGoBack, CanGoNext and CanFinish.
                RaiseAllPropertiesChanged();
                ShowNextAdviceCommand.RaiseCanExecuteChanged();
                ShowPreviousAdviceCommand.RaiseCanExecuteChanged();
                Tracer.TraceInformation(
                    $"Onboarding step {_adviceNumber}/{TotalAdvices}"
                );
            }
        }
    }

    public int TotalAdvices { get; }

    /// <summary>
    /// With eight advices, going back is disabled at 1. At 8, going next is disabled and finishing
    /// becomes enabled.
    /// </summary>
    public bool CanGoBack => AdviceNumber > FirstAdviceNum;

    public bool CanGoNext => AdviceNumber < TotalAdvices;

    public bool CanFinish => AdviceNumber == TotalAdvices;

    /// <summary>
    /// Subscriptions are paired with the removals in OnInteractionCompleted, so list rebuilds
    /// happen only while the interaction runs.
    /// </summary>
    protected override void OnInteractionStarted()
    {
        _onStartAction();
        _trialService.IsTrialAvailableChanged += OnTrialAvailableChanged;
        _unifiedInfo.ProductInfoChanged += OnProductInfoChanged;
    }

    protected override void OnInteractionCompleted()
    {
        _trialService.IsTrialAvailableChanged -= OnTrialAvailableChanged;
        _unifiedInfo.ProductInfoChanged -= OnProductInfoChanged;
    }

    /// <summary>
    /// The order here does not fix the display order, because UpdateAdviceList sorts the combined
    /// list by enum value.
    /// </summary>
    private static readonly OnboardingClipTarget[] _initialAdvices =
    [
        OnboardingClipTarget.None,
        OnboardingClipTarget.Settings,
        OnboardingClipTarget.Scan,
        OnboardingClipTarget.Statistic,
        OnboardingClipTarget.Notice,
        OnboardingClipTarget.Help,
    ];

    private void Init(int startAdviceNum)
    {
        Tracer.TraceMethodStart($"StartAdviceNum = '{startAdviceNum}'");

        // With eight advices, a start number of 0 or 9 falls back to 1.
        if (startAdviceNum < FirstAdviceNum || startAdviceNum > TotalAdvices)
        {
            Tracer.TraceMethodWarning(
                $"Cant start from StartAdviceNum, starting from first advice. TotalAdvices = '{TotalAdvices}'");
            startAdviceNum = FirstAdviceNum;
        }

        AdviceNumber = startAdviceNum;
    }

    private void GoNext()
    {
        Tracer.TraceMethodStart();
        AdviceNumber++;
    }

    private void GoBack()
    {
        Tracer.TraceMethodStart();
        AdviceNumber--;
    }

    private void UpdateClipTarget()
    {
        // AdviceNumber 3 maps to index 2.
        ClipTarget = _advices[AdviceNumber - FirstAdviceNum];
        Tracer.TraceInformation($"Onboarding ClipTarget updated, current value is: '{ClipTarget}'");
    }

    private void Finish()
    {
        Tracer.TraceMethodStart();
        _onFinishAction();
        Handle();
    }

    private void Exit()
    {
        Tracer.TraceMethodStart();
        _onDelayAction();
        Handle();
    }

    private void UpdateAdviceList(bool isTrialAvailable, AggregatedStatus productStatus)
    {
        // A fresh copy is made each time, so the static array itself is never mutated.
        _advices = [.. _initialAdvices];
        _advices.Add(isTrialAvailable
            ? OnboardingClipTarget.ProposalToStartTrial
            : OnboardingClipTarget.TransitionToNotificationCenter);
        _advices.Add(ToOnboardingClipTarget(productStatus));
        // Sorting by enum value places the trial and status targets among the fixed ones.
        _advices.Sort();
    }

    /// <summary>
    /// The count stays eight, so the current AdviceNumber remains in range. Only the target shown
    /// at that step is re-read.
    /// </summary>
    private void OnTrialAvailableChanged(bool isTrialAvailable)
    {
        Tracer.TraceMethodStart();
        UpdateAdviceList(isTrialAvailable, _unifiedInfo.ProtectionInfo.Status);
        UpdateClipTarget();
    }

    private void OnProductInfoChanged()
    {
        Tracer.TraceMethodStart();
        UpdateAdviceList(_trialService.IsTrialAvailable, _unifiedInfo.ProtectionInfo.Status);
        UpdateClipTarget();
    }

    /// <summary>
    /// Only ProtectionPaused counts as paused; every other status shows the active-protection
    /// step.
    /// </summary>
    private static OnboardingClipTarget ToOnboardingClipTarget(AggregatedStatus productStatus) =>
        productStatus is AggregatedStatus.ProtectionPaused
            ? OnboardingClipTarget.StatusProtectionPaused
            : OnboardingClipTarget.StatusProtectionActive;
}
