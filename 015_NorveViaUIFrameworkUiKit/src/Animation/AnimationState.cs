namespace NorveVia.UI.Framework.UiKit.Animation
{
    /// <summary>
    /// Whether the UI animates: the user's choice (<see cref="Enabled"/>, <see cref="Disabled"/>) and the state
    /// that the animation manager settles on (<see cref="Normal"/>, <see cref="Disabled"/>).
    /// </summary>
    public enum AnimationState
    {
        Normal,
        Enabled,
        Disabled
    }
}
