/*
 * Creates application control sessions in two forms, live and isolated, and binds each to the
 * callback passed in.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    [Interface ( Id = 0xD895E8B0 )]
    public interface IApplicationControlSessionFactory : IUnknownInterface, IDisposable
    {
        IApplicationControlSession CreateLiveSession ( IApplicationControlSessionCallback callback );
        IApplicationControlSession CreateIsolatedSession ( IApplicationControlSessionCallback callback );
    }
}
