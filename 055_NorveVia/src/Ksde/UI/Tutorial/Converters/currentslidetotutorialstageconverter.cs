/*
 * Maps the slide currently shown to a TutorialStage by matching the slide's type name against the
 * enum's member names. Only Slide1 gets a suffix: "_" plus the binding parameter, unless that
 * parameter is None. So Slide1 with a feature parameter named X looks up "Slide1_X". A name that
 * does not match any member, or a value that is not a FrameworkElement, yields Unknown.
 */
namespace NorveVia.Ksde.UI.Tutorial.Converters
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;
    using View;
    using ViewModel;

    public sealed class CurrentSlideToTutorialStageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is FrameworkElement slide))
            {
                return TutorialStage.Unknown;
            }

            var className = slide.GetType().Name;
            if (slide is Slide1
                && parameter != null
                && (HighlightedPremiumFeature)parameter != HighlightedPremiumFeature.None)
            {
                className += $"_{parameter}";
            }

            // The non-generic TryParse matches member names case-sensitively.
            if (Enum.TryParse(typeof(TutorialStage), className, out var result))
            {
                return (TutorialStage)result;
            }

            return TutorialStage.Unknown;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion runs one way only.
            throw new NotSupportedException();
        }
    }
}
