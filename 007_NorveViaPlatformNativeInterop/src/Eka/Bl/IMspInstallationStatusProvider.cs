/*
 * Fills a caller-supplied MspInstallStatus by ref and returns a ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 2532489094)]
    public interface IMspInstallationStatusProvider : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Because it is ref, status must be assigned before the call.
        /// </summary>
        ResultCode GetInstallationStatus(ref MspInstallStatus status);
    }
}
