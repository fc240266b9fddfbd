/*
 * Stores a shadow Effect and a Thickness margin as attached properties on any DependencyObject,
 * with no callbacks, so they only hold values for templates or bindings to read. They are separate
 * from UIElement.Effect and FrameworkElement.Margin, so setting ShadowBehavior.Effect applies no
 * effect to the element itself.
 */
using System.Windows;
using System.Windows.Media.Effects;


namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
    public static class ShadowBehavior
    {
        public static readonly DependencyProperty EffectProperty = DependencyProperty.RegisterAttached(
            "Effect",
            typeof(Effect),
            typeof(ShadowBehavior));

        public static readonly DependencyProperty MarginProperty = DependencyProperty.RegisterAttached(
            "Margin",
            typeof(Thickness),
            typeof(ShadowBehavior));

        /// <summary>
        /// Returns null when no effect has been set, and throws NullReferenceException when obj is
        /// null.
        /// </summary>
        public static Effect GetEffect(DependencyObject obj) => (Effect)obj.GetValue(EffectProperty);
        
        public static void SetEffect(DependencyObject obj, Effect value) => obj.SetValue(EffectProperty, value);

        public static Thickness GetMargin(DependencyObject obj) => (Thickness)obj.GetValue(MarginProperty);

        public static void SetMargin(DependencyObject obj, Thickness value) => obj.SetValue(MarginProperty, value);

    }
}
