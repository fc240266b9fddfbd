/*
 * Converts a boxed AlertSeverity into the AttentionType that picks a visual style, serving as a
 * markup-extension value converter in bindings.
 */
using System;
using System.Globalization;
using NorveVia.UI.Core.Visuals.Enums;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Platform.Services.Alerts;

namespace NorveVia.UI.Platform.Views.Converters
{
    public class AlertSeverityToAttentionTypeConverter : ValueConverterMarkupExtension<AlertSeverityToAttentionTypeConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both checks run before the cast below, which would otherwise throw on null or on a
            // boxed value of another type.
            Guard.ArgumentIsNotNull(value, nameof(value));
            Guard.ArgumentIsInstanceOfType<AlertSeverity>(value, nameof(value));

            var alertSeverity = (AlertSeverity)value;

            switch (alertSeverity)
            {
                // High shows in the critical style.
                case AlertSeverity.High:
                    return AttentionType.Critical;
                case AlertSeverity.Medium:
                    return AttentionType.Warning;
                case AlertSeverity.Low:
                    return AttentionType.Success;
                default:
                    // Undefined integer values cast to AlertSeverity reach here and throw instead
                    // of falling back to some style.
                    throw new UnexpectedValueException(alertSeverity, nameof(alertSeverity));
            }
        }
    }
}
