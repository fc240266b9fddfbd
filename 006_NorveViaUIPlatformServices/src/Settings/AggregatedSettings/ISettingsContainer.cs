/*
 * Collects what settings sources write during a save. That includes per-profile configurations and
 * change requests, service, compatibility-layer and facade structures, and an arbitrary tag store.
 * Both ISettingsSource methods receive a container, so StoreTag and GetTag can give a source
 * somewhere to keep data between saving and completion.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.ApplicationInfrastructure;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest;
using EkaTaskConfiguration = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskConfiguration;
using CompatibleSettingsId = NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.CompatibleSettingsId;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{

public interface ISettingsContainer
{
    bool SupressSettingsSavedNotification { get; }
    void AddProfile(string profile, Cfg cfg);
    void AddChangeRequest(string profile, TaskConfigurationOptions options, IConfigurationChangeRequest<EkaTaskConfiguration> changeRequest);
    void AddChangeRequest(string profile, TaskConfigurationOptions options, IConfigurationChangeRequest<Cfg> changeRequest);
    void AddServiceSettings(string serviceName, EkaStruct settings);
    void AddCompatibilityLayerSettings(CompatibleSettingsId settingsId, EkaStruct settings);
    void AddFacadeSettings(EkaStruct settings);
    /// <summary>
    /// Generic over the configuration type, matching the two AddChangeRequest overloads, one for
    /// Cfg and one for task-configuration requests. Each request comes paired with its options.
    /// </summary>
    IEnumerable<KeyValuePair<TaskConfigurationOptions, IConfigurationChangeRequest<T>>> GetChangeRequests<T>(string profile);
    /// <summary>
    /// The value may be null and GetTag may return null, so a null result does not by itself show
    /// that the key was never stored.
    /// </summary>
    void StoreTag(object key, [AllowNull] object value);
    [return: MaybeNull]
    object GetTag(object key);
}

} // NorveVia.UI.Platform.Services.Settings.AggregatedSettings
