namespace NorveVia.UI.Framework.UiKit.Controls
{
    /// <summary>
    /// Where a popup opens beside its target.
    /// </summary>
    public enum PopupPosition
    {
        Right,
        LeftPreferred
    }
}
