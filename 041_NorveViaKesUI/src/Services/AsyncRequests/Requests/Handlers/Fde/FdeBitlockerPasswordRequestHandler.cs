/*
 * Turns a BitLocker password or PIN request from the queue into a UI prompt. Process builds the
 * request object synchronously, schedules the view on the UI thread and returns at once. The
 * dispatcher therefore holds a cancelable handle before the window appears.
 */
namespace NorveVia.Kes.UI.Services.AsyncRequests.Requests.Handlers.Fde;

using System.Diagnostics;
using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.Platform.NativeInterop.RequestQueue;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

public sealed class FdeBitlockerPasswordRequestHandler
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("EncryptedArchive");

    private readonly EncryptionViewLauncher _encryptionViewLauncher;
    private readonly IPasswordCrypt _passwordEncryptor;

    public FdeBitlockerPasswordRequestHandler(EncryptionViewLauncher encryptionViewLauncher, IPasswordCrypt passwordEncryptor)
    {
        Guard.ArgumentIsNotNull(encryptionViewLauncher, nameof(encryptionViewLauncher));
        Guard.ArgumentIsNotNull(passwordEncryptor, nameof(passwordEncryptor));

        _encryptionViewLauncher = encryptionViewLauncher;
        _passwordEncryptor = passwordEncryptor;
    }

    /// <summary>
    /// One handler serves all six password and PIN action ids. The id is only logged and stored in
    /// the request, while data carries the complexity settings handed to the view. Because the UI
    /// work is queued, not awaited, Process never waits for the user's input.
    /// </summary>
    public ICancellable Process(PasswordComplexitySettings data, RequestActionId actionId, IResponseSender responseSender)
    {
        Tracer.TraceInformation($"Show BitLocker password request with actionId = {actionId}");
        var uiRequest = new FdeBitlockerPasswordRequest(_passwordEncryptor, responseSender, actionId);
        Executers.InUiAsync(() => { _encryptionViewLauncher.ShowFdeBitlockerPasswordRequest(data, uiRequest); });
        return uiRequest;
    }
}
