/*
 * Declares the interop contracts for an installer object. IAvpInstallerFactory.CreateAvpInstaller
 * takes a target product type string, returns a ResultCode and hands out an IAvpInstaller, whose
 * methods are then called on that returned object. CheckForApplicationsToRemove fills a
 * caller-supplied list passed by ref.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.AvpInstaller
{
    [Interface(Id = 0xEAE3765E)]
    public interface IAvpInstaller : IUnknownInterface, IDisposable
    {
        ResultCode ChangeProduct();

        [return: MarshalAs(UnmanagedType.I1)] bool CheckForApplicationsToRemove(uint checkMode, ref IList<string> applicationList);

        [return: MarshalAs(UnmanagedType.I1)] bool DisposeObject();

        [return: MarshalAs(UnmanagedType.I1)] bool ChangeProductIcons(string suffix);
    }

    [Interface(Id = 0x4CAC4700)]
    public interface IAvpInstallerFactory : IUnknownInterface, IDisposable
    {
        ResultCode CreateAvpInstaller(string targetProductType, out IAvpInstaller avpInstallerRef);
    }
}
