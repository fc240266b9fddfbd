/*
 * Builds notification views tied to a host element on the UI thread, taking missing content or
 * data context from that host and attaching optional opened and closed callbacks; Show is Create
 * followed by showing the view.
 */
using System;
using System.Windows;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.UiKit.Notifications
{
	public static class NotificationLauncher
	{
		public static NotificationView Create(
			FrameworkElement associatedObject,
			Object content = null,
			DataTemplate contentTemplate = null,
			NotificationDisplaySettings displaySettings = null,
			Action<NotificationView> onClosed = null,
			Action<NotificationView> onOpened = null)
		{
			Guard.AssertIsUiThread();
			Guard.ArgumentIsNotNull(associatedObject, null, nameof(associatedObject));

			// With no content given, the host's DataContext itself becomes the content.
			if (content == null)
			{
				content = associatedObject.DataContext;
			}
			else if (content is FrameworkElement frameworkElement && frameworkElement.DataContext is null)
			{
				// A content element takes the host's DataContext only when its own is null, so a
				// context already set on it is kept.
				frameworkElement.DataContext = associatedObject.DataContext;
			}

			var view = new NotificationView(associatedObject, content, displaySettings)
			{
				ContentTemplate = contentTemplate
			};

			if (onOpened is object)
			{
				// The handler ignores the event's sender and args and passes the captured view to
				// the callback.
				view.Opened += (s, e) => onOpened(view);
			}

			if (onClosed is object)
			{
				view.Closed += (s, e) => onClosed(view);
			}

			return view;
		}

		public static NotificationView Show(
			FrameworkElement associatedObject,
			Object content = null,
			DataTemplate contentTemplate = null,
			NotificationDisplaySettings displaySettings = null,
			Action<NotificationView> onClosed = null,
			Action<NotificationView> onOpened = null)
		{
			var view = Create(associatedObject, content, contentTemplate, displaySettings, onClosed, onOpened);
			view.Show();

			return view;
		}
	}
}
