/*
 * Declares process-level control calls. They exit the application, restart the GUI either with an
 * IList<string> of arguments or silently, exit the client, and handle a remoting failure. Each
 * returns a one-byte bool.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services
{
    [Interface(
        Id = 3904051706u
    )]
    public interface IProductController : IDisposable, IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool ExitApplication();

        [return: MarshalAs(UnmanagedType.U1)]
        bool RestartGui(
            IList<string> arguments);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SilentlyRestartGui();

        [return: MarshalAs(UnmanagedType.U1)]
        bool ExitClient();

        [return: MarshalAs(UnmanagedType.U1)]
        bool ProcessRemotingFailure();
    }
}
