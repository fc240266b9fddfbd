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

namespace NorveVia.Zalsalio.UI.Settings.Services
{
    /// <summary>
    /// The host's stored settings, read by name.
    /// </summary>
    public interface ISettingsManager
    {
        T GetSetting<T>(string name);
    }

    /// <summary>
    /// The product's settings (052's settings dialog hands it to the host's base).
    /// </summary>
    public interface IProductSettings
    {
    }
}

namespace NorveVia.Zalsalio.UI.Settings.CompatibilityLayer
{
    using System;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Zalsalio.Ksn;

    /// <summary>
    /// One settings record of the compatibility layer; tells when it changes.
    /// </summary>
    public interface ICompatibilityLayerSettings<T>
    {
        event EventHandler Changed;
    }

    /// <summary>
    /// The compatibility layer's settings records.
    /// </summary>
    public interface ICompatibilitySettingsManager
    {
        ICompatibilityLayerSettings<KsnSettings> KsnSettings { get; }
    }
}
