using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp;

/// <summary>
/// A creation request ends either in SessionCreated or in SessionCreationError.
/// </summary>
public interface ICreateSessionCallback<in TParams, in TSession>
    where TSession : ICaptchaSession
{
    /// <summary>
    /// The session is a captcha session, so a captcha can be renewed within it.
    /// </summary>
    void SessionCreated(TParams sessionParameters, TSession session);
    void SessionCreationError(ResultCode errorCode);

    /// <summary>
    /// The form the session-creation adapters call, with the native int code.
    /// </summary>
    void SessionCreationError(int resultCode) => SessionCreationError((ResultCode)resultCode);
}
