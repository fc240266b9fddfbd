/*
 * Wraps a native license remover as IActiveLicenseRemover via BaseProxy. Its explicit Remove
 * member throws the exception NativeObjectCall.Absent() returns instead of producing a ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class ActiveLicenseRemoverProxy : BaseProxy, IActiveLicenseRemover
    {
        internal unsafe ActiveLicenseRemoverProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IActiveLicenseRemover.Remove() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
