using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Storage;

namespace NorveVia.UI.Platform.Services.PersistenceStorage
{
    /// <summary>
    /// The interface's stored settings, under the per-user product settings key (as
    /// NotificationsPersistenceStorage). The main window registration stage registers it; it has
    /// no stored values of its own yet.
    /// </summary>
    public sealed class GuiSettingsPersistenceStorage : PersistentStorageBase
    {
        public GuiSettingsPersistenceStorage(IRegistry registry)
            : base(new RegistryStorageService(Constants.CurrentUserProductSettingsRegistryPath, registry))
        {
        }
    }
}
