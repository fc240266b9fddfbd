using System.Windows;

namespace NorveVia.UI.Framework.Windows
{
    /// <summary>
    /// Window-wide values the window's chrome binds to: KlAppTitleBarActualHeight is the height its
    /// title bar actually takes (the title bar sets it), which the window chrome uses as caption height.
    /// </summary>
    public static class WindowManager
    {
        public static readonly DependencyProperty KlAppTitleBarActualHeightProperty = DependencyProperty.RegisterAttached(
            "KlAppTitleBarActualHeight", typeof(double), typeof(WindowManager), new PropertyMetadata(0d));

        public static double GetKlAppTitleBarActualHeight(DependencyObject element) =>
            (double)element.GetValue(KlAppTitleBarActualHeightProperty);

        public static void SetKlAppTitleBarActualHeight(DependencyObject element, double value) =>
            element.SetValue(KlAppTitleBarActualHeightProperty, value);
    }
}
