// The product state chain that ProductStateEvents and ProductStateProviderProxy implement and the KES shell's
// ProductStateProvider reads: the state enum (members the callers name; the native values are unknown), the
// provider and sink interfaces, the other half of ProductStateEvents (its file calls Cleanup and declares
// none), and a stand-in for the native side: the provider's call and the subscription belong to the native
// product (a host that can't be had); the ids are the interop factory's.
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    public enum State : uint
    {
        Unknown = 0,
        Broken = 1,
        LicensePureKsvla = 2,
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    [Interface(Id = 2894240812u)]
    public interface IProductStateProvider : IUnknownInterface, IDisposable
    {
        ResultCode GetState(ref State state);
    }

    public interface IProductStateEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnStateChanged(State state, Icon icon);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnBasesDateChanged(DateTime basesDate);
    }

    internal partial class ProductStateProviderProxy
    {
        public ResultCode GetState(ref State state) => throw NativeObjectCall.Absent();
    }

    public partial class ProductStateEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }

    [Interface(Id = 66557872u)]
    public sealed partial class ProductStateEventsSubscription : ProductStateEvents
    {
        unsafe internal ProductStateEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
