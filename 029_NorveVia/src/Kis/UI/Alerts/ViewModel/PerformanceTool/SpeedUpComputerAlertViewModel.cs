using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel.PerformanceTool;

/// <summary>
/// View model of the speed-up-computer task alert. Its view binds nothing of its own, so the alert keeps the base's
/// timeout and default action.
/// </summary>
public sealed class SpeedUpComputerAlertViewModel : AskObjectActionAlertViewModelBase<SpeedUpComputerTaskAskAction>
{
    public SpeedUpComputerAlertViewModel(IParameterizedAlertContext<SpeedUpComputerTaskAskAction> parameterizedAlertContext)
        : base(parameterizedAlertContext)
    {
    }
}
