/*
 * Managed proxy for IProtectionComponentListProvider over a native object and service locator,
 * which it passes to BaseProxy. Its one member, GetProtectionComponentList, throws the exception
 * from NativeObjectCall.Absent() instead of returning a list.
 */
#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal unsafe class ProtectionComponentListProviderProxy
        : BaseProxy
        , IProtectionComponentListProvider
    {
        internal  ProtectionComponentListProviderProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
        global::System.Collections.Generic.IList<string> global::NorveVia.Platform.NativeInterop.Eka.Bl.IProtectionComponentListProvider.GetProtectionComponentList() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
