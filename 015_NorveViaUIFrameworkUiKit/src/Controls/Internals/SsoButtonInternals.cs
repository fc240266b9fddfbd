/*
 * Declares an attached Icon property that holds a UIKitIcon_16. Each change copies the new value
 * onto ButtonBaseInternals.LeftIcon16Property of the same object, so the icon reaches the button
 * through the shared left-icon property.
 */
using System.Windows;
using NorveVia.UI.Framework.UiKit.Icons;
using static NorveVia.UI.Framework.UiKit.Util.WPF.UIKitPropertyMetadataFactory;

namespace NorveVia.UI.Framework.UiKit.Controls.Internals
{
    internal static class SsoButtonInternals
    {
        #region Dependency properties

        /// <summary>
        /// The metadata factory gets the SsoButton type, the field name and the forwarding
        /// callback.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
           DependencyProperty.RegisterAttached(
               "Icon",
               typeof(UIKitIcon_16),
               typeof(SsoButtonInternals),
               CreatePropsMetadata(typeof(SsoButton), nameof(IconProperty), OnIconChanged));

        #endregion

        #region Read-write attached properties

        public static UIKitIcon_16 GetIcon(DependencyObject obj) =>
            (UIKitIcon_16)obj.GetValue(IconProperty);

        public static void SetIcon(DependencyObject obj, UIKitIcon_16 value) => obj.SetValue(IconProperty, value);
        #endregion

        #region Callbacks

        /// <summary>
        /// The new value is forwarded unchanged with no cast, so this works on any DependencyObject
        /// and not only on an SsoButton.
        /// </summary>
        private static void OnIconChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e) =>
            d.SetValue(ButtonBaseInternals.LeftIcon16Property, e.NewValue);

        #endregion
    }
}
