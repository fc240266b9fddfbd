using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    // The account-existence checker's two-factor form, written from 013's accessor controllers and
    // AccountExistenceCheckerSession (members as they are called; the native checker object is cast to
    // it). Id: CRC-32 of the dotted native name, as its siblings' ids are.

    [Interface(Id = 2916283635u)]
    public interface IUcpAccountExistenceChecker : IUnknownInterface, ISessionBase, IDisposable
    {
        ResultCode CheckAccountAsync(IAccountCheckCompletionCallback completionCallback, out IAsyncOperationController operationController);

        IAsyncOperationController CheckAccountWithCaptcha(string captchaType, string captchaToken, IAccountCheckCompletionCallback completionCallback);
    }
}
