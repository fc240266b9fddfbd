using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    /// <summary>
    /// Completion callback for the masked Daldario id request; returns a ResultCode rather than a
    /// bool.
    /// </summary>
    [Interface(Id = 0xE3056B3C)]
    public interface IGetMaskedDaldarioIdCallback : IUnknownInterface {
        ResultCode OnComplete(int res, GetMaskedDaldarioIdResponse response);
    }
}
