/*
 * Declares the native callback raised when feature flags change.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IFeatureFlagsEvents</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/featureflags.h).</para>
/// </remarks>
[Interface(Id = 1889152806)]
public interface IFeatureFlagsEvents : IUnknownInterface, IDisposable
{
    /// <summary>
    /// No changed flags are passed, so a handler must reread what it needs through
    /// IFeatureFlags.IsFeatureEnabled or GetString.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnFeatureFlagsChanged();
}
