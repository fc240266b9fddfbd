using System.Windows;

namespace NorveVia.UI.Core.Visuals.Helpers
{
    /// <summary>
    /// Поведение для <see cref="System.Windows.Controls.ListBoxItem"/>.
    /// </summary>
    public static class ListBoxItemBehavior
    {
        /// <summary>
        ///     Allow selection of the item or not.
        /// </summary>
        public static readonly DependencyProperty CanSelectProperty = DependencyProperty.RegisterAttached(
            "CanSelect",
            typeof(bool),
            typeof(ListBoxItemBehavior),
            new PropertyMetadata(true));

        /// <summary>
        ///     Возвращает значение свойства CanSelect для указанного элемента.
        /// </summary>
        [AttachedPropertyBrowsableForChildren]
        public static bool GetCanSelect(DependencyObject obj)
        {
            // Defaults to true, so items can be selected unless this is set to false.
            return (bool)obj.GetValue(CanSelectProperty);
        }

        /// <summary>
        ///     Устанавливает свойства CanSelect для указанного элемента.
        /// </summary>
        public static void SetCanSelect(DependencyObject obj, bool value)
        {
            obj.SetValue(CanSelectProperty, value);
        }

        /// <summary>
        ///     Whether item is separated or not.
        /// </summary>
        public static readonly DependencyProperty IsSeparatedProperty = DependencyProperty.RegisterAttached(
            "IsSeparated",
            typeof(bool),
            typeof(ListBoxItemBehavior),
            new PropertyMetadata(true));

        /// <summary>
        ///     Возвращает значение свойства IsSeparated для указанного элемента.
        /// </summary>
        [AttachedPropertyBrowsableForChildren]
        public static bool GetIsSeparated(DependencyObject obj)
        {
            // Defaults to true, so every item counts as separated unless this is set to false.
            return (bool)obj.GetValue(IsSeparatedProperty);
        }

        /// <summary>
        ///     Устанавливает свойства IsSeparated для указанного элемента.
        /// </summary>
        public static void SetIsSeparated(DependencyObject obj, bool value)
        {
            obj.SetValue(IsSeparatedProperty, value);
        }

        /// <summary>
        /// Whether last separator should be skiped or not. Last separator is skiped when the last 2 items are separated,  
        /// but should not be separated.
        /// </summary>
        public static readonly DependencyProperty SkipLastSeparatorProperty = DependencyProperty.RegisterAttached(
            "SkipLastSeparator",
            typeof(bool),
            typeof(ListBoxItemBehavior),
            new PropertyMetadata(false));

        /// <summary>
        ///     Возвращает значение свойства SkipLastSeparator для указанного элемента.
        /// </summary>
        [AttachedPropertyBrowsableForChildren]
        public static bool GetSkipLastSeparator(DependencyObject obj)
        {
            // Defaults to false, so the last separator is kept unless this is turned on.
            return (bool)obj.GetValue(SkipLastSeparatorProperty);
        }

        /// <summary>
        ///     Устанавливает свойства SkipLastSeparator для указанного элемента.
        /// </summary>
        public static void SetSkipLastSeparator(DependencyObject obj, bool value)
        {
            obj.SetValue(SkipLastSeparatorProperty, value);
        }
    }
}
