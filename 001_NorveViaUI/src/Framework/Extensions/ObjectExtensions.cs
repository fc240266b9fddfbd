using System.Windows;

namespace NorveVia.UI.Framework.Extensions
{
    /// <summary>
    /// Nullable: an object an element may carry; bindings read members through it
    /// (<c>(ObjectExtensions.Nullable).Title</c>) and get nothing while it is unset.
    /// </summary>
    public static class ObjectExtensions
    {
        public static readonly DependencyProperty NullableProperty = DependencyProperty.RegisterAttached(
            "Nullable", typeof(object), typeof(ObjectExtensions), new PropertyMetadata(null));

        public static object GetNullable(DependencyObject element) => element.GetValue(NullableProperty);

        public static void SetNullable(DependencyObject element, object value) => element.SetValue(NullableProperty, value);
    }
}
