/*
 * Declares the native callback raised when product feature statuses change.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IProductFeatureProviderEvent</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/pfp.h).</para>
/// </remarks>
[Interface(Id = 1314267491)]
public interface IProductFeatureProviderEvent : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Only the changed features arrive as ProductFeatureInfo entries. Full state can be reread
    /// through IProductFeatureProvider.GetFeaturesStates.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnFeaturesStatusChanged(IList<ProductFeatureInfo> changedFeaturesStatus);
}
