// Stand-in for the native host: the forbidden-apps object's calls go to the native product.
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ForbiddenApps
{
    internal partial class ForbiddenAppsProxy
    {
        public ResultCode GetForbiddenApps(ref IList<string> forbiddenApps) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        public ResultCode RemoveForbiddenApp(string path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        public ResultCode RemoveForbiddenAppWithSecureDesktop(string path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
