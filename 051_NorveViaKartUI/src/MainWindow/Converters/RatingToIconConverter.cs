/*
 * Chooses a filled or outline star icon for each star of a rating display.
 */
using NorveVia.Kart.UI.MainWindow.Feedback;
using NorveVia.UI.Framework.UiKit.Icons;
using System;
using System.Globalization;
using System.Windows.Data;

namespace NorveVia.Kart.UI.MainWindow.Converters
{
    public sealed class RatingToIconConverter : IValueConverter
    {
        /// <summary>
        /// A star is filled when the bound rating is at least the star's own rating, given as the
        /// parameter; with ThreeStars bound, the stars for ThreeStars and lower fill. Any other
        /// input type gives the outline star.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is FeedbackRating rating && parameter is FeedbackRating iconRating && rating >= iconRating
                ? UIKitIcon_24.Star_Filled
                : UIKitIcon_24.Star;

        /// <summary>
        /// One-way binding only.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
