using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// This interface provides access to the feature flags for the customer.
    /// </summary>
    [Interface(Id = 3478730220U)]
    public interface IFeatureFlags : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Is feature enabled.
        /// </summary>
        /// <returns> True if feature is enabled otherwise - false.</returns>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool IsFeatureEnabled(string featureId);

        /// <summary>
        /// Get string by key.
        /// </summary>
        /// <returns> The string value for the key.</returns>
        string GetString(string featureId);
    }
}
