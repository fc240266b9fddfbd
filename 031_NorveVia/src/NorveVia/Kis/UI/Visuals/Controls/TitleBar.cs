using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.Windows;

namespace NorveVia.Kis.UI.Visuals.Controls
{
    /// <summary>
    /// A window's title bar with its title and icon; its look comes from the style the window gives it.
    /// It tells its window the height it takes (WindowManager.KlAppTitleBarActualHeight), which the
    /// window's chrome uses as caption height.
    /// </summary>
    public class TitleBar : Control
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            nameof(Title), typeof(string), typeof(TitleBar), new PropertyMetadata(null));

        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
            nameof(Icon), typeof(object), typeof(TitleBar), new PropertyMetadata(null));

        public TitleBar()
        {
            SizeChanged += (_, e) =>
            {
                if (e.HeightChanged && Window.GetWindow(this) is { } window)
                {
                    WindowManager.SetKlAppTitleBarActualHeight(window, e.NewSize.Height);
                }
            };
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public object Icon
        {
            get => GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
    }
}
