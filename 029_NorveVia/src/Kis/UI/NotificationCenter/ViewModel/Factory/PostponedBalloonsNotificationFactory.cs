/*
 * Builds the postponed-balloons section, which has two layouts chosen by _showAllNotifies.
 * Collapsed, it is one summary item carrying the skipped count; expanded, it is a group header
 * followed by one item per skipped balloon. The summary's action expands and the header's action
 * collapses: each flips the flag and raises NotificationChanged, and the next CreateNotifications
 * call yields the other layout. If the ISkippedBalloons query fails, a warning is traced and the
 * sequence ends empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory;
using NorveVia.Kis.UI.Services.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NotificationGroup = NorveVia.Kis.UI.Services.NotificationCenter.NotificationGroup;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory {
	public sealed class PostponedBalloonsNotificationFactory : CustomNotificationViewModelFactory {
		private readonly ISkippedBalloons _postponedInfoProvider;
		private readonly Func<SkippedBalloon, PostponedBalloonNotificationViewModel> _balloonNotificationFactory;
		/// <summary>
		/// Set once in the constructor, from whether the provider's groups include GroupId.All. Its
		/// value is passed as the bool argument to every view model this class creates.
		/// </summary>
		private readonly bool _hasNotificationGroup;
		/// <summary>
		/// Starts false, so the first enumeration yields the collapsed summary.
		/// </summary>
		private bool _showAllNotifies;
		private readonly Func<uint, Action, bool, PostponedGroupedNotificationViewModel> _postponedGroupNotificationFactory;
		private readonly Func<GroupId, NotificationSeverity, Action, bool, GroupNotificationWithButtonViewModel> _groupNotificationWithButtonFactory;

		public PostponedBalloonsNotificationFactory( NotificationsProvider notificationProvider,
													ISkippedBalloons postponedInfoProvider,
													Func<SkippedBalloon, PostponedBalloonNotificationViewModel>
														balloonNotificationFactory,
													Func<GroupId, NotificationSeverity, Action, bool,
														GroupNotificationWithButtonViewModel>
														groupNotificationWithButtonFactory,
													Func<uint, Action, bool, PostponedGroupedNotificationViewModel>
														postponedGroupNotificationFactory ) {
			Guard.ArgumentIsNotNull(postponedInfoProvider, nameof( postponedInfoProvider ));
			Guard.ArgumentIsNotNull(balloonNotificationFactory, nameof( balloonNotificationFactory ));
			Guard.ArgumentIsNotNull(postponedGroupNotificationFactory, nameof( postponedGroupNotificationFactory ));
			Guard.ArgumentIsNotNull(groupNotificationWithButtonFactory, nameof( groupNotificationWithButtonFactory ));

			_postponedGroupNotificationFactory = postponedGroupNotificationFactory;
			_postponedInfoProvider = postponedInfoProvider;
			_balloonNotificationFactory = balloonNotificationFactory;
			_groupNotificationWithButtonFactory = groupNotificationWithButtonFactory;
			// Select and Contains run immediately, so groups added to the provider later do not
			// change this flag.
			_hasNotificationGroup = notificationProvider.Groups.Select( group => group.GroupId ).Contains( GroupId.All );
			_showAllNotifies = false;
		}

		static readonly ComponentTracer Trace = ComponentTracer.Get("NotificationCenter");

		/// <summary>
		/// This is an iterator, so nothing is queried until enumeration starts. Each enumeration
		/// queries the provider again and reads the current flag.
		/// </summary>
		public override IEnumerable< NotificationViewModel > CreateNotifications() {
			if (!_showAllNotifies) {
				uint postponedBalloonCount = 0;
				if (!_postponedInfoProvider.GetSkippedBalloonsCount( ref postponedBalloonCount )) {
					Trace.TraceWarning( "Can not get skipped balloons count" );
					yield break;
				}

				// The action is null when the count is 0, so an empty summary offers nothing to
				// expand; a count of 3 passes ShowAllNotifies.
				yield return _postponedGroupNotificationFactory(postponedBalloonCount,
					postponedBalloonCount == 0 ? null : ShowAllNotifies, _hasNotificationGroup );


				yield break;
			}

			IList< SkippedBalloon > factories = new List< SkippedBalloon >();
			// The list is passed by ref, so the provider may fill it or swap in its own instance.
			if (!_postponedInfoProvider.GetSkippedBalloons( ref factories )) {
				Trace.TraceWarning( "Can not get skipped balloons" );
				yield break;
			}

			// An empty balloon list is traced and yields a zero-count summary that has no expand
			// action.
			if (factories.Count == 0) {
				Trace.TraceWarning( "Receive zero balloons" );

				yield return
					_postponedGroupNotificationFactory((uint)factories.Count, null, _hasNotificationGroup );
			}

			// The header's action is ShowWeakNotifies, which switches back to the collapsed
			// summary.
			yield return
				_groupNotificationWithButtonFactory( GroupId.Postponed, NotificationSeverity.Low, // reading: GroupId.Informational, the postponed balloons' header
					ShowWeakNotifies, _hasNotificationGroup );

			// Yields one view model per skipped balloon, in the order the provider returned them.
			foreach (var factory in factories) {
				yield return _balloonNotificationFactory( factory );
			}
		}

		/// <summary>
		/// The event is copied to a local before the null check. If there are no subscribers it
		/// returns before setting the flag, so the layout stays unchanged while nothing would
		/// rebuild it.
		/// </summary>
		void ShowAllNotifies() {
			var notificationChanged = NotificationChanged;
			if (notificationChanged == null)
				return;

			_showAllNotifies = true;
			notificationChanged(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Mirrors ShowAllNotifies but clears the flag, so the next enumeration yields the
		/// collapsed summary.
		/// </summary>
		void ShowWeakNotifies() {
			var notificationChanged = NotificationChanged;
			if (notificationChanged == null)
				return;

			_showAllNotifies = false;
			notificationChanged(this, System.EventArgs.Empty);
		}

		public override event EventHandler? NotificationChanged;
	}
}
