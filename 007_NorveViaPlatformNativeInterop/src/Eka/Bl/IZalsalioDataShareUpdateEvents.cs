/*
 * Callback trio signalling updates to statistics, browser extensions and promotion; none passes
 * data, so new values must be fetched separately.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 4031007062)]
    public interface IZalsalioDataShareUpdateEvents : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Statistics changed; callers may query IZalsalioDataShare again.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnZalsalioStatisticUpdated();
        /// <summary>
        /// Like the other two, returns a one-byte boolean to the native caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnZalsalioBrowserExtensionsUpdated();
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnZalsalioPromotionUpdated();
    }
}
