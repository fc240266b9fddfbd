using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x55fe1a18)]
    public interface IUcpRegistrationService : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Sets the indicator that the ucp.txt file was downloaded into the product's folders
        /// and that the registration form html file was downloaded into the product's sandbox
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool SetFormDownloaded([MarshalAs(UnmanagedType.U1)] bool downloaded);

        /// <summary>
        /// Signal to finish working with form: delete all intermediate data, stop the process/e.t.c.
        /// </summary>
        /// <param name="finishRegistrationReason">Show reason why we need to finish registration</param>
        [return: MarshalAs(UnmanagedType.U1)] bool FinishRegistration(FinishRegistrationReason finishRegistrationReason);
    }
}
