/*
 * Extends IUcpAccountAccessor with a factory that makes an existence checker for an email. The
 * factory returns a ResultCode and hands the checker out through an out parameter.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Core.Shared.Ucp;

namespace NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;

public interface IUcpAccountAccessorWithAccountExistenceChecker : IUcpAccountAccessor
{
    ResultCode MakeAccountChecker(string email, out IUcpAccountExistenceChecker ucpAccountExistence);
}
