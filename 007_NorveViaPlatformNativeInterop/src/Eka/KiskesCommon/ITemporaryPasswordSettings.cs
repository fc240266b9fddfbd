using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon
{
    /// <summary>
    /// The temporary password settings service. Written from its proxy, which declares no calls;
    /// the id is the one the interop's factory gives its proxy.
    /// </summary>
    [Interface(Id = 1773101965u)]
    public interface ITemporaryPasswordSettings : IUnknownInterface, IDisposable
    {
    }
}
