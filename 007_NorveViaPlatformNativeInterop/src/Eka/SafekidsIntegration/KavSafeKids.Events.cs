/*
 * Declares one notification that initialization has finished, with its bool result marshalled as
 * one byte.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.SafekidsIntegration
{
    [Interface( Id = 3690242258U)]
    public interface ISafeKidsInitializationNotification : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool SafeKidsInitialized();
    }
}
