/*
 * Combines a promo status from the first binding value and a notification view model from the
 * second into the content to display: the view model when the status allows it, or null when the
 * status is NotVisible. Inputs of the wrong shape or type yield UnsetValue, so the binding falls
 * back rather than showing anything.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Converters
{
    using System;
    using System.Globalization;
    using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
    using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
    using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

    public sealed class ZalsalioPromoNotificationConverter 
        : MultiValueConverterMarkupExtension<ZalsalioPromoNotificationConverter>
    {
        public override object? Convert(object?[]? values, Type targetType, object? parameter, CultureInfo culture)
        {
            ZalsalioPromoStatus zalsalioStatus;
            ZalsalioPromoNotificationViewModel? notificationViewModel;
            // Fewer than two values, or a first value that is not a status, are rejected before
            // the second value is examined.
            if (values != null && values.Length >= 2 && values[0] is ZalsalioPromoStatus zalsalioStatusValue)
            {
                zalsalioStatus = zalsalioStatusValue;
                notificationViewModel = values[1] as ZalsalioPromoNotificationViewModel;
            }
            else
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }

            if (notificationViewModel == null)
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }

            // Unlike UnsetValue, null is a real value and clears the target.
            if (zalsalioStatus == ZalsalioPromoStatus.NotVisible)
            {
                return null;
            }

            return notificationViewModel;
        }
    }
}
