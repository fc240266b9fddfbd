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
            // The property is registered as object, so a non-string value is read back as its
            // string form.
            get { return GetValue(CaptionProperty)?.ToString(); }
            set { SetValue(CaptionProperty, value); }
        }

        /// <inheritdoc />
        public override void OnApplyTemplate()
        {
        }
    }
}
