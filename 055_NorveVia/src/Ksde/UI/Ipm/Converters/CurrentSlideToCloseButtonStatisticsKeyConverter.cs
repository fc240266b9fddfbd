/*
 * Turns the currently shown slide into the statistics name attached to it through
 * UiEventStatisticsBehaviour, for use as a close-button statistics key.
 */
using NorveVia.UI.Core.Services.Statistics;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Data;

namespace NorveVia.Ksde.UI.Ipm.Converters;

[SuppressMessage("Maintainability", "CA1062:Validate arguments of public methods", Justification = "It's a converter and used in xaml.", Scope = "member", Target = "~M:NorveVia.Ksde.UI.Ipm.Converters.CurrentSlideToCloseButtonStatisticsKeyConverter.Convert(System.Object,System.Type,System.Object,System.Globalization.CultureInfo)~System.Object")]
public sealed class CurrentSlideToCloseButtonStatisticsKeyConverter : IValueConverter
{
    /// <summary>
    /// A value that is not a FrameworkElement, including null, yields
    /// DependencyProperty.UnsetValue, so the binding falls back to its fallback or default value.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => value is FrameworkElement currentView
            ? UiEventStatisticsBehaviour.GetName(currentView)
            : DependencyProperty.UnsetValue;

    /// <summary>
    /// Only one-way conversion is supported.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
