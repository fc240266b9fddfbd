using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Authentication
{
    /// <summary>
    /// A native authentication token, handed back to the password handler's token check; it has no
    /// members of its own (its proxy implements none). The id is the one the interop's factory gives it.
    /// </summary>
    [Interface(Id = 2525273278)]
    public interface IAuthenticationToken : IUnknownInterface, System.IDisposable
    {
    }
}
