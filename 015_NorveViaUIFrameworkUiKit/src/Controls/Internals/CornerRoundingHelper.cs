using System;
using System.ComponentModel;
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

        private readonly FrameworkElement _owner;

        /// <summary>
        /// Follows the flags and the size of owner: each change calls invalidate, which reads the
        /// new radius from <see cref="GetCornerRadius"/>.
        /// </summary>
        public CornerRoundingHelper(FrameworkElement owner, Action invalidate)
        {
            _owner = owner;
            foreach (var property in new[] { DisableRoundingTopLeftProperty, DisableRoundingTopRightProperty, DisableRoundingBottomLeftProperty, DisableRoundingBottomRightProperty })
            {
                DependencyPropertyDescriptor.FromProperty(property, owner.GetType()).AddValueChanged(owner, (_, _) => invalidate());
            }

            owner.SizeChanged += (_, _) => invalidate();
        }

        /// <summary>
        /// Corners rounded to half the owner's height, each disabled corner square.
        /// </summary>
        public CornerRadius GetCornerRadius()
        {
            var radius = _owner.ActualHeight / 2;
            return new CornerRadius(
                GetDisableRoundingTopLeft(_owner) ? 0 : radius,
                GetDisableRoundingTopRight(_owner) ? 0 : radius,
                GetDisableRoundingBottomRight(_owner) ? 0 : radius,
                GetDisableRoundingBottomLeft(_owner) ? 0 : radius);
        }

        private static DependencyProperty RegisterFlag(string name) =>
            DependencyProperty.RegisterAttached(name, typeof(bool), typeof(CornerRoundingHelper), new PropertyMetadata(false));
    }
}
