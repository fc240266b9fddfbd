/*
 * Code-behind for a user control showing one technology entry: an optional icon, title,
 * description, detection count and a background light brush placed by left and top offsets. Each
 * value is a dependency property so XAML can bind and style it, and each CLR property only wraps
 * GetValue and SetValue. None is registered with metadata, so the defaults are the type defaults:
 * false, null, 0 and 0.0.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace NorveVia.Kes.UI.Technologies.View
{
    public partial class TechnologyItem : UserControl
    {
        /// <summary>
        /// HasIcon is independent of Icon; nothing here sets one when the other changes.
        /// </summary>
        public static readonly DependencyProperty HasIconProperty =
            DependencyProperty.Register(nameof(HasIcon), typeof(bool), typeof(TechnologyItem));

        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register(nameof(Icon), typeof(object), typeof(TechnologyItem));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(TechnologyItem));

        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register(nameof(Description), typeof(string), typeof(TechnologyItem));

        /// <summary>
        /// Registered as int, so a setter or binding must supply an int; other numeric types fail
        /// the property's type check.
        /// </summary>
        public static readonly DependencyProperty DetectionCountProperty =
            DependencyProperty.Register(nameof(DetectionCount), typeof(int), typeof(TechnologyItem));

        public static readonly DependencyProperty BackgroundLightProperty =
            DependencyProperty.Register(nameof(BackgroundLight), typeof(Brush), typeof(TechnologyItem));

        public static readonly DependencyProperty BackgroundLightLeftProperty =
            DependencyProperty.Register(nameof(BackgroundLightLeft), typeof(double), typeof(TechnologyItem));

        public static readonly DependencyProperty BackgroundLightTopProperty =
            DependencyProperty.Register(nameof(BackgroundLightTop), typeof(double), typeof(TechnologyItem));

        public TechnologyItem()
        {
            // Loads the control's XAML; the static dependency property fields are already
            // registered by then.
            InitializeComponent();
        }

        /// <summary>
        /// WPF bindings and styles call SetValue directly and skip these wrappers, so logic added
        /// to a setter would not run for them.
        /// </summary>
        public bool HasIcon
        {
            get => (bool)GetValue(HasIconProperty);
            set => SetValue(HasIconProperty, value);
        }

        public object Icon
        {
            get => GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string Description
        {
            get => (string)GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }

        public int DetectionCount
        {
            get => (int)GetValue(DetectionCountProperty);
            set => SetValue(DetectionCountProperty, value);
        }

        public Brush BackgroundLight
        {
            get => (Brush)GetValue(BackgroundLightProperty);
            set => SetValue(BackgroundLightProperty, value);
        }

        public double BackgroundLightLeft
        {
            get => (double)GetValue(BackgroundLightLeftProperty);
            set => SetValue(BackgroundLightLeftProperty, value);
        }

        public double BackgroundLightTop
        {
            get => (double)GetValue(BackgroundLightTopProperty);
            set => SetValue(BackgroundLightTopProperty, value);
        }
    }
}
