/*
 * Starts or cancels one scenario, each call returning a ResultCode; the interface does not extend
 * IDisposable.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 3347034112)]
    public interface IMasterLicenseDowngradedToFree : IUnknownInterface
    {
        ResultCode StartScenario();
        ResultCode Cancel();
    }
}
