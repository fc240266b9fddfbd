using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel.PerformanceTool;

/// <summary>
/// View model of the speed-up-computer launch task alert. Its view binds nothing of its own, so the alert keeps the base's
/// timeout and default action.
/// </summary>
public sealed class SpeedUpComputerLaunchAlertViewModel : AskObjectActionAlertViewModelBase<SpeedUpComputerLaunchTaskAskAction>
{
    public SpeedUpComputerLaunchAlertViewModel(IParameterizedAlertContext<SpeedUpComputerLaunchTaskAskAction> parameterizedAlertContext)
        : base(parameterizedAlertContext)
    {
    }
}
