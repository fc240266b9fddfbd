/*
 * Builds a fresh WPF QuinticEase, whose progress follows t to the fifth power, for the inherited
 * easing markup.
 */
using System.Windows.Media.Animation;

namespace NorveVia.UI.Framework.UiKit.Animation.Markup.Easing
{
    public sealed class QuinticEasingExtension : EasingExtensionBase
    {
        protected override IEasingFunction CreateEasing()
        {
            QuinticEase ease = new QuinticEase();

            // With EaseIn, t=0.5 gives 0.03125.
            ease.EasingMode = Mode;

            return ease;
        }
    }
}
