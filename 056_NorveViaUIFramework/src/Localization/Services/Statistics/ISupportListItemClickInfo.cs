namespace NorveVia.UI.Framework.Localization.Services.Statistics
{
    /// <summary>
    /// Marks a list control whose item clicks the UI statistics describe by the clicked item; no member is
    /// asked of it.
    /// </summary>
    public interface ISupportListItemClickInfo
    {
    }
}
