/*
 * Turns a notification-center Notification into a news view model when the news helper accepts its
 * id, and otherwise returns an empty option. CreateViewModel then picks the view model by the
 * exact id, and hands the notification's IpmNewsNotificationData and the lazily resolved navigator
 * to it.
 */
using System;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.NotificationCenter;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using IpmNewsNotificationData = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.NotificationCenter.IpmNewsNotificationData;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory {
	public sealed class NewsNotificationFactory : NotificationViewModelFactory {
		private readonly Lazy<ViewNavigator> _viewNavigator;
		public NewsNotificationFactory( Lazy<ViewNavigator> viewNavigator ) {
			_viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof( viewNavigator ));
		}

		/// <summary>
		/// The notification passes through IsNewsNotification and then CreateViewModel, so
		/// CreateViewModel only ever sees ids that the news helper has accepted.
		/// </summary>
		public override Option<NotificationViewModel> TryCreateViewModel( Notification notification ) {
			Guard.ArgumentIsNotNull(notification, nameof( notification ));

			return Option.Some(notification )
				.If( IsNewsNotification)
				.Lift( CreateViewModel);
		}

		static bool IsNewsNotification( Notification notification ) {
			return NotificationsHelpers.IsIpmNewsNotification( notification.NotificationId );
		}

		/// <summary>
		/// Only UnreadNews and AllNewsAreRead build a NewsNotificationViewModel. Any other id the
		/// helper accepts falls to TraceAndReturnDefault. The Lazy itself is passed on, so the
		/// navigator is not resolved here.
		/// </summary>
		NotificationViewModel CreateViewModel( Notification notification ) {
			return notification.NotificationId switch
			{
				NotificationId.UnreadNews or
				NotificationId.AllNewsAreRead
					=> new NewsNotificationViewModel( notification.GetData<IpmNewsNotificationData>(), _viewNavigator ),

				_ => TraceAndReturnDefault( notification.NotificationId ),
			};
		}
	}
}
