using System.Collections.Generic;
using NorveVia.Platform.NativeInterop;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Kis.UI.Reporting.ViewModel;

namespace NorveVia.Kis.UI.Services.ProtectionComponents
{
    /// <summary>
    /// Mappings between protection components, event panes, features and profiles. The nullable
    /// return shows a component can have no events pane. The list mappings can return several
    /// matches or none.
    /// </summary>
    public interface IComponentTypeConverter
    {
        /// <summary>
        /// Maps protection component type to event type
        /// </summary>
        /// <param name="protectionComponentType">Protection component type</param>
        /// <returns>Type of event</returns>
        EventsPaneType? ToEventsType(ProtectionComponentType protectionComponentType);

        /// <summary>
        /// Maps protection component type to feature id
        /// </summary>
        /// <param name="componentType">Protection component type</param>
        /// <returns>Id of feature</returns>
        FeatureId ToFeatureId(ProtectionComponentType componentType);

        /// <summary>
        /// Maps protection component type to feature
        /// </summary>
        /// <param name="componentType">Protection component type</param>
        /// <returns>Feature</returns>
        IProductFeature ToFeature(ProtectionComponentType componentType);

        /// <summary>
        /// Maps event type to list of matching feature ids
        /// </summary>
        /// <param name="eventsPaneType">Event type</param>
        /// <returns>List of matching feature ids</returns>
        IList<FeatureId> ToFeatureId(EventsPaneType eventsPaneType);

        /// <summary>
        /// Maps feature id to list of matching component types
        /// </summary>
        /// <param name="featureId">Feature id</param>
        /// <returns>List of matching component types</returns>
        IList<ProtectionComponentType> ToComponentTypes(FeatureId featureId);

        /// <summary>
        /// Maps protection component type to profile name
        /// </summary>
        /// <param name="componentType">Protection component type</param>
        /// <returns>Profile name</returns>
        ProfileName ToProfileName(ProtectionComponentType componentType);

        /// <summary>
        /// Tries to convert profile name to protection component type
        /// </summary>
        /// <param name="profileName">Profile name</param>
        /// <param name="componentType">Protection component type</param>
        /// <returns>True if component type was converted</returns>
        bool TryConvertToComponentType(ProfileName profileName, out ProtectionComponentType componentType);
    }
}
