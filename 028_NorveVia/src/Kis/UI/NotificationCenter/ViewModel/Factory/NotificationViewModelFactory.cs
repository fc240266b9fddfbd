/*
 * Two abstract bases turn notification-centre data into view models.
 * CustomNotificationViewModelFactory builds a whole sequence of view models on request and exposes
 * a change event. NotificationViewModelFactory maps one Notification to an optional view model
 * and, as the INotificationProvider, gives subclasses a tracer, a shared empty command list and
 * two helpers for cases they cannot handle.
 */
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Enums.Update;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Log;
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory
{
    public abstract class CustomNotificationViewModelFactory
    {
        public abstract event EventHandler? NotificationChanged;

        public abstract IEnumerable<NotificationViewModel> CreateNotifications();
    }

    public abstract class NotificationViewModelFactory : INotificationProvider
    {
        public abstract Option<NotificationViewModel> TryCreateViewModel(Notification notification);

        /// <summary>
        /// Defaults to AdviceCenter; the type is nullable, so a subclass may override it to return
        /// null.
        /// </summary>
        protected virtual NotificationCommandSource? NotificationSource => NotificationCommandSource.AdviceCenter;

        protected readonly ComponentTracer _tracer;

        protected static readonly IList<NotificationCommand> EmptyCommandList =
            [];

        protected NotificationViewModelFactory()
        {
            _tracer = ComponentTracer.Get("NotificationCenter", this);
        }

        /// <summary>
        /// Declared to return an Action but always throws, so a subclass can use it where a
        /// command's action is expected; the message gives the action id in decimal and hex, and
        /// tolerates a null notification.
        /// </summary>
        protected Action OnGetCommandFailed(ActionId actionId, Notification notification)
        {
            throw new ArgumentException(
                $"{GetType().Name} could not create command for action {actionId}(0x{actionId:X}), notification {notification?.NotificationId}(0x{notification?.NotificationId:X})",
                nameof(actionId)
            );
        }

        /// <summary>
        /// Logs the id as not implemented and returns null in place of a view model.
        /// </summary>
        protected NotificationViewModel? TraceAndReturnDefault(NotificationId notification)
        {
            _tracer.TraceWarning($"Notification with id = '{notification}' has not yet been implemented");
            return null;
        }
    }
}
