using System;
using System.Collections.Generic;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Kis.UI.Services
{
    /// <summary>
    /// Provides access to the product features and their states.
    /// </summary>
    public interface IProductFeaturesProvider
    {
        /// <summary>
        /// Occurs when the state of any feature changes.
        /// </summary>
        event EventHandler AnyFeatureStateChanged;

        /// <summary>
        /// Lists every feature known to the provider, including ones that are not available.
        /// </summary>
        IEnumerable<IProductFeature> GetAllFeatures();

        /// <summary>
        /// Checks availability only; GetFeatureById gives the full state.
        /// </summary>
        bool IsFeatureAvailable(FeatureId featureId);

        IProductFeature GetFeatureById(FeatureId featureId);

        /// <summary>
        /// Writes the current feature states to the log.
        /// </summary>
        void Trace();

        /// <summary>
        /// Reloads the feature states, which can raise AnyFeatureStateChanged.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Feature ids as the business layer names them.
        /// </summary>
        IEnumerable<string> GetBlFeatureIds();

        /// <summary>
        /// Try pattern: returns false when the feature has no business-layer id, and blId must then
        /// not be used.
        /// </summary>
        bool GetBlIdByFeatureId(FeatureId featureId, out string blId);
    }
}
