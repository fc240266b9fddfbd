/*
 * OnRequestDaldarioAvailabilityComplete receives the int result together with a
 * DaldarioAvailabilityResult and answers with a bool marshaled as a single byte.
 * IDaldarioAvailabilityRequester.PerformRequest takes this callback.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    /// <summary>
    /// Completion sink for the Daldario availability check.
    /// </summary>
    [Interface(Id = 0x14E119D8)]
    public interface IDaldarioAvailabilityRequestCallback : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestDaldarioAvailabilityComplete(int result, DaldarioAvailabilityResult info);
    }
}
