/*
 * Adds a typed, non-null payload to a notification view model and keeps the id, severity and
 * commands handling of the non-generic type.
 */
namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    using Framework.Guards;
    using Services.NotificationCenter;

    public class NotificationViewModel<T> : NotificationViewModel
        where T : class
    {
        public NotificationViewModel(
            Notification notification,
            NotificationCommands commands,
            T data)
            : base(notification, commands)
        {
            Guard.ArgumentIsNotNull(notification, null, nameof(notification));
            // Data must be non-null; because T is limited to reference types, this check applies
            // to every instantiation.
            Guard.ArgumentIsNotNull<T>(data, null, nameof(data));

            Data = data;
        }

        public T Data { get; private set; }
    }
}
