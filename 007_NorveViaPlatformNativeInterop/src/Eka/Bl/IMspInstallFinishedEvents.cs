/*
 * Callback receiving an integer install result once installation finishes, answering with a
 * one-byte boolean to the native caller.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 453965932)]
    public interface IMspInstallFinishedEvents : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnMspInstallFinished(int mspInstallResult);
    }
}
