namespace NorveVia.Kis.UI.Chat.Controls
{
    /// <summary>
    /// Marks a chat message that stands alone: the migration progress steps carry it.
    /// </summary>
    public interface ISingleVisibleMessage
    {
    }
}
