using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls.Internals
{
    /// <summary>
    /// Attached flags that turn off the rounding of single corners of an element (for example of a button
    /// joined to another one); its focus border follows them.
    /// </summary>
    public sealed class CornerRoundingHelper
    {
        public static readonly DependencyProperty DisableRoundingTopLeftProperty = RegisterFlag("DisableRoundingTopLeft");

        public static readonly DependencyProperty DisableRoundingTopRightProperty = RegisterFlag("DisableRoundingTopRight");

        public static readonly DependencyProperty DisableRoundingBottomLeftProperty = RegisterFlag("DisableRoundingBottomLeft");

        public static readonly DependencyProperty DisableRoundingBottomRightProperty = RegisterFlag("DisableRoundingBottomRight");

        public static bool GetDisableRoundingTopLeft(DependencyObject element) => (bool)element.GetValue(DisableRoundingTopLeftProperty);

        public static void SetDisableRoundingTopLeft(DependencyObject element, bool value) => element.SetValue(DisableRoundingTopLeftProperty, value);

        public static bool GetDisableRoundingTopRight(DependencyObject element) => (bool)element.GetValue(DisableRoundingTopRightProperty);

        public static void SetDisableRoundingTopRight(DependencyObject element, bool value) => element.SetValue(DisableRoundingTopRightProperty, value);

        public static bool GetDisableRoundingBottomLeft(DependencyObject element) => (bool)element.GetValue(DisableRoundingBottomLeftProperty);

        public static void SetDisableRoundingBottomLeft(DependencyObject element, bool value) => element.SetValue(DisableRoundingBottomLeftProperty, value);

        public static bool GetDisableRoundingBottomRight(DependencyObject element) => (bool)element.GetValue(DisableRoundingBottomRightProperty);

        public static void SetDisableRoundingBottomRight(DependencyObject element, bool value) => element.SetValue(DisableRoundingBottomRightProperty, value);

        private static DependencyProperty RegisterFlag(string name) =>
            DependencyProperty.RegisterAttached(name, typeof(bool), typeof(CornerRoundingHelper), new PropertyMetadata(false));
    }
}
