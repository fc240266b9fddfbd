/*
 * Declares the interop contracts for access notifications: a subscriber interface told when an
 * access begins and ends, a subscription interface that adds and removes such subscribers, and an
 * access-control interface whose only call is Disconnect. Each bool result crosses the boundary as
 * a one-byte value through MarshalAs(UnmanagedType.I1).
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Pelnelix.Avpmain.ConfigurationService;
using NorveVia.Properties;
using NorveVia.UI.Framework.Eka.NativeServices;

using ClientHandleId_t = System.UInt32;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
{
    [Interface(Id = 0xFDE9C124)]
    public interface IAccessNotifyEvents : IUnknownInterface
    {
        /// <summary>
        /// Only the start of an access comes with an IAccessControl argument; OnEndAccess receives
        /// the event alone.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] bool OnBeginAccess(AccessNotifyEvent eventInfo, IAccessControl control);

        [return: MarshalAs(UnmanagedType.I1)] bool OnEndAccess(AccessNotifyEvent eventInfo);

    }

    [Interface( Id = 0xB0FA147F )]
    public interface IAccessNotifyEventsFacadeSubscription : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.I1)] bool Subscribe(IAccessNotifyEvents subscriber);

        [return: MarshalAs(UnmanagedType.I1)] bool Unsubscribe(IAccessNotifyEvents subscriber);

        [return: MarshalAs(UnmanagedType.I1)] bool MakePsGeneratorHappy();
    }

    [Interface( Id = 0x73B7B0B3 )]
    public interface IAvStreamAccessControl : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.I1)] bool Disconnect();
    }
}
