/*
 * Declares the native product feature provider. It answers for a feature name with installed
 * status, a FeatureState, or a state with reason, and gives the same answers for lists of names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IProductFeatureProvider</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/pfp.h).</para>
/// <para><see cref="IPFPEvents"/>.</para>
/// </remarks>
[Interface(Id = 645159760)]
public interface IProductFeatureProvider : IUnknownInterface, IDisposable
{
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsProductFeatureInstalled(string feature);

    /// <summary>
    /// FeatureState is NotInstalled 0, Available 1 or Blocked 2.
    /// </summary>
    FeatureState GetFeatureState(string feature);

    ProductFeatureStateAndReason GetFeatureStateAndReason(string feature);

    /// <summary>
    /// features is nullable. The returned list holds FeatureState values with no names attached.
    /// </summary>
    IList<FeatureState> GetFeaturesStates(IList<string>? features);

    IList<ProductFeatureStateAndReason> GetFeaturesStatesAndReasons(IList<string>? features);

    // method workaround (returns list, IProductFeatureProvider::GetProductFeatures returns fds)
    IList<string> GetProductFeatures();

    /// <summary>
    /// The answer comes through isBlocked, separately from the ResultCode the call returns.
    /// </summary>
    ResultCode IsFeaturesBlockedByReason(string feature, string blockReason, out bool isBlocked);

    /// <summary>
    /// Takes a product type string in addition to the feature name.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsProductFeatureAvailableInProduct(string feature, string productType);
}
