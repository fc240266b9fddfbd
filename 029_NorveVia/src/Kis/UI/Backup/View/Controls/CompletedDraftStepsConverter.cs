/*
 * Converts a count of completed draft steps into a boolean that tells whether the step number
 * passed as the converter parameter has been reached.
 */
using System;
using System.Globalization;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;


namespace NorveVia.Kis.UI.Backup.View.Controls;

public sealed class CompletedDraftStepsConverter : ValueConverterMarkupExtension<CompletedDraftStepsConverter>
{
  public override object Convert(
    object value,
    Type targetType,
    object parameter,
    CultureInfo culture
  )
  {
    var completedDraftSteps = (int)value;
    var currentStep = parameter.ToString();

    // Parameter "3" with value 2 gives false, and values 3 or more give true, so reaching the step
    // counts as done.
    if (completedDraftSteps < int.Parse(currentStep))
    {
      return false;
    }

    return true;
  }
}
