/*
 * Builds a fresh WPF SineEase, which follows a quarter sine wave, for the inherited easing markup.
 */
using System.Windows.Media.Animation;

namespace NorveVia.UI.Framework.UiKit.Animation.Markup.Easing
{
    public sealed class SineEasingExtension : EasingExtensionBase
    {
        protected override IEasingFunction CreateEasing()
        {
            SineEase ease = new SineEase();

            // With EaseIn, t=0.5 gives 1 - sin(π/4), about 0.293.
            ease.EasingMode = Mode;

            return ease;
        }
    }
}
