/*
 * Derives from OdsAlertViewModel and forwards every constructor argument to it unchanged, adding
 * no members. It behaves exactly like its base while remaining a separate type that other code can
 * tell apart.
 */
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Threats;
using System;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public sealed class OdsRegularAlertViewModel : OdsAlertViewModel
    {
        public OdsRegularAlertViewModel(
            IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            Func<IThreatUrlProvider> productUrlProvider,
            InformationCommandFactory informationCommandFactory,
            ThreatsOperations threatsOperations)
            : base(parameterizedAlertContext, openUrlInDefaultBrowser, productUrlProvider, informationCommandFactory, threatsOperations)
        {
        }
    }
}
