/*
 * Represents one pending BitLocker password or PIN prompt as a cancelable request that the view
 * answers. The entered secret is encrypted before it leaves the object. The answer goes back
 * through the response sender supplied by the handler that created the request.
 */
namespace NorveVia.Kes.UI.Services.AsyncRequests.Requests.Handlers.Fde;

using System.Security;
using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.Platform.NativeInterop.RequestQueue;
using NorveVia.UI.Framework.Guards;


/// <summary>
///     Запрос ввода пароля для BitLocker'а
/// </summary>
public class FdeBitlockerPasswordRequest : BaseCancelableRequest, IPasswordInputRequest
{
    private readonly IPasswordCrypt _passwordEncryptor;

    public FdeBitlockerPasswordRequest(IPasswordCrypt passwordEncryptor, IResponseSender responseSender, RequestActionId actionId) :
        base(responseSender)
    {
        Guard.ArgumentIsNotNull(passwordEncryptor, nameof(passwordEncryptor));

        _passwordEncryptor = passwordEncryptor;
        RequestActionId = actionId;
    }

    /// <summary>
    /// Exposes the action id the handler passed in, which is one of the six password and PIN ids
    /// routed here by the dispatcher.
    /// </summary>
    public RequestActionId RequestActionId { get; }

    /// <summary>
    /// Only the encrypted form of the SecureString reaches PasswordInfo. The bool from SendResponse
    /// is returned to the view unchanged.
    /// </summary>
    public bool SetPassword(SecureString password)
    {
        var data = new PasswordInfo
        {
            Password = _passwordEncryptor.EncryptString(password)
        };

        return ResponseSender.SendResponse(RequestResult.Ok, data);
    }
}
