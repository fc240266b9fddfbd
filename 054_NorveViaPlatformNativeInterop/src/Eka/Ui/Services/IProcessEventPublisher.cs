/*
 * Declares four parameterless publish calls for process milestones. They cover runtime and
 * deciders initialized, main window shown, and safe-browser launch failure. Each returns a bool
 * marshaled as one byte.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;

using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services
{
    [Interface(
        Id = 2705233939u
    )]
    public interface IProcessEventPublisher : IDisposable, IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool PublishRuntimeInitialized();

        [return: MarshalAs(UnmanagedType.U1)]
        bool PublishDecidersInitialized();

        [return: MarshalAs(UnmanagedType.U1)]
        bool PublishMainWindowShown();

        [return: MarshalAs(UnmanagedType.U1)]
        bool PublishSafeBrowserLaunchFailed();
    }
}
