/*
 * Declares an attached property that lets any WPF object hold a reference to a FrameworkElement,
 * read and written through the static GetRegion and SetRegion accessors.
 */
using System.Windows;

namespace NorveVia.Kis.UI.MainWindow.Behaviors
{
    public class CutRegionBehaviour
    {
        #region Attached properties

        /// <summary>
        /// Registered without metadata, so its default is null and a change runs no callback.
        /// </summary>
        public static readonly DependencyProperty RegionProperty =
             DependencyProperty.RegisterAttached("Region", typeof(FrameworkElement), typeof(CutRegionBehaviour));

        public static FrameworkElement GetRegion(DependencyObject obj)
        {
            return (FrameworkElement)obj.GetValue(RegionProperty);
        }

        public static void SetRegion(DependencyObject obj, FrameworkElement value)
        {
            obj.SetValue(RegionProperty, value);
        }

        #endregion
    }
}
