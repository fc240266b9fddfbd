// Stand-in for the Zalsalio UI host (absent): the settings services the host hands to 052's view models,
// declared with the members 052 calls.
namespace NorveVia.Zalsalio.UI.Settings.Services
{
    /// <summary>
    /// Tells the host that a setting was saved.
    /// </summary>
    public interface ISettingsUpdateNotifier
    {
        void NotifyAboutSettingsSave();
    }
}
