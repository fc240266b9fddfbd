using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel.PatchManagement;

/// <summary>
/// View model of the patch management single-update-found alert. Its view binds nothing of its own, so the alert keeps the base's
/// timeout and default action.
/// </summary>
public sealed class SingleUpdateFoundAlertViewModel : AskObjectActionAlertViewModelBase<PatchManagementSingleUpdateFoundAskAction>
{
    public SingleUpdateFoundAlertViewModel(IParameterizedAlertContext<PatchManagementSingleUpdateFoundAskAction> parameterizedAlertContext)
        : base(parameterizedAlertContext)
    {
    }
}
