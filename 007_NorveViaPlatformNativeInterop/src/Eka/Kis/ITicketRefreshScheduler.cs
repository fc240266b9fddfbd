/*
 * Declares one call that tells the native ticket-refresh scheduler the provider site was visited,
 * returning the outcome as a one-byte bool.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Kis {
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using System;
    using System.Runtime.InteropServices;

    [Interface(Id = 4235362941)]
    public interface ITicketRefreshScheduler : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)] bool SetProviderSiteVisited();
    }
}
