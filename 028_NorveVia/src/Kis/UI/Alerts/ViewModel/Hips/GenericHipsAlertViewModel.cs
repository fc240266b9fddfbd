using System;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Threats;

namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips;

/// <summary>View model, containing information about threat, detected by HIPS.</summary>
public sealed class GenericHipsAlertViewModel : HipsAlertViewModelBase
{
    /// <summary>Initializes a new instance of the <see cref="GenericHipsAlertViewModel"/> class.</summary>
    public GenericHipsAlertViewModel(
        IParameterizedAlertContext<HipsAskObjectAction> parameterizedAlertContext,
        InfoByUniquePidProvider infoByPidProvider,
        ProcessTree processTree,
        IViewNavigator viewNavigator,
        OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
        Func<IThreatUrlProvider> productUrlProvider,
        ThreatsOperations threatsOperations,
        IApplicationControlViewLauncher appControlViewLauncher,
        InformationCommandFactory informationCommandFactory)
        : base(parameterizedAlertContext, infoByPidProvider, processTree, viewNavigator, openUrlInDefaultBrowser, productUrlProvider, threatsOperations, appControlViewLauncher, informationCommandFactory)
    {
    }
}
