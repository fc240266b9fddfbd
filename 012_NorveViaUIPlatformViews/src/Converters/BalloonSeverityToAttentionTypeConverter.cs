/*
 * Maps a boxed NotificationSeverity to one of three AttentionType styles for bindings, collapsing
 * five severities into three; the sealed class exposes itself as a markup extension.
 */
using System;
using System.Globalization;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Visuals.Enums;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Platform.Views.Converters
{
    public sealed class BalloonSeverityToAttentionTypeConverter : ValueConverterMarkupExtension<BalloonSeverityToAttentionTypeConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or non-NotificationSeverity input is rejected here, before the unboxing cast in
            // the switch.
            Guard.ArgumentIsNotNull(value, nameof(value));
            Guard.ArgumentIsInstanceOfType<NotificationSeverity>(value, nameof(value));

            switch ((NotificationSeverity)value)
            {
                // SilentInfo and OperationSuccess look the same as Info here.
                case NotificationSeverity.Info:
                case NotificationSeverity.SilentInfo:
                case NotificationSeverity.OperationSuccess:
                    return AttentionType.Success;
                case NotificationSeverity.Warning:
                    return AttentionType.Warning;
                // OperationFailed is the only severity shown as critical, and Warning alone maps
                // to the warning style.
                case NotificationSeverity.OperationFailed:
                    return AttentionType.Critical;
                // Any other member, or an undefined integer, throws, and the exception records the
                // value under the name "value".
                default:
                    throw new UnexpectedValueException(value, "value");
            }
        }
    }
}
