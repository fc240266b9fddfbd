/*
 * Content control with one extra bindable Image illustration; the class never reads it, so only a
 * style or template that binds to Image displays it.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.UiKit.Media.Setup.Illustrations;

namespace NorveVia.Setup.UI.Visuals.Controls
{
    public class ContentPanel : ContentControl
    {

        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register(nameof(Image), typeof(UIKitIllustration_Common), typeof(ContentPanel));
        public UIKitIllustration_Common Image { get => (UIKitIllustration_Common)GetValue(ImageProperty); set => SetValue(ImageProperty, value); }
    }
}
