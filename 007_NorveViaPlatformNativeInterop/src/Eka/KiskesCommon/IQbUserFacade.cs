using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon
{
    /// <summary>
    /// The quarantine's user-side facade, as the UI's threat operations call it: restores a
    /// quarantined file to a location and hands back the native error text. Written from its
    /// caller; the id is the one the interop's factory gives its proxy.
    /// </summary>
    [Interface(Id = 119723919u)]
    public interface IQbUserFacade : IUnknownInterface, IDisposable
    {
        ResultCode RestoreFileToLocation(ulong threatId, string filePath, uint restoreTo, string newName, ref string errorString);
    }
}
