/*
 * Presents a native object as IProductFeatureProvider through BaseProxy. All eight feature
 * queries, whether single or batched and whether they ask for state or state and reason, throw the
 * exception from NativeObjectCall.Absent() before reading their arguments. No FeatureState,
 * ProductFeatureStateAndReason or feature list is ever produced.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform {
    using NativeLayouts;
    using NativeLayouts.ProductPlatform;

  internal class ProductFeatureProviderProxy : BaseProxy, IProductFeatureProvider
  {
    internal unsafe ProductFeatureProviderProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        /// <summary>
        /// An unknown, empty or null feature name gets the same exception as a known one; there is
        /// no fallback to false.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProvider.IsProductFeatureInstalled(string @feature) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.FeatureState global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProvider.GetFeatureState(string @feature) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductFeatureStateAndReason global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProvider.GetFeatureStateAndReason(string @feature) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// features is annotated nullable, so callers may pass null. Null, an empty list and a list
        /// of names all end in the same throw, with no list returned.
        /// </summary>
        IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.FeatureState> global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProvider.GetFeaturesStates(IList<string>? @features) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductFeatureStateAndReason> global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProvider.GetFeaturesStatesAndReasons(IList<string>? @features) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No list of product feature names is returned, not even an empty one.
        /// </summary>
        IList<string> global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProvider.GetProductFeatures() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The throw leaves the out isBlocked bool unassigned, and no ResultCode is returned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProvider.IsFeaturesBlockedByReason(string @feature, string @blockReason, out bool @isBlocked) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// productType is not read, so every product type yields the same exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProvider.IsProductFeatureAvailableInProduct(string @feature, string @productType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
