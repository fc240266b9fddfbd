/*
 * Opens the BitLocker recovery key path prompt. Process creates the request, queues the view on
 * the UI thread and returns the request at once as the cancelable handle.
 */
namespace NorveVia.Kes.UI.Services.AsyncRequests.Requests.Handlers.Fde;

using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

public sealed class FdeBitlockerRecoveryKeyPathRequestHandler
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("EncryptedArchive");

    private readonly EncryptionViewLauncher _encryptionViewLauncher;

    public FdeBitlockerRecoveryKeyPathRequestHandler(EncryptionViewLauncher encryptionViewLauncher)
    {
        Guard.ArgumentIsNotNull(encryptionViewLauncher, nameof(encryptionViewLauncher));

        _encryptionViewLauncher = encryptionViewLauncher;
    }

    /// <summary>
    /// Takes no payload, because the dispatcher passes only the response sender for this action.
    /// The answer arrives later, when the view calls SetRecoveryKeyPath on the returned request.
    /// </summary>
    public ICancellable Process(IResponseSender responseSender)
    {
        Tracer.TraceInformation("Show Fde Bitlocker Recovery key path Request");
        var request = new FdeBitlockerRecoveryKeyPathRequest(responseSender);
        Executers.InUiAsync(() => { _encryptionViewLauncher.ShowFdeBitlockerRecoveryKeyPathRequest(request); });
        return request;
    }
}
