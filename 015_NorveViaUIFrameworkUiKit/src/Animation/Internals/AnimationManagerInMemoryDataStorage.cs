namespace NorveVia.UI.Framework.UiKit.Animation.Internals
{
    /// <summary>
    /// Keeps the user's animation choice for the session only.
    /// </summary>
    public sealed class AnimationManagerInMemoryDataStorage : IAnimationManagerDataStorage
    {
        public AnimationState? UserAnimationState { get; set; }
    }
}
