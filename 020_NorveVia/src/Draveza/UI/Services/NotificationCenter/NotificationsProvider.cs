/*
 * Exposes per-user notification groups and the aggregated protection status from a native
 * notifications provider, and forwards changes to OnChangedEvent. Native change events, protection
 * score availability changes and leaving idle all pass through OnChanged. OnChanged filters the
 * partner groups by rebranding settings and hands the result to a deferred action that raises the
 * event. While idle, the event subscriptions are dropped; on leaving idle they are restored and
 * the current state is pushed. One _sync lock guards the subscription state.
 */
#nullable enable
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Services.ProtectionScore;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Throttlers;

namespace NorveVia.Kis.UI.Services.NotificationCenter
{
	public sealed partial class NotificationsProvider
	{
		public NotificationsProvider(
			INotificationsProviderFactory notificationsProviderFactory,
			IProductFeaturesProvider productFeatureProvider,
			IIdentityProvider identityProvider,
			IdleStateProvider idleStateProvider,
			ITimesProvider timesProvider,
			IRebrandingParameters rebrandingParameters,
			IProtectionScoreAvailabilityProvider protectionScoreAvailabilityProvider,
			ProductType productType)
		{
			Guard.ArgumentIsNotNull(notificationsProviderFactory, nameof(notificationsProviderFactory));
			Guard.ArgumentIsNotNull(identityProvider, nameof(identityProvider));
			Guard.ArgumentIsNotNull(productFeatureProvider, nameof(productFeatureProvider));
			Guard.ArgumentIsNotNull(idleStateProvider, nameof(idleStateProvider));
			Guard.ArgumentIsNotNull(timesProvider, nameof(timesProvider));
			Guard.ArgumentIsNotNull(rebrandingParameters, nameof(rebrandingParameters));
			Guard.ArgumentIsNotNull(protectionScoreAvailabilityProvider, nameof(protectionScoreAvailabilityProvider));

			// The same user SID selects both the provider and the event subscription, so both
			// refer to one user.
			string currentUserSid = identityProvider.CurrentUserSid;

			_notificationsProvider = notificationsProviderFactory.GetNotificationsProvider(currentUserSid);
			_subscription = notificationsProviderFactory.GetNotificationsProviderEventSubscription(currentUserSid);

			_protectionScoreAvailabilityProvider = protectionScoreAvailabilityProvider;

			_productFeatures = productFeatureProvider;
			_idleStateProvider = idleStateProvider;
			_productType = productType;
			_rebrandingParameters = rebrandingParameters;
			// Changes go through this deferred action rather than straight to OnChangedEvent. It
			// logs the values it is given and raises the event with them, using the interval
			// configured for TimeId.NotificationsProviderDelayInterval.
			_onStateChangedThrottle = DeferredActionFactory.CreateDebouncerOnTp<
				(IList<NotificationGroup> groups, AggregatedProtectionStatus status)>(
				parameters =>
				{
					Trace.TraceInformation(
						$"Notifying listeners for changes.\n" +
						$"{nameof(parameters.groups)}: {parameters.groups.Dump()}" +
						$"{nameof(AggregatedProtectionStatus.Severity)}: {parameters.status.Severity}");
					OnChangedEvent(parameters.groups, parameters.status);
				},
				timesProvider.GetTimeSpan(TimeId.NotificationsProviderDelayInterval));

			// Attaching the idle handlers and the first subscribe happen under the lock, so an
			// idle handler running meanwhile waits rather than interleaving. SubscribeToEvents
			// takes the same lock again, which C# locks allow because they are reentrant.
			lock (_sync)
			{
				_idleStateProvider.IdleStarted += OnEnterIdle;
				_idleStateProvider.IdleStopped += OnLeaveIdle;

				if (!_idleStateProvider.IsIdle)
				{
					SubscribeToEvents();
				}
			}
		}

		public AggregatedProtectionStatus AggregatedProtectionStatus => _notificationsProvider.GetAggregatedProtectionStatus();

		/// <summary>
		/// KES-based products get a fixed Ok stub instead of a query to the native provider; a new
		/// stub is built on each read.
		/// </summary>
		public Notification? AggregatedComponentNotification
			=> _productType.IsKesBased()
				? KesComponentNotificationStub
				: _notificationsProvider.GetAggregatedNotification(AggregatedGroupId.Protection);

		public Notification? AggregatedDatabaseNotification
			=> _productType.IsKesBased()
				? KesDatabaseNotificationStub
				: _notificationsProvider.GetAggregatedNotification(AggregatedGroupId.Bases);

		private Notification? KesDatabaseNotificationStub => new() { Severity = NotificationSeverity.Ok, NotificationId = NotificationId.DatabaseState };

		private Notification? KesComponentNotificationStub => new() { Severity = NotificationSeverity.Ok, NotificationId = NotificationId.ComponentState };

		/// <summary>
		/// The projection is lazy: every enumeration calls GetGroups again and reapplies the
		/// rebranding filter.
		/// </summary>
		public IEnumerable<NotificationGroup> Groups => _notificationsProvider.GetGroups().Select(SelectActualGroups);

		public delegate void OnChangedHandler(IList<NotificationGroup> groups, AggregatedProtectionStatus aggregatedProtectionStatus);

		public event OnChangedHandler OnChangedEvent = (groups, status) => { };

		private void OnChanged(IList<Group> groups, AggregatedProtectionStatus aggregatedProtectionStatus)
		{
			Trace.TraceInformation($"Some notifications changed. Status: {aggregatedProtectionStatus.Status}");

			// ToList fixes one snapshot, so the logged groups are the same ones handed to the
			// deferred action.
			var actualGroups = groups.Select(SelectActualGroups).ToList();
			Trace.TraceInformation($"Notification groups: {actualGroups.Dump()}");

			_onStateChangedThrottle.Execute((actualGroups, aggregatedProtectionStatus));
		}

		private NotificationGroup SelectActualGroups(Group group)
		{
			Guard.ArgumentIsNotNull(group, nameof(group));

			return new NotificationGroup
			{
				GroupId = group.GroupId,
				Severity = group.Severity,
				Notifications = SelectActualNotifications(group)
			};
		}

		/// <summary>
		/// Only the two partner groups are filtered into new lists; every other group keeps its
		/// original list. For example, a PartnerNotifications group holding a KlReactivation
		/// notification loses it when ShouldHideBrinenoNotifications is true.
		/// </summary>
		private IList<Notification> SelectActualNotifications(Group group) =>
			group.GroupId switch
			{
				GroupId.PartnerNotifications => group.Notifications.Where(IsNotificationActual).ToList(),
				GroupId.PartnerRecommendations => group.Notifications.Where(IsNotificationActual).ToList(),
				_ => group.Notifications
			};

		private bool IsNotificationActual(Notification notification) => !IsHiddenByRebranding(notification.NotificationId);

		/// <summary>
		/// Only KlReactivation and BrinenoSubscriptionExpiresSoon depend on the rebranding flag;
		/// all other ids are never hidden.
		/// </summary>
		private bool IsHiddenByRebranding(NotificationId notificationId)
		{
			switch (notificationId)
			{
			case NotificationId.KlReactivation:
			case NotificationId.BrinenoSubscriptionExpiresSoon:
				return _rebrandingParameters.ShouldHideBrinenoNotifications;
			default:
				return false;
			}
		}

		/// <summary>
		/// The new availability is only logged; the groups and status are fetched again and sent
		/// through OnChanged, so listeners get a fresh snapshot.
		/// </summary>
		private void OnProtectionScoreAvailabilityChanged()
		{
			Trace.TraceInformation(
				$"ProtectionScore availability changed, new status: {_protectionScoreAvailabilityProvider.IsAvailable}.");
			OnChanged(_notificationsProvider.GetGroups(), _notificationsProvider.GetAggregatedProtectionStatus());
		}

		/// <summary>
		/// The _subscribedOnEvents flag makes a repeated call do nothing.
		/// </summary>
		private void SubscribeToEvents()
		{
			lock (_sync)
			{
				if (!_subscribedOnEvents)
				{
					Trace.TraceMethodCall();
					_events = _subscription.Subscribe();
					_events.OnChangedEvent += OnChanged;
					_protectionScoreAvailabilityProvider.IsAvailableChanged += OnProtectionScoreAvailabilityChanged;
					_subscribedOnEvents = true;
				}
			}
		}

		/// <summary>
		/// Handlers are detached before the events object is disposed, and _events is cleared so a
		/// later subscribe gets a new one from _subscription.
		/// </summary>
		private void UnsubscribeFromEvents()
		{
			lock (_sync)
			{
				if (_subscribedOnEvents)
				{
					Trace.TraceMethodCall();
					_protectionScoreAvailabilityProvider.IsAvailableChanged -= OnProtectionScoreAvailabilityChanged;
					_events.OnChangedEvent -= OnChanged;
					_events.Dispose();
					_events = null;
					_subscribedOnEvents = false;
				}
			}
		}

		private void OnEnterIdle(
			object s,
			System.EventArgs args) =>
			UnsubscribeFromEvents();

		/// <summary>
		/// Changes made while idle were not received because the subscription was dropped, so the
		/// current groups and status are pushed once after resubscribing.
		/// </summary>
		private void OnLeaveIdle(object s, System.EventArgs args)
		{
			SubscribeToEvents();
			Trace.TraceInformation("Update after idle");
			OnChanged(_notificationsProvider.GetGroups(), AggregatedProtectionStatus);
		}

		private static readonly ComponentTracer Trace = ComponentTracer.Get("NotificationCenter", true);
		private readonly object _sync = new();

		private readonly IDeferredAction<(IList<NotificationGroup> groups, AggregatedProtectionStatus status)> _onStateChangedThrottle;
		private readonly IProductFeaturesProvider _productFeatures;
		private readonly IdleStateProvider _idleStateProvider;
		private readonly ProductType _productType;

		private readonly IRebrandingParameters _rebrandingParameters;
		private readonly INotificationsProvider _notificationsProvider;
		private readonly IProtectionScoreAvailabilityProvider _protectionScoreAvailabilityProvider;

		private readonly INotificationsProviderEventsSubscription _subscription;
		/// <summary>
		/// Null while idle and before the first subscribe; it is set and cleared only under _sync,
		/// together with _subscribedOnEvents.
		/// </summary>
		private NotificationsProviderEvents? _events;
		private bool _subscribedOnEvents;
	}
}
