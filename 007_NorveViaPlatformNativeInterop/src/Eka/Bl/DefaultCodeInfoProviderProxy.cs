/*
 * Wraps a native object as IDefaultCodeInfoProvider through BaseProxy. GetEncryptedDefaultCode can
 * be reached only through the interface, and it throws the exception from
 * NativeObjectCall.Absent() for any productType.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class DefaultCodeInfoProviderProxy : Details.BaseProxy, IDefaultCodeInfoProvider
    {
        unsafe internal DefaultCodeInfoProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        string global::NorveVia.Platform.NativeInterop.Eka.Bl.IDefaultCodeInfoProvider.GetEncryptedDefaultCode(string @productType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
