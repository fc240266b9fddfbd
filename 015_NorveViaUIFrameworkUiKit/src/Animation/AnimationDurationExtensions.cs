using System;
using System.Windows;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.UI.Framework.UiKit.Animation
{
    /// <summary>
    /// Animation durations that follow the animation manager: where the UI does not animate, an animation
    /// runs in no time and goes straight to its end.
    /// </summary>
    public static class AnimationDurationExtensions
    {
        public static Duration CoerceDuration(this TimeSpan duration) =>
            new Duration(ServiceLocator.GetService<IAnimationManager>().State == AnimationState.Disabled ? TimeSpan.Zero : duration);
    }
}
