namespace NorveVia.UI.Framework.UiKit.Animation
{
    /// <summary>
    /// Where the user's animation choice is kept; null when the user has made none.
    /// </summary>
    public interface IAnimationManagerDataStorage
    {
        AnimationState? UserAnimationState { get; set; }
    }
}
