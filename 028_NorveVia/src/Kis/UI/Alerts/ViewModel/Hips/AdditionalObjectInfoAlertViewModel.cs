using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.Product.Settings.Model;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Logging;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.Services.TracingAction;
using NorveVia.UI.Platform.Services.Alerts.Services.TracingAction.Extensions;
using NorveVia.UI.Platform.Services.Threats;
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationCategory;

namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips
{
    /// <summary>
    /// HIPS alert for service, registry-save and hard-link operations. It picks a message variant
    /// by whether the object name is known.
    /// </summary>
    public sealed class AdditionalObjectInfoAlertViewModel : HipsAlertViewModelBase
    {
        public AdditionalObjectInfoAlertViewModel(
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
            // The as-cast yields null when Data holds any other type, or nothing. That case
            // selects the NoObjectName variant and an empty object name.
            var additionalInfo = HipsAskObjectAction.Data as AdditionalObjInfo;
            HasAdditionalObjectInfo = additionalInfo != null;
            // HasAdditionalObjectInfo must be assigned before this call and the next line, because
            // both read it.
            AdditionalObjectInfoAction = GetAdditionalObjectInfoAction(Action, HasAdditionalObjectInfo);
            AdditionalInfoObjectName = HasAdditionalObjectInfo ? additionalInfo.ObjectName : string.Empty;
        }

        public string AdditionalInfoObjectName { get; private set; }

        public bool HasAdditionalObjectInfo { get; private set; }

        public AdditionalObjectInfoAction AdditionalObjectInfoAction { get; private set; }

        /// <summary>
        /// Each of the ten event actions has exactly two entries, one per value of the flag, giving
        /// twenty in all. A new action needs both entries, or constructing the view model for it
        /// throws. Tuple keys compare by value, so a freshly created tuple finds its entry.
        /// </summary>
        private static readonly Dictionary<Tuple<EventAction, bool>, AdditionalObjectInfoAction> ActionMapping = new Dictionary<Tuple<EventAction, bool>, AdditionalObjectInfoAction>
        {
            { Tuple.Create(EventAction.SAHARA_ASK_SET_HARD_LINK, true), AdditionalObjectInfoAction.SetHardLink },
            { Tuple.Create(EventAction.SAHARA_ASK_SERVICE_START, true), AdditionalObjectInfoAction.ServiceStart },
            { Tuple.Create(EventAction.SAHARA_ASK_REGISTRY_SAVE, true), AdditionalObjectInfoAction.RegistrySave },
            { Tuple.Create(EventAction.SAHARA_ASK_DELETE_SERVICE, true), AdditionalObjectInfoAction.DeleteService },
            { Tuple.Create(EventAction.SAHARA_ASK_START_SERVICE, true), AdditionalObjectInfoAction.StartService },
            { Tuple.Create(EventAction.SAHARA_ASK_CONTROL_SERVICE, true), AdditionalObjectInfoAction.ControlService },
            { Tuple.Create(EventAction.SAHARA_ASK_CHANGE_SERVICE_CONFIG, true), AdditionalObjectInfoAction.ChangeServiceConfig },
            { Tuple.Create(EventAction.SAHARA_ASK_OPEN_SERVICE, true), AdditionalObjectInfoAction.OpenService },
            { Tuple.Create(EventAction.SAHARA_ASK_READ_OPEN_SERVICE, true), AdditionalObjectInfoAction.ReadOpenService },
            { Tuple.Create(EventAction.SAHARA_ASK_CREATE_SERVICE, true), AdditionalObjectInfoAction.CreateService },
            { Tuple.Create(EventAction.SAHARA_ASK_SET_HARD_LINK, false), AdditionalObjectInfoAction.SetHardLinkNoObjectName },
            { Tuple.Create(EventAction.SAHARA_ASK_SERVICE_START, false), AdditionalObjectInfoAction.ServiceStartNoObjectName },
            { Tuple.Create(EventAction.SAHARA_ASK_REGISTRY_SAVE, false), AdditionalObjectInfoAction.RegistrySaveNoObjectName },
            { Tuple.Create(EventAction.SAHARA_ASK_DELETE_SERVICE, false), AdditionalObjectInfoAction.DeleteServiceNoObjectName },
            { Tuple.Create(EventAction.SAHARA_ASK_START_SERVICE, false), AdditionalObjectInfoAction.StartServiceNoObjectName },
            { Tuple.Create(EventAction.SAHARA_ASK_CONTROL_SERVICE, false), AdditionalObjectInfoAction.ControlServiceNoObjectName },
            { Tuple.Create(EventAction.SAHARA_ASK_CHANGE_SERVICE_CONFIG, false), AdditionalObjectInfoAction.ChangeServiceConfigNoObjectName },
            { Tuple.Create(EventAction.SAHARA_ASK_OPEN_SERVICE, false), AdditionalObjectInfoAction.OpenServiceNoObjectName },
            { Tuple.Create(EventAction.SAHARA_ASK_READ_OPEN_SERVICE, false), AdditionalObjectInfoAction.ReadOpenServiceNoObjectName },
            { Tuple.Create(EventAction.SAHARA_ASK_CREATE_SERVICE, false), AdditionalObjectInfoAction.CreateServiceNoObjectName },
        };

        /// <summary>
        /// Any pair not in the table throws ArgumentOutOfRangeException, which fails the view
        /// model's construction rather than showing a default message.
        /// </summary>
        private static AdditionalObjectInfoAction GetAdditionalObjectInfoAction(EventAction eventAction, bool hasAdditionalObjectInfo)
        {
            var key = Tuple.Create(eventAction, hasAdditionalObjectInfo);
            if (!ActionMapping.ContainsKey(key))
            {
                throw new ArgumentOutOfRangeException(nameof(eventAction), eventAction, @"Action is not present in action mapping.");
            }

            return ActionMapping[key];
        }
    }
}
