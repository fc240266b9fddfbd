/*
 * Wraps a native object as IRegistrationProgressNotifications, whose three notification members
 * each throw the exception returned by NativeObjectCall.Absent() instead of reporting progress. A
 * caller gets no ResultCode for starting, failed or successful form sending.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
internal class RegistrationProgressNotificationsProxy : BaseProxy, IRegistrationProgressNotifications {
    internal unsafe RegistrationProgressNotificationsProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        /// <summary>
        /// The order of calls makes no difference, since each member throws on every call and keeps
        /// no state between calls.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationProgressNotifications.OnRegistrationStarting() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationProgressNotifications.OnRegistrationFormSendFailed() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationProgressNotifications.OnRegistrationFormSendSucceeded() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
