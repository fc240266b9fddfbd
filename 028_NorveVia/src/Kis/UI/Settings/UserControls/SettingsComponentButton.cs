/*
 * A WPF Button subclass that exposes a title, description content and template, an extra icon, an
 * icon style and an availability flag as dependency properties. Because they are dependency
 * properties, a theme style or control template can bind to them and react to them. The static
 * constructor points the control at its own default style, so its visuals come from that style
 * rather than from the plain Button template. Apart from IsComponentAvailable, which starts as
 * true, every property starts at its type's default: null for the reference types.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Settings.UserControls
{
    public class SettingsComponentButton : Button
    {
        #region Static constructor

        /// <summary>
        /// Runs once per type before first use; the default style key must be overridden here,
        /// before any instance is created, for the override to apply to all of them.
        /// </summary>
        static SettingsComponentButton()
        {
            // Without this override the control would keep looking up Button's default style and
            // would ignore a theme style keyed on SettingsComponentButton.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SettingsComponentButton), new FrameworkPropertyMetadata(typeof(SettingsComponentButton)));
        }

        #endregion

        #region Public properties

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public object Description
        {
            get { return GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public object DescriptionTemplate
        {
            get { return GetValue(DescriptionTemplateProperty); }
            set { SetValue(DescriptionTemplateProperty, value); }
        }

        public object AdditionalIcon
        {
            get { return GetValue(AdditionalIconProperty); }
            set { SetValue(AdditionalIconProperty, value); }
        }

        /// <summary>
        /// Holds a Style rather than an image, so the template is expected to apply it to some icon
        /// element of its own.
        /// </summary>
        public Style Icon
        {
            get { return (Style)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// Defaults to true through the metadata registered on IsComponentAvailableProperty, so a
        /// button shows as available unless it is explicitly set to false.
        /// </summary>
        public bool IsComponentAvailable
        {
            get { return (bool)GetValue(IsComponentAvailableProperty); }
            set { SetValue(IsComponentAvailableProperty, value); }
        }

        #endregion

        #region Public static and trivial fields

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(SettingsComponentButton));

        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register("Description", typeof(object), typeof(SettingsComponentButton));

        public static readonly DependencyProperty DescriptionTemplateProperty =
            DependencyProperty.Register("DescriptionTemplate", typeof(object), typeof(SettingsComponentButton));

        public static readonly DependencyProperty AdditionalIconProperty =
            DependencyProperty.Register("AdditionalIcon", typeof(object), typeof(SettingsComponentButton));

        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(Style), typeof(SettingsComponentButton));

        public static readonly DependencyProperty IsComponentAvailableProperty =
            DependencyProperty.Register("IsComponentAvailable", typeof(bool), typeof(SettingsComponentButton), new PropertyMetadata(true));

        #endregion
    }
}
