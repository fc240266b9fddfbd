/*
 * Carries one BitLocker recovery key path prompt and sends the chosen path back as a successful
 * response.
 */
namespace NorveVia.Kes.UI.Services.AsyncRequests.Requests.Handlers.Fde;

using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.Platform.NativeInterop.RequestQueue;


/// <summary>
///     Запрос ввода пути к резервной копии ключа BitLocker'а
/// </summary>
public sealed class FdeBitlockerRecoveryKeyPathRequest : BaseCancelableRequest, IRecoveryKeyPathRequest
{
    public FdeBitlockerRecoveryKeyPathRequest(IResponseSender responseSender) : base(responseSender)
    {
        // пусто
    }

    /// <summary>
    /// The path string goes into DriveLetter unchanged, with no check or trimming, so an empty or
    /// null path is forwarded as is.
    /// </summary>
    public bool SetRecoveryKeyPath(string path)
    {
        var data = new RemovableDrivePath
        {
            DriveLetter = path
        };

        return ResponseSender.SendResponse(RequestResult.Ok, data);
    }
}
