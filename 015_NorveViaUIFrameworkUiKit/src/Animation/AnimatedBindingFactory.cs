using System.Windows;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.UiKit.Animation
{
    /// <summary>
    /// Gives animated values their timing: the duration asked for while the animation manager lets
    /// the UI animate, none while animations are disabled, so the value jumps to its target.
    /// </summary>
    public sealed class AnimatedBindingFactory
    {
        private readonly IAnimationManager _animationManager;

        public AnimatedBindingFactory(IAnimationManager animationManager)
        {
            _animationManager = Guard.EnsureArgumentIsNotNull(animationManager);
        }

        public Duration GetDuration(Duration duration) =>
            _animationManager.State == AnimationState.Disabled ? new Duration(TimeSpan.Zero) : duration;
    }
}
