/*
 * Alert view model for an active detection that exposes the detect name, the object name, a detect
 * group, and a threat-description command. The detect group is forced to Monitoring when category
 * 1004 is present. The command is created once in the constructor from the factory, with this view
 * model as owner.
 */
using NorveVia.UI.Platform.Services;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Logging;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.Services.TracingAction;
using System;
using System.Linq;
using System.Windows.Input;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Platform.Services.Threats;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public sealed class OdsActiveDetectAlertViewModel : ActiveDetectViewModelBase
    {
        public OdsActiveDetectAlertViewModel(
            IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            IThreatUrlProvider productUrlProvider,
            Func<InfoByPidProvider> infoByPidProviderFactory,
            InformationCommandFactory informationCommandFactory)
            : base(parameterizedAlertContext, openUrlInDefaultBrowser, productUrlProvider, infoByPidProviderFactory)
        {
            Guard.ArgumentIsNotNull(informationCommandFactory);
            // Created once here and never replaced, since the property has only a getter.
            InformationCommand = informationCommandFactory.GetVirusListThreatLinkCommand(this, AskObjectAction);
        }

        /// <summary>
        /// Scans the action's category list for the value 1004 on each read.
        /// </summary>
        public bool IsMonitoringSoftware => AskObjectAction.Categories.Contains(1004u);
        /// <summary>
        /// When 1004 is present the group is Monitoring whatever GetDetectGroup would return;
        /// otherwise the action's own group is used.
        /// </summary>
        public DetectGroup DetectGroup => IsMonitoringSoftware ? DetectGroup.Monitoring : AskObjectAction.GetDetectGroup();
        public string DetectName => AskObjectAction.DetectName;
        /// <summary>
        /// Hides the inherited ObjectName with a getter that returns the base value unchanged.
        /// </summary>
        public new string ObjectName => base.ObjectName;

        public ICommand InformationCommand { get; }
    }
}
