/*
 * Describes one conflicting application: its id, name, and whether setup can remove it itself.
 */
namespace NorveVia.Setup.UI.Settings
{
    public class IncompatibleSoftwareInfo
    {
        // идентификатор продукта
        public string ApplicationId { get; set; }
        // продукт
        public string ApplicationName { get; set; }
        // можем удалить сами
        public bool CanBeRemovedAutomaticaly { get; set; }
    }
}
