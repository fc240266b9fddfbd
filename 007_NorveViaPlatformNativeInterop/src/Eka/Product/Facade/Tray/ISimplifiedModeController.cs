using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
    /// <summary>
    /// Tells whether the product's simplified (hidden) interface mode is on. The id is the one the
    /// proxy factory creates SimplifiedModeControllerProxy for.
    /// </summary>
    [Interface(Id = 137628055)]
    public interface ISimplifiedModeController : IUnknownInterface
    {
        ResultCode GetCurrentState(ref bool isEnabled);
    }
}
