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
    /// Catches the events of publishing a new version of feature_flags
    /// </summary>
    [Interface(Id = 1889152806U)]
    public interface IFeatureFlagsEvents : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Feature flags changed.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OnFeatureFlagsChanged();
    }
}
