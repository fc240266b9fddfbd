// The device control facade's interface, the device state events interface and the devices filter, written from
// their callers (the KES device providers and request-access views, the interop's proxy and sinks); the other
// halves of DeviceStateEvents and its subscription (their files call ReleaseNativeResources and DisposeInternal and
// declare none).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl
{
    /// <summary>
    /// The product's device control facade: the devices it knows, and the emergency access
    /// containers (an access request for a device, and its activation for a user, both keyed by the
    /// user's binary SID). The id is the one the proxy factory maps to DeviceControlFacadeProxy.
    /// </summary>
    [Interface(Id = 577223745u)]
    public interface IDeviceControlFacade : IUnknownInterface, IDisposable
    {
        IList<DeviceInfo> GetDevices(DevicesFilter filter);

        ResultCode CreateEmergencyAccessContainer(DeviceInfo device, byte[] userSid, uint accessDuration,
            out DeviceEmergencyAccessContainer accessContainer);

        ResultCode ActivateEmergencyAccessContainer(DeviceEmergencyAccessContainer accessContainer, byte[] userSid,
            out DeviceEmergencyAccessRule accessRule);
    }

    /// <summary>
    /// The sink of device state changes: the devices whose state changed. No interface id is in the
    /// code; the subscription carries its own.
    /// </summary>
    public interface IDeviceStateEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnDevicesStatesChanged(IList<DeviceInfo> devicesWithChangedState);
    }

    /// <summary>
    /// Which devices the facade lists. Members are the ones the callers name, in the order they
    /// name them; the native values are unknown.
    /// </summary>
    public enum DevicesFilter
    {
        ShowReal,
        All,
        Allowable,
    }

    public partial class DeviceStateEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void ReleaseNativeResources()
        {
            m_cleanupFunction = null;
        }
    }

    public sealed partial class DeviceStateEventsSubscription
    {
        /// <summary>
        /// Lets go of the native subscription: its controller belongs to the native product, so the
        /// subscription drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void DisposeInternal()
        {
            m_subscriptionController = null;
        }
    }
}

/// <summary>
/// Native entry point of the device state subscription (the sink, its native source and the service locator):
/// declared as the other native entry points of Module1 are; the native product attaches the sink.
/// </summary>
internal partial class Module1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* SubscribeDeviceStateEvents(global::NativeLayouts.IServiceLocator* p0, object p1, global::NativeLayouts.IObject* p2);
}
