/*
 * Builds the view model for a Hips ask-object alert whose data may carry an AdditionalObjInfo
 * record. The constructor reads the alert's data and records whether it holds such a record, along
 * with its object name. It then picks an AdditionalObjectInfoAction from a fixed table keyed by
 * the base class's Action and that flag. The three resulting properties are set once during
 * construction and only read afterwards. An alert whose Action is not one of the ten mapped event
 * actions makes construction throw.
 */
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
            // The as cast yields null both when Data is null and when it holds some other type, so
            // either case counts as having no additional info.
            var additionalInfo = HipsAskObjectAction.Data as AdditionalObjInfo;
            HasAdditionalObjectInfo = additionalInfo != null;
            // Must run after HasAdditionalObjectInfo is set, because the flag is half of the
            // lookup key; for example ServiceStart with info maps to ServiceStart, and without
            // info it maps to ServiceStartNoObjectName.
            AdditionalObjectInfoAction = GetAdditionalObjectInfoAction(Action, HasAdditionalObjectInfo);
            // The conditional keeps a null additionalInfo from being dereferenced; without info
            // the name is string.Empty rather than null.
            AdditionalInfoObjectName = HasAdditionalObjectInfo ? additionalInfo.ObjectName : string.Empty;
        }

        public string AdditionalInfoObjectName { get; private set; }

        public bool HasAdditionalObjectInfo { get; private set; }

        public AdditionalObjectInfoAction AdditionalObjectInfoAction { get; private set; }

        /// <summary>
        /// Holds every supported pair: ten event actions, each with one entry for info present
        /// (true) and one for info absent (false), twenty entries in all. Tuple compares its items
        /// by value, so a tuple freshly built in the lookup finds its matching entry.
        /// </summary>
        private static readonly Dictionary<Tuple<EventAction, bool>, AdditionalObjectInfoAction> ActionMapping = new Dictionary<Tuple<EventAction, bool>, AdditionalObjectInfoAction>
        {
            { Tuple.Create(EventAction.SetHardLink, true), AdditionalObjectInfoAction.SetHardLink },
            { Tuple.Create(EventAction.ServiceStart, true), AdditionalObjectInfoAction.ServiceStart },
            { Tuple.Create(EventAction.RegistrySave, true), AdditionalObjectInfoAction.RegistrySave },
            { Tuple.Create(EventAction.DeleteService, true), AdditionalObjectInfoAction.DeleteService },
            { Tuple.Create(EventAction.StartService, true), AdditionalObjectInfoAction.StartService },
            { Tuple.Create(EventAction.ControlService, true), AdditionalObjectInfoAction.ControlService },
            { Tuple.Create(EventAction.ChangeServiceConfig, true), AdditionalObjectInfoAction.ChangeServiceConfig },
            { Tuple.Create(EventAction.OpenService, true), AdditionalObjectInfoAction.OpenService },
            { Tuple.Create(EventAction.ReadOpenService, true), AdditionalObjectInfoAction.ReadOpenService },
            { Tuple.Create(EventAction.CreateService, true), AdditionalObjectInfoAction.CreateService },
            { Tuple.Create(EventAction.SetHardLink, false), AdditionalObjectInfoAction.SetHardLinkNoObjectName },
            { Tuple.Create(EventAction.ServiceStart, false), AdditionalObjectInfoAction.ServiceStartNoObjectName },
            { Tuple.Create(EventAction.RegistrySave, false), AdditionalObjectInfoAction.RegistrySaveNoObjectName },
            { Tuple.Create(EventAction.DeleteService, false), AdditionalObjectInfoAction.DeleteServiceNoObjectName },
            { Tuple.Create(EventAction.StartService, false), AdditionalObjectInfoAction.StartServiceNoObjectName },
            { Tuple.Create(EventAction.ControlService, false), AdditionalObjectInfoAction.ControlServiceNoObjectName },
            { Tuple.Create(EventAction.ChangeServiceConfig, false), AdditionalObjectInfoAction.ChangeServiceConfigNoObjectName },
            { Tuple.Create(EventAction.OpenService, false), AdditionalObjectInfoAction.OpenServiceNoObjectName },
            { Tuple.Create(EventAction.ReadOpenService, false), AdditionalObjectInfoAction.ReadOpenServiceNoObjectName },
            { Tuple.Create(EventAction.CreateService, false), AdditionalObjectInfoAction.CreateServiceNoObjectName },
        };

        /// <summary>
        /// Maps an event action and the info flag to the action the alert displays; both halves of
        /// the key must match an entry.
        /// </summary>
        private static AdditionalObjectInfoAction GetAdditionalObjectInfoAction(EventAction eventAction, bool hasAdditionalObjectInfo)
        {
            var key = Tuple.Create(eventAction, hasAdditionalObjectInfo);
            if (!ActionMapping.ContainsKey(key))
            {
                // Each mapped action has both a true and a false entry, so a missing key always
                // means an unmapped eventAction, which is why only that argument is reported. The
                // constructor calls this, so the view model cannot be built for such an alert.
                throw new ArgumentOutOfRangeException(nameof(eventAction), eventAction, @"Action is not present in action mapping.");
            }

            return ActionMapping[key];
        }
    }
}
