/*
 * Extends IProcessInfoProvider from the AppCtrl UI facade with a single action: ending a process
 * by its ulong id, with the outcome given as a ResultCode.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    [Interface ( Id = 0x7273D2D0 )]
    public interface IProcessController : IUnknownInterface, IProcessInfoProvider, IDisposable
    {
        ResultCode Terminate ( ulong processId );
    }
}
