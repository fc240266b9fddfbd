/*
 * Extension methods that read a Notification's payload as a specific EkaStruct type. GetData
 * requires the copy to succeed and the payload to be non-null and of type TData, checking each
 * through Guard. GetDataUnsafe returns null in those cases. TryGetCustomizedData wraps the
 * customization payload in an Option.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public static class NotificationExtension
    {
        public static TData GetData<TData>(this Notification notification)
            where TData : EkaStruct
        {
            Guard.ArgumentIsNotNull(notification);

            bool success = notification.TryGetDataCopy(out var data);
            Guard.Assert(success,
                $"Cant get data from {notification.NotificationId}");

            Guard.IsNotNull(data, $"Data from {notification.NotificationId} is null");
            // The type is checked before the cast, so a mismatched payload is reported by the
            // guard rather than failing at the cast.
            Guard.IsInstanceOfType<TData>(data);

            // Casting through object lets the compiler accept converting the payload to the
            // generic TData.
            return (TData)(object)data;
        }

        /// <summary>
        /// The payload when the notification has one of type TData, else null.
        /// </summary>
        public static TData GetDataUnsafe<TData>(this Notification notification)
            where TData : EkaStruct
        {
            return notification.TryGetDataCopy(out var data) ? data as TData : null;
        }

        public static global::NorveVia.UI.Framework.Eka.Optional.Option<CustomizedNotificationData>
            TryGetCustomizedData(this Notification notification)
        {
            // The null-forgiving operator holds because the private overload returns true only
            // after assigning a matched instance.
            return TryGetCustomizedData(notification, out var customizedData)
                ? global::NorveVia.UI.Framework.Eka.Optional.Option.FromReference(customizedData!)
                : global::NorveVia.UI.Framework.Eka.Optional.Option.None<CustomizedNotificationData>();
        }

        private static bool TryGetCustomizedData(
            this Notification notification, out CustomizedNotificationData? customizedData)
        {
            // An out parameter must be assigned on every path, so it starts as null for the false
            // result.
            customizedData = default;

            // The type pattern rejects both a null payload and a payload of any other type.
            if (notification.TryGetCustomizationDataCopy(out var data)
                && data is CustomizedNotificationData customizedNotificationData)
            {
                customizedData = customizedNotificationData;

                return true;
            }

            return false;
        }
    }
}
