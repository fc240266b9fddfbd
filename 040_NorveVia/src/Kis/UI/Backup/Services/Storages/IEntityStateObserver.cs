namespace NorveVia.Kis.UI.Backup.Services.Storages
{
    /// <summary>
    /// Provides a views a possibility to subscribe for state changes of some entity instances
    /// </summary>
    /// <remarks>We need this interface because some code might be in between an entity and its view. i.e. an EntityListFilter between a list and a list VM</remarks>
    public interface IEntityStateObserver
    {
        /// <summary>
        /// Called so that views refresh after an entity's state has changed.
        /// </summary>
        void UpdateState();
    }
}
