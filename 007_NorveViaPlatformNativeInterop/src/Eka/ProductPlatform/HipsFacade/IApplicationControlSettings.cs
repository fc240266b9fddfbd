/*
 * Reads and replaces the whole Settings object. SetSettings reports a ResultCode, while
 * GetSettings returns the object with no status.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    [Interface ( Id = 0x27726225 )]
    public interface IApplicationControlSettings : IUnknownInterface, IDisposable
    {
        ResultCode SetSettings ( Settings settings );
        Settings GetSettings();
    }
}
