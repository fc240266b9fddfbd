/*
 * Wraps a native object as IRegistrationFacade. Each of its five members throws the exception from
 * NativeObjectCall.Absent() without using the wrapped object, so no registration state, code or
 * activation result is ever produced here.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
internal class RegistrationFacadeProxy : BaseProxy, IRegistrationFacade {
    internal unsafe RegistrationFacadeProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationFacade.IsRegistrationFormCompleted() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationFacade.IsRegistered() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The out code is never assigned because the method throws first, so callers must not rely
        /// on it after catching the exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationFacade.CreateRegistrationCode(string @email, out string @code) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The activation code is not checked: null, empty and well-formed codes all lead to the
        /// same exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationFacade.ApplyActivationCode(string @code) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationFacade.GetActivationCode(out string @code) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
