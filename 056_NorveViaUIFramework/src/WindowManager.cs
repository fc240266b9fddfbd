using System.Windows;

namespace NorveVia.UI.Framework
{
    /// <summary>
    /// Marks a window whose messages the window manager previews (the file shredder window sets it in
    /// its markup). No code here reads the mark, so only the mark is kept.
    /// </summary>
    public static class WindowManager
    {
        public static readonly DependencyProperty PreviewWindowHookProcessProperty = DependencyProperty.RegisterAttached(
            "PreviewWindowHookProcess", typeof(bool), typeof(WindowManager), new PropertyMetadata(false));

        public static bool GetPreviewWindowHookProcess(DependencyObject element) =>
            (bool)element.GetValue(PreviewWindowHookProcessProperty);

        public static void SetPreviewWindowHookProcess(DependencyObject element, bool value) =>
            element.SetValue(PreviewWindowHookProcessProperty, value);
    }
}
