using System.Windows.Input;
using NorveVia.Kis.UI.FocusedModeManualActivation.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Common.Statistic.UiEventStatistics;

namespace NorveVia.Kis.UI.FocusedMode.ViewModel;

/// <summary>The view model of <see cref="TurnOnFocusedModeWindow"/>.</summary>
[UiEventStatisticsAttribute]
public sealed class TurnOnFocusedModeViewModel : BaseViewModel, ITechnicalIdModifier, IViewModelTechnicalIdModifier, ICommandTechnicalIdModifier
{
    private TurnOnFocusedModeDuration _duration;

    /// <summary>Initializes a new instance of the <see cref="TurnOnFocusedModeViewModel"/> class.</summary>
    /// <param name="mode">The active mode.</param>
    /// <param name="turnOnFocusedModeService">Helps work with manual activation of focused modes.</param>
    public TurnOnFocusedModeViewModel(ForcedProductMode mode, ITurnOnFocusedModeService turnOnFocusedModeService)
    {
        Guard.ArgumentIsNotNull(turnOnFocusedModeService);

        ModeType = mode;
        // Preselects the last saved duration, or 60 minutes if the stored value is not a valid
        // member.
        Duration = turnOnFocusedModeService.GetDefaultDuration(mode);

        TurnOnFocusedModeCommand = new DelegateCommand(() =>
        {
            // The choice is saved before activation, so it is remembered even if activation is
            // refused. The activation result is ignored, and the window closes either way.
            turnOnFocusedModeService.SaveCurrentDuration(mode, Duration);
            turnOnFocusedModeService.ActivateFocusedModeAndSendStatistic(mode, Duration);
            CloseFlag = true;
            // CloseFlag's setter does not raise a change notification, so it is raised here for
            // bindings to see the change.
            RaisePropertyChanged(nameof(CloseFlag));
        });
    }

    /// <summary>Mode.</summary>
    public ForcedProductMode ModeType { get; }

    /// <summary>Gets or sets <see cref="TurnOnFocusedModeDuration"/>.</summary>
    public TurnOnFocusedModeDuration Duration
    {
        get => _duration;
        set => SetProperty(ref _duration, value);
    }

    /// <summary>Command to turn on focused mode.</summary>
    public ICommand TurnOnFocusedModeCommand { get; }

    /// <summary>Indicates whether the window should closed.</summary>
    public bool CloseFlag { get; set; }

    /// <summary>
    /// The mode is appended so that statistics tell gaming and do-not-disturb instances of the same
    /// view model apart.
    /// </summary>
    void IViewModelTechnicalIdModifier.ModifyViewModelTechnicalId(TechnicalIdBuilder builder) => builder.AppendEnum(ModeType);

    void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder) => builder.AppendEnum(ModeType);
}
