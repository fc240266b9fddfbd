using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ForbiddenApps
{
    /// <summary>
    /// The applications the product blocks from starting: the Kart settings pages list them and lift the
    /// block (directly, or after the user confirms on the secure desktop). Written from its callers; the
    /// id is the one the proxy factory maps to ForbiddenAppsProxy.
    /// </summary>
    [Interface(Id = 0x57B587CF)]
    public interface IForbiddenApps : IUnknownInterface, IDisposable
    {
        ResultCode GetForbiddenApps(ref IList<string> forbiddenApps);

        ResultCode RemoveForbiddenApp(string path);

        ResultCode RemoveForbiddenAppWithSecureDesktop(string path);
    }
}
