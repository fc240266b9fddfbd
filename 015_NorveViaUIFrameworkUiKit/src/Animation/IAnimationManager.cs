namespace NorveVia.UI.Framework.UiKit.Animation
{
    /// <summary>
    /// Tells controls whether to animate.
    /// </summary>
    public interface IAnimationManager
    {
        /// <summary>
        /// <see cref="AnimationState.Normal"/> or <see cref="AnimationState.Disabled"/>.
        /// </summary>
        AnimationState State { get; }
    }
}
