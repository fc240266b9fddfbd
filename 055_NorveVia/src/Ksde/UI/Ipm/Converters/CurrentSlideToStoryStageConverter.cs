/*
 * Converts text back into a StoryStage for a two-way binding. The forward direction carries no
 * information.
 */
using NorveVia.Ksde.UI.Ipm.ViewModel.Stories;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Data;

namespace NorveVia.Ksde.UI.Ipm.Converters;

[SuppressMessage("Maintainability", "CA1062:Validate arguments of public methods", Justification = "It's a converter and used in xaml.", Scope = "member", Target = "~M:NorveVia.Ksde.UI.Ipm.Converters.CurrentSlideToStoryStageConverter.Convert(System.Object,System.Type,System.Object,System.Globalization.CultureInfo)~System.Object")]
[SuppressMessage("Maintainability", "CA1062:Validate arguments of public methods", Justification = "It's a converter and used in xaml.", Scope = "member", Target = "~M:NorveVia.Ksde.UI.Ipm.Converters.CurrentSlideToStoryStageConverter.ConvertBack(System.Object,System.Type,System.Object,System.Globalization.CultureInfo)~System.Object")]
public sealed class CurrentSlideToStoryStageConverter : IValueConverter
{
    /// <summary>
    /// Every value becomes an empty string, so the target shows nothing whatever the source holds.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => string.Empty;

    /// <summary>
    /// Null text, and text that does not parse as a StoryStage name, both yield StoryStage.Unknown.
    /// A non-null value that is not a string throws InvalidCastException at the cast.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value == null)
            return StoryStage.Unknown;

        // The non-generic Enum.TryParse is case-sensitive. It also accepts numeric text, so "42"
        // succeeds even if no member has that value.
        if (Enum.TryParse(typeof(StoryStage), (string)value, out var result))
            return (StoryStage)result;

        return StoryStage.Unknown;
    }
}
