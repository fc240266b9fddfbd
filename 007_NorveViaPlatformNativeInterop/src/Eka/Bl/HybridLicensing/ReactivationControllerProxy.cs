/*
 * Represents a native reactivation controller as IReactivationController through BaseProxy.
 * TryStartReactivation throws the NativeObjectCall.Absent() exception rather than returning a
 * failure ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
    internal class ReactivationControllerProxy : BaseProxy, IReactivationController
    {
        internal unsafe ReactivationControllerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IReactivationController.TryStartReactivation() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
