/*
 * Maps the ids of native components to ProtectionComponentType and answers status and availability
 * queries for them. The set of known types is read once, at construction, from the component
 * status provider. Each query converts a type to its native profile name and asks the provider for
 * its status. A type missing from that set gets Status.Unknown. Native status-change notifications
 * are converted to a type and its FeatureId and raised again through OnComponentStatusChanged. Ids
 * that cannot be converted are traced and skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.ProtectionComponents
{
  public sealed class ProtectionComponentInfoProvider
  {
    private readonly ComponentStatusChangeEventsSubscription _componentStatusChangeEvents;
    private readonly IComponentStatusProvider _componentStatusProvider;
    private readonly IComponentTypeConverter _componentTypeConverter;
    /// <summary>
    /// A snapshot taken once in the constructor. Components reported by the provider later are
    /// treated as absent by HasComponent.
    /// </summary>
    private readonly HashSet<ProtectionComponentType> _availableComponentTypes;
    private static readonly ComponentTracer Trace = ComponentTracer.Get("Settings");

    public ProtectionComponentInfoProvider(IComponentStatusProvider componentStatusProvider, IComponentTypeConverter componentTypeConverter, ComponentStatusChangeEventsSubscription componentStatusChangeEvents)
    {
      Guard.ArgumentIsNotNull(componentStatusProvider);
      Guard.ArgumentIsNotNull(componentTypeConverter);
      Guard.ArgumentIsNotNull(componentStatusChangeEvents);
      _componentStatusProvider = componentStatusProvider;
      _componentTypeConverter = componentTypeConverter;
      _componentStatusChangeEvents = componentStatusChangeEvents;
      // Must come after the assignments above, because GetComponents uses both providers.
      _availableComponentTypes = GetComponents();
      // Subscribes last, so a change event cannot reach ComponentStatusChanged before the
      // available-type set exists.
      Subscribe(_componentStatusChangeEvents);
    }

    /// <summary>
    /// Raised with the converted type, its FeatureId and the new native status. Events for ids that
    /// cannot be converted are not raised.
    /// </summary>
    public event Action<ProtectionComponentType, FeatureId, ComponentStatus>? OnComponentStatusChanged;

    public bool HasComponent(ProtectionComponentType componentType) => _availableComponentTypes.Contains(componentType);

    /// <summary>
    /// Yields one status per component type that the converter maps to this feature, in the
    /// converter's order. Types that are not present come back as Status.Unknown entries.
    /// </summary>
    public List<ComponentStatus> GetNativeComponentStatuses(FeatureId featureId)
    {
      return _componentTypeConverter.ToComponentTypes(featureId)
                                    .Select(GetNativeComponentStatus)
                                    .ToList();
    }

    /// <summary>
    /// Gives the same results as GetNativeComponentStatuses, because GetComponentStatus just
    /// forwards to the native lookup.
    /// </summary>
    public List<ComponentStatus> GetComponentStatuses(FeatureId featureId)
    {
      return _componentTypeConverter.ToComponentTypes(featureId)
                                    .Select(GetComponentStatus)
                                    .ToList();
    }

    public ComponentStatus GetComponentStatus(ProtectionComponentType componentType)
    {
      return GetNativeComponentStatus(componentType);
    }

    public bool IsAvailable(ProtectionComponentType componentType)
    {
      // An absent type yields Status.Unknown, so its availability depends on how
      // StatusToIsAvailable treats Unknown.
      var nativeComponentStatus = GetNativeComponentStatus(componentType);
      return !IsUnavailable(nativeComponentStatus);
    }

    private static bool IsUnavailable(ComponentStatus status)
    {
      return !status.Status.StatusToIsAvailable();
    }

    private HashSet<ProtectionComponentType> GetComponents()
    {
      // ToList materialises the ids once, so they can be logged and then enumerated without asking
      // the provider twice.
      var componentIds = _componentStatusProvider.GetComponentList().ToList();
      Trace.TraceInformation($"Receive profileNames: {string.Join(", ", componentIds)}");
      // Ids that cannot be converted become null and are filtered out. Cast unwraps the nullable
      // values, and the HashSet merges ids that map to the same type.
      var components = componentIds
                      .Select(ConvertToComponentType)
                      .Where(t => t.HasValue)
                      .Cast<ProtectionComponentType>()
                      .ToHashSet();
      Trace.TraceInformation($"Result componentTypes: {string.Join(", ", components)}");
      return components;
    }

    private void ComponentStatusChanged(string componentId, ComponentStatus status)
    {
      var componentType = ConvertToComponentType(componentId);
      // A null result means the id was not recognised. ConvertToComponentType has already logged a
      // warning for it.
      if (componentType is not null)
      {
        Trace.TraceInformation($"Profile {componentId} ({componentType}) changed status");
        var featureId = _componentTypeConverter.ToFeatureId(componentType.Value);
        OnComponentStatusChanged?.Invoke(componentType.Value, featureId, status);
      }
      else
        Trace.TraceInformation($"Profile {componentId} changed status but not associated with a component");
    }

    private ComponentStatus GetNativeComponentStatus(ProtectionComponentType componentType)
    {
      // Checking the cached set first avoids a native call for types the provider never listed.
      if (!HasComponent(componentType))
      {
        Trace.TraceInformation($"Requested componentType doesn't exist: {componentType}");
        return new ComponentStatus { Status = Status.Unknown };
      }

      var nativeComponentName = ProfileNameConverter.NativeNameToString(_componentTypeConverter.ToProfileName(componentType));
      // The provider's return value is only traced. The out status is returned whatever that value
      // was.
      var result = _componentStatusProvider.GetComponentStatus(nativeComponentName, out var status);
      Trace.TraceInformation($"Status for profileName {nativeComponentName}: result={result} {status.AsString()}");
      return status;
    }

    private ProtectionComponentType? ConvertToComponentType(string componentId)
    {
      var profileName = default(ProfileName);
      // Conversion takes two steps: native id string to ProfileName, then ProfileName to component
      // type. Both must succeed.
      if (ProfileNameConverter.TryParseNativeName(componentId, out profileName))
      {
        if (_componentTypeConverter.TryConvertToComponentType(profileName, out var converted))
          return converted;
      }

      // Reached when either step fails, so both kinds of failure give the same warning and a null
      // result.
      Trace.TraceWarning($"Can't convert componentId '{componentId}' to ComponentType, skip componentId");
      return null;
    }

    private void Subscribe(ComponentStatusChangeEventsSubscription statusChangeEventsSubscription)
    {
      // The event holds a weak wrapper rather than this handler directly. The lambda lets the
      // wrapper remove itself from OnStatusChangedEvent.
      statusChangeEventsSubscription.OnStatusChangedEvent += WeakEventHandler.Wrap<ComponentStatusChangeEvents.OnStatusChangedHandler>(ComponentStatusChanged, eh => statusChangeEventsSubscription.OnStatusChangedEvent -= eh);
    }
  }
}
