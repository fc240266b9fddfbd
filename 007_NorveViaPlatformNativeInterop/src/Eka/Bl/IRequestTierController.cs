using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Represent interface to handle request tier activation events.
    /// </summary>
    [Interface(Id = 4218931001)]
    public interface IRequestTierController : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Starts activation to a request tier with determine tier.
        /// </summary>
        /// <param name="tier">Request tier with determine tier.</param>
        /// <param name="callback">Interface to handle tier state changed.</param>
        /// <param name="state">State for request tier activation instance.</param>
        /// <param name="handler">Interface with detailed information for current state.</param>
        /// <param name="cancellable">Interface to cancel activation to request tier.</param>
        /// <returns>Returns true activation request was sent, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool StartActivation(RequestTier tier, IRequestTierStateChangedCallback callback, out RequestTierState state, out IRequestTierHandler handler, out ICancellable cancellable);

        /// <summary>
        /// Checks locally is tier available for current product.
        /// </summary>
        /// <param name="tier">Request tier with determine tier.</param>
        /// <param name="isAvailable">Returned availability of request tier.</param>
        /// <returns>Returns true on success, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRequestAvailable(RequestTier tier, ref bool isAvailable);
    }
}
