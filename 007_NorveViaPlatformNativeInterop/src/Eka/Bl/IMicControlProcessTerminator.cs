using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Interface to terminate Microphone Control process
    /// </summary>
    [Interface(Id = 4073792494)]
    public interface IMicControlProcessTerminator : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// <para>Terminates Microphone Control process by its id.</para>
        /// </summary>
        /// <param name="uniqueProcessId">Id of ucp, need it on suicide case.</param>
        /// <returns>true if kill is success, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool TerminateProcess(ulong uniqueProcessId);
    }
}
