using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch
{
    /// <summary>
    /// The secure touch service. Written from its proxy, which declares no calls, and its one caller (029 registers it
    /// as an Eka service); the id is the one the interop's factory gives its proxy (CRC-32 of klif.secure_touch.ISecureTouch).
    /// </summary>
    [Interface(Id = 3246350217u)]
    public interface ISecureTouch : IUnknownInterface, IDisposable
    {
    }
}
