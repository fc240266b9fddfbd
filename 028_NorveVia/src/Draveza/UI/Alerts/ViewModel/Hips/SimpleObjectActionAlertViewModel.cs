/*
 * Handles HIPS object-action alerts that need nothing beyond the shared HIPS base. The constructor
 * forwards every dependency to HipsAlertViewModelBase unchanged and only logs the classification.
 * All properties and commands therefore come from the base class.
 */
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using NorveVia.UI.Platform.Services.Threats;
using System;

namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips
{
    public sealed class SimpleObjectActionAlertViewModel : HipsAlertViewModelBase
    {
        public SimpleObjectActionAlertViewModel(IParameterizedAlertContext<Platform.NativeInterop.Structs.HipsAskObjectAction> parameterizedAlertContext,
            InfoByUniquePidProvider infoByPidProvider, ProcessTree processTree, IViewNavigator viewNavigator, OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            Func<IThreatUrlProvider> productUrlProvider, ThreatsOperations threatsOperations, IApplicationControlViewLauncher appControlViewLauncher,
            InformationCommandFactory informationCommandFactory)
            : base(parameterizedAlertContext, infoByPidProvider, processTree, viewNavigator, openUrlInDefaultBrowser, productUrlProvider, threatsOperations, appControlViewLauncher, informationCommandFactory)
        {
            // HipsAskObjectAction comes from the base, so this trace runs after the base
            // constructor has finished.
            AlertTracer.TraceProcessingDebug(HipsAskObjectAction, "Classification: SimpleObjectActionAlert");
        }
    }
}
