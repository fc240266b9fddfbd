/*
 * Builds a fresh WPF QuarticEase, whose progress follows t to the fourth power, for the inherited
 * easing markup.
 */
using System.Windows.Media.Animation;

namespace NorveVia.UI.Framework.UiKit.Animation.Markup.Easing
{
    public sealed class QuarticEasingExtension : EasingExtensionBase
    {
        protected override IEasingFunction CreateEasing()
        {
            QuarticEase ease = new QuarticEase();

            // With EaseIn, t=0.5 gives 0.0625.
            ease.EasingMode = Mode;

            return ease;
        }
    }
}
