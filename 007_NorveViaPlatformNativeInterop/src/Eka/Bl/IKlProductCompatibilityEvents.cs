using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // Interface that is notified about changes in products' compatibility flags

    [Interface(Id = 374562653)]
    public interface IKlProductCompatibilityEvents : IUnknownInterface, System.IDisposable
    {
        // Notification about change of one of registered products compatibility flags
        // return false - unknown event id, true - message processed OK
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnProductSupportFlagsChanged();
    }
}
