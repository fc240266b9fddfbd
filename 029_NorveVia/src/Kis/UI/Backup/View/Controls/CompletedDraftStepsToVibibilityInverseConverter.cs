/*
 * The opposite of the visibility converter: the element stays visible until the completed draft
 * step count reaches the parameter step, then collapses.
 */
using System;
using System.Globalization;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;


namespace NorveVia.Kis.UI.Backup.View.Controls;

public sealed class CompletedDraftStepsToVibibilityInverseConverter : ValueConverterMarkupExtension<CompletedDraftStepsToVibibilityInverseConverter>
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

    // With parameter "3", values 0 to 2 give Visible and 3 or more give Collapsed, so pairing this
    // with the non-inverse converter shows exactly one of two elements.
    return completedDraftSteps >= currentStep ? Visibility.Collapsed : Visibility.Visible;
  }
}
