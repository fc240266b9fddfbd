/*
 * Declares the modifier passed to IAggregatedSettingsApplier.ApplySettings to carry task
 * configuration updates. Each update is tagged with a requestId, and a completion call with the
 * same id later reports a result and the new revision. This interface does not extend IDisposable.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IAggregatedSettingsModifier</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/aggregatedsettingsapplier.h).</para>
/// </remarks>
[Interface(Id = 2416143856)]
public interface IAggregatedSettingsModifier : IUnknownInterface
{
    /// <summary>
    /// configuration goes by ref, and options is a raw uint whose bits are not interpreted here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool UpdateTaskConfiguration(uint requestId, uint options, ref TaskConfiguration configuration);

    [return: MarshalAs(UnmanagedType.U1)]
    bool ConfigurationUpdateRequestCompleted(uint requestId, int result, uint newRevision);

    /// <summary>
    /// The _PragueAdHoc pair follows the same request-and-completion pattern for configurations
    /// wrapped in PragueStructureWrapper instead of TaskConfiguration.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool UpdateTaskConfiguration_PragueAdHoc(uint requestId, ref PragueStructureWrapper configuration);

    [return: MarshalAs(UnmanagedType.U1)]
    bool ConfigurationUpdateRequestCompleted_PragueAdHoc(uint requestId, int result, uint newRevision);
}
