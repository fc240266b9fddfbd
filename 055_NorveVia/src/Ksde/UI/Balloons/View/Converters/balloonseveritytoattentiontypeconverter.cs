/*
 * Turns a bound severity value into an alert style for XAML bindings. A value that is not a
 * severity gives the binding no result, so the target keeps its fallback or default. A severity
 * outside the five named cases is treated as an error.
 */
namespace NorveVia.Ksde.UI.Balloons.View.Converters
{
    using System;
    using System.Globalization;
    using System.Windows;

    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
    using NorveVia.UI.Core.Visuals.Enums;
    using NorveVia.UI.Framework.Exceptions;
    using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

    /// <summary>
    /// Maps a notification severity to an alert style: Info and Success become Success, Warning
    /// becomes Warning, Danger and Critical become Critical.
    /// </summary>
    public sealed class BalloonSeverityToAttentionTypeConverter : ValueConverterMarkupExtension<BalloonSeverityToAttentionTypeConverter>
    {
        public BalloonSeverityToAttentionTypeConverter()
        {
        }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value also fails this type test, so it takes the UnsetValue path instead of
            // throwing.
            if (!(value is NotificationSeverity))
            {
                return DependencyProperty.UnsetValue;
            }

            NotificationSeverity severity = (NotificationSeverity)value;
            // For example, Danger matches the third arm and yields Critical. An integer cast to
            // NotificationSeverity that names none of the five members reaches the discard arm and
            // throws UnexpectedValueException.
            return severity switch
            {
                NotificationSeverity.Info
                    or NotificationSeverity.Success => AttentionType.Success,
                NotificationSeverity.Warning     => AttentionType.Warning,
                NotificationSeverity.Danger
                    or NotificationSeverity.Critical => AttentionType.Critical,
                _ => throw new UnexpectedValueException(value),
            };
        }
    }
}
