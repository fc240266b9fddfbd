using System.Windows;
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.UI.Framework.UiKit.Controls.Internals
{
    /// <summary>
    /// The icons that the button templates draw left and right of a button's content, at 16 and at
    /// 24 pixels; kinds of button (an SSO button, a navigating button) set them for their own icon.
    /// </summary>
    internal static class ButtonBaseInternals
    {
        public static readonly DependencyProperty LeftIcon16Property =
            DependencyProperty.RegisterAttached("LeftIcon16", typeof(UIKitIcon_16), typeof(ButtonBaseInternals), new PropertyMetadata(default(UIKitIcon_16)));

        public static readonly DependencyProperty RightIcon16Property =
            DependencyProperty.RegisterAttached("RightIcon16", typeof(UIKitIcon_16), typeof(ButtonBaseInternals), new PropertyMetadata(default(UIKitIcon_16)));

        public static readonly DependencyProperty LeftIcon24Property =
            DependencyProperty.RegisterAttached("LeftIcon24", typeof(UIKitIcon_24), typeof(ButtonBaseInternals), new PropertyMetadata(default(UIKitIcon_24)));

        public static readonly DependencyProperty RightIcon24Property =
            DependencyProperty.RegisterAttached("RightIcon24", typeof(UIKitIcon_24), typeof(ButtonBaseInternals), new PropertyMetadata(default(UIKitIcon_24)));

        public static UIKitIcon_16 GetLeftIcon16(DependencyObject obj) => (UIKitIcon_16)obj.GetValue(LeftIcon16Property);

        public static void SetLeftIcon16(DependencyObject obj, UIKitIcon_16 value) => obj.SetValue(LeftIcon16Property, value);

        public static UIKitIcon_16 GetRightIcon16(DependencyObject obj) => (UIKitIcon_16)obj.GetValue(RightIcon16Property);

        public static void SetRightIcon16(DependencyObject obj, UIKitIcon_16 value) => obj.SetValue(RightIcon16Property, value);

        public static UIKitIcon_24 GetLeftIcon24(DependencyObject obj) => (UIKitIcon_24)obj.GetValue(LeftIcon24Property);

        public static void SetLeftIcon24(DependencyObject obj, UIKitIcon_24 value) => obj.SetValue(LeftIcon24Property, value);

        public static UIKitIcon_24 GetRightIcon24(DependencyObject obj) => (UIKitIcon_24)obj.GetValue(RightIcon24Property);

        public static void SetRightIcon24(DependencyObject obj, UIKitIcon_24 value) => obj.SetValue(RightIcon24Property, value);
    }
}
