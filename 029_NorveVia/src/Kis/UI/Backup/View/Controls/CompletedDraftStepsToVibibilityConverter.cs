/*
 * Shows an element once the completed draft step count reaches the step number given as a string
 * parameter, and collapses it otherwise.
 */
using System;
using System.Globalization;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;


namespace NorveVia.Kis.UI.Backup.View.Controls;

public sealed class CompletedDraftStepsToVibibilityConverter : ValueConverterMarkupExtension<CompletedDraftStepsToVibibilityConverter>
{
  public override object Convert(
    object value,
    Type targetType,
    object parameter,
    CultureInfo culture
  )
  {
    int completedDraftSteps = Guard.EnsureIsInstanceOfType<int>(value);
    int currentStep = int.Parse(Guard.EnsureIsInstanceOfType<string>(parameter));

    // Value 2 with parameter "2" gives Visible, and value 1 gives Collapsed, which also takes the
    // element out of layout.
    return completedDraftSteps >= currentStep ? Visibility.Visible : Visibility.Collapsed;
  }
}
