/*
 * A lookless WPF control that shows one labelled row of license properties. It exposes a header,
 * content for the left and right sides, and extra content as dependency properties, and the
 * control template binds to them to lay out the row.
 */
namespace NorveVia.Kis.UI.LicenseManager.UserControls
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    public class LicensePropertiesItem : Control
    {
        static LicensePropertiesItem()
        {
            // Makes WPF look up the default style keyed by this type, usually from the theme
            // dictionary, so the control renders through that template rather than the base
            // Control style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(LicensePropertiesItem), new FrameworkPropertyMetadata(typeof(LicensePropertiesItem)));
        }

        /// <summary>
        /// Partial Headered Content
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(LicensePropertiesItem));
        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        /// <summary>
        /// Typed as object so any element or data can be placed on the left, with the template
        /// choosing how to present it.
        /// </summary>
        public static readonly DependencyProperty CustomLeftContentProperty = DependencyProperty.Register("CustomLeftContent", typeof(object), typeof(LicensePropertiesItem));
        public object CustomLeftContent
        {
            get => GetValue(CustomLeftContentProperty);
            set => SetValue(CustomLeftContentProperty, value);
        }

        /// <summary>
        /// The right side has both a plain string form and an arbitrary-object form below; which
        /// one appears is decided by the template.
        /// </summary>
        public static readonly DependencyProperty StringRightContentProperty = DependencyProperty.Register("StringRightContent", typeof(string), typeof(LicensePropertiesItem));
        public string StringRightContent
        {
            get => (string)GetValue(StringRightContentProperty);
            set => SetValue(StringRightContentProperty, value);
        }

        public static readonly DependencyProperty CustomRightContentProperty = DependencyProperty.Register("CustomRightContent", typeof(object), typeof(LicensePropertiesItem));
        public object CustomRightContent
        {
            get => GetValue(CustomRightContentProperty);
            set => SetValue(CustomRightContentProperty, value);
        }

        /// <summary>
        /// The null default here matches the implicit default of the other object properties and is
        /// stated only explicitly.
        /// </summary>
        public static readonly DependencyProperty AdditionalContentProperty = DependencyProperty.Register("AdditionalContent", typeof(object), typeof(LicensePropertiesItem), new PropertyMetadata(null));
        public object AdditionalContent
        {
            get => GetValue(AdditionalContentProperty);
            set => SetValue(AdditionalContentProperty, value);
        }
    }
}
