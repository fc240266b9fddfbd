/*
 * Exposes a native object as IRegistrationPagePathProvider. GetRegistrationPagePath throws the
 * exception from NativeObjectCall.Absent(), so its out path is never assigned and no ResultCode is
 * returned.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
internal class RegistrationPagePathProviderProxy : BaseProxy, IRegistrationPagePathProvider {
    internal unsafe RegistrationPagePathProviderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationPagePathProvider.GetRegistrationPagePath(out string @path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
