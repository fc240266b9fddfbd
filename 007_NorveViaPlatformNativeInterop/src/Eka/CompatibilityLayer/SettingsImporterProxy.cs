#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer
{
    /// <summary>
    /// Holds no state of its own. The native object and service locator are handed to BaseProxy,
    /// which owns them.
    /// </summary>
    internal unsafe class SettingsImporterProxy
        : BaseProxy
        , ISettingsImporter
    {
        internal  SettingsImporterProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
    }
}
