/*
 * Turns the ask-object action of an unclassified HIPS alert into display values. The constructor
 * lets the base class read the alert context first, then derives each value once from it. The
 * values are the injected object kind, the destination application's name and the network zone.
 * The action category comes from ConvertAction. Every property has a private setter and is fixed
 * after construction.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips
{
    using NorveVia.Kis.UI.Alerts.Services;
    using NorveVia.Kis.UI.ApplicationControl.Model;
    using NorveVia.Kis.UI.Services.ApplicationControl;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop.Enums.NetWatcher;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;
    using NorveVia.UI.Framework.Exceptions;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services;
    using NorveVia.UI.Platform.Services.Alerts;
    using NorveVia.UI.Platform.Services.Alerts.Services;
    using NorveVia.UI.Platform.Services.Threats;

    using System;

    using NorveVia.Platform.UI.Shell.Services;
    
    using EventAction = NorveVia.UI.Platform.Services.EventAction;

    public sealed class UnclassifiedAlertViewModel : HipsAlertViewModelBase
    {
        /// <summary>
        /// The base constructor runs first, so AskObjectAction, HipsAskObjectAction, Action and
        /// ObjectName are already available in the body below.
        /// </summary>
        public UnclassifiedAlertViewModel(
               IParameterizedAlertContext<HipsAskObjectAction> parameterizedAlertContext,
               InfoByUniquePidProvider infoByUniquePidProvider,
               ProcessTree processTree,
               IViewNavigator viewNavigator,
               OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
               Func<IThreatUrlProvider> productUrlProvider,
               ProductType productType,
               ThreatsOperations threatsOperations,
               IApplicationControlViewLauncher appControlViewLauncher,
               InformationCommandFactory informationCommandFactory) :
            base(parameterizedAlertContext, infoByUniquePidProvider, processTree, viewNavigator, openUrlInDefaultBrowser, productUrlProvider, threatsOperations, appControlViewLauncher, informationCommandFactory)
        {
            // A blank or whitespace object name means Code; any other name means Module.
            InjectObjectType =
                string.IsNullOrWhiteSpace(AskObjectAction.ObjectName)
                    ? InjectObjectType.Code
                    : InjectObjectType.Module;

            // When no application name is found for nDestPID, UnwrapOrCreate supplies an empty
            // string, so DestAppGroup is never null.
            DestAppGroup = infoByUniquePidProvider.TryGetApplicationName(HipsAskObjectAction.nDestPID).UnwrapOrCreate(() => string.Empty);
            // Only a FirewallEventReport payload yields a zone, by casting its Severity to
            // ZoneType. A null payload or any other type gives Undefined.
            NetGroup = HipsAskObjectAction.Data is FirewallEventReport report ? (ZoneType)report.Severity : ZoneType.Undefined;
            // ConvertAction throws for any action it does not map, so such an alert fails at
            // construction.
            HipsAction = ConvertAction(Action);
            this.ProductType = productType;
        }

        public ProductType ProductType { get; private set; }

        public UnclassifiedHipsAction HipsAction { get; private set; }

        public InjectObjectType InjectObjectType { get; private set; }

        public string DestAppGroup { get; private set; }

        public ZoneType NetGroup { get; private set; }

        /// <summary>
        /// Maps the raw event action to the alert's category, using the destination PID or the
        /// object name where one action has two forms.
        /// </summary>
        private UnclassifiedHipsAction ConvertAction(EventAction eventAction)
        {
            switch (eventAction)
            {
                case EventAction.ProcessStart:
                    return UnclassifiedHipsAction.ProcessStart;
                case EventAction.SetValue:
                case EventAction.DeleteValue:
                    // A positive destination PID selects RegModValue; otherwise RegModKey is used.
                    // For example, SetValue with nDestPID 0 gives RegModKey.
                    return HipsAskObjectAction.nDestPID > 0 ? UnclassifiedHipsAction.RegModValue : UnclassifiedHipsAction.RegModKey;
                case EventAction.MetoRemoteThread:
                    // A positive destination PID gives RemThreadNonSys, while 0 or below gives
                    // RemThreadSys.
                    return HipsAskObjectAction.nDestPID > 0 ? UnclassifiedHipsAction.RemThreadNonSys : UnclassifiedHipsAction.RemThreadSys;
                case EventAction.OpenFileInDissallowedMode:
                    // A blank or whitespace ObjectName gives FileDel, and any other name gives
                    // FileMod.
                    return string.IsNullOrWhiteSpace(ObjectName) ? UnclassifiedHipsAction.FileDel : UnclassifiedHipsAction.FileMod;
                case EventAction.Debug:
                    // Debug is shown as Suspend rather than under a category of its own.
                    return UnclassifiedHipsAction.Suspend;
                case EventAction.DrvStart:
                    return UnclassifiedHipsAction.DrvStart;
                case EventAction.ReadProcMem:
                    return UnclassifiedHipsAction.ReadProcMem;
                case EventAction.AddAppToGr:
                    return UnclassifiedHipsAction.AddAppToGr;
                case EventAction.NetworkAccess:
                    return UnclassifiedHipsAction.NetworkAccess;
                case EventAction.VMOperation:
                    return UnclassifiedHipsAction.VMOperation;
                default:
                    // Any action not listed above throws UnexpectedValueException, which carries
                    // the action value.
                    throw new UnexpectedValueException(eventAction);
            }
        }
    }
}
