using System.Windows;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kis.UI.MainWindow.Kes.MainMenu
{
    /// <summary>
    /// Кнопка меню.
    /// </summary>
    public sealed class KesNavigationMenuButton : NavigationMenuButtonBase
    {
        /// <summary>Идентификатор свойства зависимости для <see cref="Caption"/>.</summary>
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register(nameof(Caption), typeof(object), typeof(KesNavigationMenuButton),
                new PropertyMetadata(null));

        /// <summary>
        /// Подпись.
        /// </summary>
        public string? Caption
        {
            // The property is registered as object, but the getter casts to string, so only
            // strings or null may be stored here or reads throw InvalidCastException.
            get { return (string?)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        /// <inheritdoc />
        public override void OnApplyTemplate()
        {
        }
    }
}
