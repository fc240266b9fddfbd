/*
 * Builds a fresh WPF QuadraticEase, whose progress follows t squared, for the inherited easing
 * markup.
 */
using System.Windows.Media.Animation;

namespace NorveVia.UI.Framework.UiKit.Animation.Markup.Easing
{
    public sealed class QuadraticEasingExtension : EasingExtensionBase
    {
        protected override IEasingFunction CreateEasing()
        {
            QuadraticEase ease = new QuadraticEase();

            // With EaseIn, t=0.5 gives 0.25.
            ease.EasingMode = Mode;

            return ease;
        }
    }
}
