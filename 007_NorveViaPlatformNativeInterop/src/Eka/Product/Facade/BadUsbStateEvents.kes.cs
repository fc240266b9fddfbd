// The BadUsb keyboard authorization events: the sink interface and the cancellation reason that BadUsbStateEvents
// implements and raises, written from it and from the KES keyboard authorization views; the other half of
// BadUsbStateEvents (its file calls cleanupFunctor and declares none); and a stand-in for the native side of its
// subscription: the interop's factory hands each new one its native source and service locator (the id is the
// factory's), and the native product (a host that can't be had) would attach it there.
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    /// <summary>
    /// The sink of keyboard authorization requests and their cancellations. No interface id is in
    /// the code; the subscription carries its own.
    /// </summary>
    public interface IBadUsbStateEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnKeyboardAuthorizationRequest(uint id, string keyboardInstanceId, string keyboardDescription, string keyboardManufacturer);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnKeyboardAuthorizationCancel(uint id, CancellationReason reason);
    }

    /// <summary>
    /// Why a keyboard authorization ends. Members are the ones the callers name, in the order the
    /// authorization controller tests them; the native values are unknown.
    /// </summary>
    public enum CancellationReason
    {
        WindowClosed,
        AuthorizationFinishedWithError,
        WrongCode,
        sUserRequest,
    }

    public partial class BadUsbStateEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void cleanupFunctor()
        {
            m_cleanupFunction = null;
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 492189167u)]
    public sealed partial class BadUsbStateEventsSubscription : BadUsbStateEvents
    {
        unsafe internal BadUsbStateEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
