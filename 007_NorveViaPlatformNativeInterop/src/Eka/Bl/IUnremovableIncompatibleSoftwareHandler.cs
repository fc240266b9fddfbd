/*
 * Handler for the unremovable case of the incompatible software controller: it lists that software
 * as strings and lets the caller skip it or refresh.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0xa4f2ed9b)]
    public interface IUnremovableIncompatibleSoftwareHandler : IUnknownInterface, IIncompatibleSoftwareControllerHandler, IDisposable
    {
        IList<string> GetUnremovableSoftware();
        [return: MarshalAs(UnmanagedType.U1)] bool Skip();
        [return: MarshalAs(UnmanagedType.U1)] bool Refresh();
    }
}
