using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
/// <summary>
/// Wraps a native agreement manager; the object and locator pointers are forwarded to BaseProxy.
/// </summary>
internal class KsnAgreementManagerProxy : BaseProxy, IKsnAgreementManager {
    internal unsafe KsnAgreementManagerProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }

    // The native agreement manager is a host that can't be had here: the call answers absent.
    ResultCode IKsnAgreementManager.SetChoiceCurrentAgreement(bool isRequestsAgreementAccepted, bool isStatisticsAgreementAccepted)
        => throw NativeObjectCall.Absent();
}
    
}
