/*
 * Turns notification-center notifications that carry threat ids into view models and binds each
 * allowed action to a command delegate. TryCreateViewModel filters by notification id, and
 * CreateActiveThreatViewModel picks a view model from the copied event data: none, a single
 * ThreatData, or a ThreatGroupData. Each action is mapped by a switch in CreateThreatCommand or
 * CreateGroupCommand, and unmatched actions fall through to CreateCommonCommand. The delegates are
 * only built here and run later, when the user picks an action.
 */
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.Extensions;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Threats;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory
{
    /// <summary>
    /// Создает представление угроз
    /// </summary>
    public sealed class ThreatsNotificationFactory : NotificationViewModelFactory
    {
        private readonly ThreatsOperations _threatsOperations;
        /// <summary>
        /// Navigator and actions executer are resolved on first use of Value, which happens only
        /// when a command that needs them runs, not when the factory or a view model is built.
        /// </summary>
        private readonly Lazy<IPlatformViewNavigator> _viewNavigator;
        private readonly ActiveThreatsProvider _threatsProvider;
        private readonly ICommonActionsExecuter _commonActionsExecuter;
        private readonly Lazy<IActionsExecuter> _actionsExecuter;

        public ThreatsNotificationFactory(ThreatsOperations threatsOperations, Func<IPlatformViewNavigator> viewNavigator, Func<IActionsExecuter> actionsExecuter, ActiveThreatsProvider activeThreatsProvider, ICommonActionsExecuter commonActionsExecuter)
        {
            Guard.ArgumentIsNotNull(threatsOperations);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(activeThreatsProvider);
            Guard.ArgumentIsNotNull(commonActionsExecuter);

            _viewNavigator = new Lazy<IPlatformViewNavigator>(viewNavigator);
            _threatsProvider = activeThreatsProvider;
            _commonActionsExecuter = commonActionsExecuter;
            _actionsExecuter = new Lazy<IActionsExecuter>(actionsExecuter);
            _threatsOperations = threatsOperations;
        }

        public override Option<NotificationViewModel> TryCreateViewModel(Notification notification)
        {
            // Only ids accepted by NotificationsHelpers.IsThreatsNotification go on to
            // CreateActiveThreatViewModel; other notifications are left for other factories.
            Guard.ArgumentIsNotNull(notification);

            return Option.Some(notification)
                .If(a => NotificationsHelpers.IsThreatsNotification(a.NotificationId))
                .Lift(CreateActiveThreatViewModel);
        }

        private NotificationViewModel CreateActiveThreatViewModel(Notification notification)
        {
            // обычное уведомление, без данных
            if (!notification.TryGetDataCopy(out var eventData))
            {
                // Without event data only common actions apply, and every command gets false for
                // the web-browser flag.
                return new ProblemNotificationViewModel(notification.NotificationId, notification.Severity, notification.AllowedActions.Select(action => new NotificationCommand(CreateCommonCommand(action, notification), action, false)).ToList());
            }

            // обнаружена угроза
            if (eventData is ThreatData threat)
            {
                // Each command closes over this threat, so a later click acts on the threat id
                // captured here.
                return new ThreatsNotificationViewModel(_threatsProvider,
                    notification.NotificationId,
                    notification.Severity,
                    threat,
                    notification.AllowedActions.Select(action => new NotificationCommand(CreateThreatCommand(action, threat, notification, out var isWebBrowserAction), action, isWebBrowserAction)).ToList()
                );
            }

            //группа угроз
            var threatsGroupData = (ThreatGroupData)eventData;
            // The cast before this throws InvalidCastException for any data type other than
            // ThreatData or ThreatGroupData, so the assert only covers the id of a group that did
            // cast.
            Guard.Assert(notification.NotificationId == NotificationId.ThreatGroup, "notification.NotificationId == NotificationId.ThreatGroup");
            // The group view model receives a factory delegate rather than a ready command list,
            // and each command it builds is bound to this group's GroupId.
            return new ThreatGroupNotificationViewModel(notification,
                threatsGroupData,
                action => new NotificationCommand(CreateGroupCommand(action, threatsGroupData.GroupId, notification), action, false)
            );
        }

        /// <summary>
        /// Команда для создания общих уведомлений
        /// </summary>
        private Action CreateCommonCommand(ActionId action, Notification notification)
        {
            // Actions shared by all threat notifications; threat and group switches fall back
            // here, so for example Reboot works on any of them.
            return action switch
            {
                ActionId.Reboot => ()
                    => _commonActionsExecuter.Reboot(),

                ActionId.ShowReports => ()
                    => _viewNavigator.Value.ShowDetailedReports(EventsPaneType.NotificationCenter),

                ActionId.HideThreatNetworkBlocked => ()
                    => _actionsExecuter.Value.HideNetworkBlocked(),

                _ => OnGetCommandFailed(action, notification),
            };
        }

        private Action CreateThreatCommand(ActionId action, ThreatData threat, Notification notification, out bool isWebBrowserAction)
        {
            // The out flag is set before the switch, so it is true only for OpenThreatInfo
            // whichever command is returned.
            isWebBrowserAction = action == ActionId.OpenThreatInfo;
            return action switch
            {
                ActionId.ProcessThreat => ()
                    =>
                {
                    // Runs on the caller's thread, unlike DiscardThreat below.
                    _tracer.TraceInformation($"ThreatsNotification: Process threat.. ThreatId = {threat.ThreatID}");
                    _commonActionsExecuter.ProcessThreat(threat.ThreatID);
                }
                ,
                ActionId.DiscardThreat => () => Task.Factory.StartNew(() =>
                {
                    _tracer.TraceInformation($"ThreatsNotification: Discard threat.. ThreatId = {threat.ThreatID}");
                    _commonActionsExecuter.DiscardThreat(threat.ThreatID);
                })
                ,
                ActionId.AddThreatToExclusionList =>
                    () => ExcludeThreat(threat)
                ,
                ActionId.OpenThreatFolder => () => OpenThreatFolder(threat)
                ,
                ActionId.OpenThreatInfo => () => _threatsOperations.OpenThreatSecureList(threat.ThreatName, threat.Hash, "NotificationCenter")
                ,
                _ => CreateCommonCommand(action, notification),
            };
        }

        /// <summary>
        /// Looks the threat up again by id, so the folder comes from the provider's current record
        /// rather than from the notification's copy of the data.
        /// </summary>
        private void OpenThreatFolder(ThreatData threat)
        {
            _tracer.TraceInformation($"ThreatsNotification: Open threat folder.. ThreatId = {threat.ThreatID}");
            _threatsProvider
                .GetThreat(threat.ThreatID)
                .Do(t => _threatsOperations.OpenThreatFolder(t.ObjectName))
                .Otherwise(() => _tracer.TraceError($"OpenThreatFolder: threat {threat.ThreatID:X} not found"));
        }

        /// <summary>
        /// The exclusion takes id, name and object name from the provider's record; if the lookup
        /// finds nothing, nothing is excluded and only an error is traced.
        /// </summary>
        private void ExcludeThreat(ThreatData threat)
        {
            _tracer.TraceInformation($"ThreatsNotification: Exclude threat.. ThreatId = {threat.ThreatID}");
            _threatsProvider
                .GetThreat(threat.ThreatID)
                .Do(t => { _threatsOperations.ExcludeThreat(t.ThreatID, t.ThreatName, t.ObjectName); })
                .Otherwise(() => _tracer.TraceError($"ExcludeThreat: threat {threat.ThreatID:X} not found"));
        }

        /// <summary>
        /// Group commands pass only the group id to the executer or navigator, so which threats are
        /// affected is decided from that id, not from a list held here.
        /// </summary>
        private Action CreateGroupCommand(ActionId action, uint groupId, Notification notification)
        {
            return action switch
            {
                ActionId.ProcessAllThreats => ()
                    =>
                {
                    _tracer.TraceInformation("ThreatsNotification: Process all threats");
                    _commonActionsExecuter.ProcessThreats(groupId);
                }
                ,
                ActionId.DiscardAllThreats => ()
                    =>
                {
                    _tracer.TraceInformation("ThreatsNotification: Discard all threats");
                    _commonActionsExecuter.DiscardThreats(groupId);
                }
                ,
                ActionId.ShowAllThreats => () => _viewNavigator.Value.ShowThreats(groupId)
                ,
                _ => CreateCommonCommand(action, notification),
            };
        }
    }
}
