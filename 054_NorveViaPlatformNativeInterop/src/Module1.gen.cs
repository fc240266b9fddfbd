/*
 * Routes calls from native code to managed listener objects and turns each listener's boolean
 * answer into an Int32 result code for the native caller. Each _impl method starts from a stub
 * pointer and steps a fixed number of bytes to reach a wrapper. It asks a Resolve helper for the
 * listener behind that wrapper, converts the native arguments with a Convert helper, and calls one
 * listener method. Every _impl has the same three outcomes: SuccessResultCode for true,
 * FalseResultCode for false or no listener, and ExceptionResultCode when anything in the call
 * throws. The Attach methods bind a managed object to a stub by retargeting the GCHandle whose
 * value the stub stores.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList;
using NorveVia.UI.Clr;

using System;
using System.Runtime.InteropServices;
using Licensing = NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using ProductPlatform = NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

#nullable enable annotations

#pragma warning disable 1591

internal partial class Module1
{
    /// <summary>
    /// Byte distance from a stub to the wrapper that the Resolve helpers read. Every _impl adds it
    /// to the stub address, so a stub at 0x1000 gives a wrapper pointer of 0x1008. Changing this
    /// value moves every callback in the class at once.
    /// </summary>
    private const Int32 WrapperOffset = 8;
    /// <summary>
    /// Returned when a listener was found and its method answered true.
    /// </summary>
    private const Int32 SuccessResultCode = 0;
    /// <summary>
    /// Returned both when the listener answers false and when no listener can be resolved, so the
    /// result code alone does not tell the native side which of those two cases happened.
    /// </summary>
    private const Int32 FalseResultCode = 1;
    /// <summary>
    /// The cast needs unchecked because 0x80000072 is larger than Int32.MaxValue. The bits are
    /// reinterpreted as -2147483534, a negative value distinct from 0 and 1. It is returned when a
    /// converter or listener throws.
    /// </summary>
    private const Int32 ExceptionResultCode = unchecked((Int32)0x80000072);

    /// <summary>
    /// Binds a managed event object to a native stub. The stub's thisGcptr field already holds the
    /// value of an allocated GCHandle. Setting Target changes which object that handle refers to;
    /// no new handle is allocated and the stub is not written.
    /// </summary>
    internal static unsafe void OnUcpOwnerIdChanged_Attach(UcpOwnerIdChangedEventStub* stub, IUcpOwnerIdChangedEvent @object)
    {
        // The raw field is wrapped in an IntPtr so it can go through the explicit GCHandle
        // conversion, which throws InvalidOperationException when the value is zero.
        IntPtr thisGcptr = new IntPtr(stub->thisGcptr);
        GCHandle thisGch = (GCHandle)thisGcptr;
        // Whatever object the handle held before is replaced. A second Attach on the same stub
        // therefore swaps the listener rather than adding a second one.
        thisGch.Target = @object;
    }

    /// <summary>
    /// Entry point for the owner-id change event. ConvertString turns the native account id into a
    /// managed string, which is passed to the listener. Its boolean answer is mapped to
    /// SuccessResultCode or FalseResultCode.
    /// </summary>
    internal static unsafe Int32 OnUcpOwnerIdChanged_OnUcpOwnerIdChanged_impl(UcpOwnerIdChangedEventStub* x, eka.types.NativeString* myAccountId)
    {
        // The arithmetic goes through nint so the addition counts bytes. Adding WrapperOffset to
        // the typed stub pointer would instead scale it by the size of the stub struct.
        var listener = ResolveUcpOwnerIdChangedEvent((UcpOwnerIdChangedEventWrapper*)((nint)x + WrapperOffset));
        // With no listener there is nothing to notify. This is reported with the same code as a
        // false answer, and the exception policy is not involved.
        if (listener is null)
            {
            return FalseResultCode;
            }

        // ConvertString runs inside the try, so a failure while reading the native string is
        // handled the same way as an exception thrown by the listener.
        try
            {
            return
                listener.OnUcpOwnerIdChanged(ConvertString(myAccountId)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            // Exceptions are stopped here instead of unwinding into the native caller. The policy
            // decides what to do with each one, and if it returns, control falls through to
            // ExceptionResultCode.
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        // Reachable only from the catch, because both branches of the try return.
        return ExceptionResultCode;
        }

    /// <summary>
    /// Delivers the region-list result. resultCode is forwarded unchanged, and the native region
    /// vector is converted with ConvertRegions before the listener is called.
    /// </summary>
    internal static unsafe Int32 GetRegionListCallback_OnRegionListReceived_impl(GetRegionListCallbackStub* x, Int32 resultCode, eka.types.RegionVector* regions)
    {
        // Same stub-to-wrapper step as every other _impl, using the region-list wrapper type and
        // its own Resolve helper.
        var listener = ResolveGetRegionListCallback((GetRegionListCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            // This code does not inspect resultCode. The regions are converted whatever its value,
            // and the listener decides what the pair means.
            return
                listener.RegionListReceived(resultCode, ConvertRegions(regions)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Hands a renewed captcha to the listener after ConvertCaptcha has built the managed form from
    /// the native pointer.
    /// </summary>
    internal static unsafe Int32 CaptchaRenewalCallback2_OnCaptchaRenewed_impl(CaptchaRenewalCallback2Stub* x, ucp.Captcha* newCaptcha)
    {
        var listener = ResolveCaptchaRenewalCallback2((CaptchaRenewalCallback2Wrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            // An exception from ConvertCaptcha or from OnCaptchaRenewed lands in the same catch,
            // so the native side sees ExceptionResultCode in both cases.
            return
                listener.OnCaptchaRenewed(ConvertCaptcha(newCaptcha)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Error path of the captcha-renewal callback. It resolves the listener through the same stub
    /// type and helper as OnCaptchaRenewed, so both entry points reach the same object.
    /// </summary>
    internal static unsafe Int32 CaptchaRenewalCallback2_OnError_impl(CaptchaRenewalCallback2Stub* x, Int32 resultCode)
    {
        var listener = ResolveCaptchaRenewalCallback2((CaptchaRenewalCallback2Wrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            // Only the native error code is passed; no payload is converted on this path.
            return
                listener.OnError(resultCode) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Success path of the two-factor login callback. The native authentication data is converted
    /// with ConvertUserAuthentication and passed on.
    /// </summary>
    internal static unsafe Int32 TwoFactorAccountLoginCompletionCallback_OnSuccess_impl(TwoFactorAccountLoginCompletionCallbackStub* x, ucp.UserAuthentication* authentication)
    {
        var listener = ResolveTwoFactorAccountLoginCompletionCallback((TwoFactorAccountLoginCompletionCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            // The cast selects the ISessionCompleteCallback member. If the resolved listener does
            // not implement that interface, the InvalidCastException is raised inside the try and
            // ends as ExceptionResultCode.
            return
                ((ISessionCompleteCallback)listener).OnSuccess(ConvertUserAuthentication(authentication)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Error path of the two-factor login callback, carrying only the native result code.
    /// </summary>
    internal static unsafe Int32 TwoFactorAccountLoginCompletionCallback_OnError_impl(TwoFactorAccountLoginCompletionCallbackStub* x, Int32 resultCode)
    {
        var listener = ResolveTwoFactorAccountLoginCompletionCallback((TwoFactorAccountLoginCompletionCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            // OnError is also reached through ISessionCompleteCallback, matching the OnSuccess
            // path of the same callback.
            return
                ((ISessionCompleteCallback)listener).OnError(resultCode) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Captcha failure during two-factor login. The result code goes through unchanged and the
    /// native parameters are converted with ConvertCaptchaErrorParams.
    /// </summary>
    internal static unsafe Int32 TwoFactorAccountLoginCompletionCallback_OnCaptchaError_impl(TwoFactorAccountLoginCompletionCallbackStub* x, Int32 resultCode, ucp.CaptchaErrorParams* param)
    {
        var listener = ResolveTwoFactorAccountLoginCompletionCallback((TwoFactorAccountLoginCompletionCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            // This cast is to ITwoFactorSessionCompleteCallback, not ISessionCompleteCallback. A
            // listener has to implement both interfaces to answer every login entry point without
            // ending in ExceptionResultCode.
            return
                ((ITwoFactorSessionCompleteCallback)listener).OnCaptchaError(resultCode, ConvertCaptchaErrorParams(param)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Credentials failure during two-factor login, handled like the captcha case but converted
    /// with ConvertCredentialsErrorParams.
    /// </summary>
    internal static unsafe Int32 TwoFactorAccountLoginCompletionCallback_OnCredentialsError_impl(TwoFactorAccountLoginCompletionCallbackStub* x, Int32 resultCode, ucp.CredentialsErrorParams* param)
    {
        var listener = ResolveTwoFactorAccountLoginCompletionCallback((TwoFactorAccountLoginCompletionCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            // Goes through the same ITwoFactorSessionCompleteCallback cast as OnCaptchaError, so
            // the same InvalidCastException rule applies.
            return
                ((ITwoFactorSessionCompleteCallback)listener).OnCredentialsError(resultCode, ConvertCredentialsErrorParams(param)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Called when login needs a secret code. SecretCodeParams are converted and passed to the
    /// listener.
    /// </summary>
    internal static unsafe Int32 TwoFactorAccountLoginCompletionCallback_OnSecretCodeRequired_impl(TwoFactorAccountLoginCompletionCallbackStub* x, ucp.SecretCodeParams* @params)
    {
        var listener = ResolveTwoFactorAccountLoginCompletionCallback((TwoFactorAccountLoginCompletionCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            // No interface cast here; the method is called directly on the type that
            // ResolveTwoFactorAccountLoginCompletionCallback returns.
            return
                listener.OnSecretCodeRequired(ConvertSecretCodeParams(@params)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Second form of the secret-code request. It takes AuthFactorParams and converts them with
    /// ConvertAuthFactorParams instead of ConvertSecretCodeParams.
    /// </summary>
    internal static unsafe Int32 TwoFactorAccountLoginCompletionCallback_OnSecretCodeRequired2_impl(TwoFactorAccountLoginCompletionCallbackStub* x, ucp.AuthFactorParams* @params)
    {
        var listener = ResolveTwoFactorAccountLoginCompletionCallback((TwoFactorAccountLoginCompletionCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                listener.OnSecretCodeRequired2(ConvertAuthFactorParams(@params)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Success path after a secret code is sent. It uses the same ISessionCompleteCallback cast and
    /// authentication conversion as the login success path, but resolves through the
    /// send-secret-code wrapper.
    /// </summary>
    internal static unsafe Int32 SendSecretCodeCallback_OnSuccess_impl(SendSecretCodeCallbackStub* x, ucp.UserAuthentication* authentication)
    {
        var listener = ResolveSendSecretCodeCallback((SendSecretCodeCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                ((ISessionCompleteCallback)listener).OnSuccess(ConvertUserAuthentication(authentication)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Error path after sending a secret code; only the native result code is forwarded.
    /// </summary>
    internal static unsafe Int32 SendSecretCodeCallback_OnError_impl(SendSecretCodeCallbackStub* x, Int32 resultCode)
    {
        var listener = ResolveSendSecretCodeCallback((SendSecretCodeCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                ((ISessionCompleteCallback)listener).OnError(resultCode) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Reports a rejected secret code. The result code goes through unchanged, and the details are
    /// converted with ConvertSecretCodeErrorParams.
    /// </summary>
    internal static unsafe Int32 SendSecretCodeCallback_OnSecretCodeError_impl(SendSecretCodeCallbackStub* x, Int32 resultCode, ucp.SecretCodeErrorParams* @params)
    {
        var listener = ResolveSendSecretCodeCallback((SendSecretCodeCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            // Called directly on the resolved listener type without a cast, unlike the OnSuccess
            // and OnError paths of this callback.
            return
                listener.OnSecretCodeError(resultCode, ConvertSecretCodeErrorParams(@params)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Delivers renewed secret-code parameters, converted with the same ConvertSecretCodeParams
    /// used by the login secret-code request.
    /// </summary>
    internal static unsafe Int32 SecretCodeRenewalCallback2_OnSecretCodeRenewed_impl(SecretCodeRenewalCallback2Stub* x, ucp.SecretCodeParams* @params)
    {
        var listener = ResolveSecretCodeRenewalCallback2((SecretCodeRenewalCallback2Wrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                listener.OnSecretCodeRenewed(ConvertSecretCodeParams(@params)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Error path of the secret-code renewal callback; only the result code reaches the listener.
    /// </summary>
    internal static unsafe Int32 SecretCodeRenewalCallback2_OnError_impl(SecretCodeRenewalCallback2Stub* x, Int32 resultCode)
    {
        var listener = ResolveSecretCodeRenewalCallback2((SecretCodeRenewalCallback2Wrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                listener.OnError(resultCode) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Second form of the renewal result. It carries a status value as well as the parameters
    /// converted with ConvertAuthFactorParams.
    /// </summary>
    internal static unsafe Int32 SecretCodeRenewalCallback2_OnSecretCodeRenewed2_impl(SecretCodeRenewalCallback2Stub* x, Int32 status, ucp.AuthFactorParams* @params)
    {
        var listener = ResolveSecretCodeRenewalCallback2((SecretCodeRenewalCallback2Wrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            // status is passed through untouched; this code does not compare it with any of the
            // result-code constants.
            return
                listener.OnSecretCodeRenewed2(status, ConvertAuthFactorParams(@params)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Success path of the two-factor account-creation callback. It converts authentication the
    /// same way as the login and send-secret-code success paths.
    /// </summary>
    internal static unsafe Int32 TwoFactorAccountCreationCompletionCallback_OnSuccess_impl(TwoFactorAccountCreationCompletionCallbackStub* x, ucp.UserAuthentication* authentication)
    {
        var listener = ResolveTwoFactorAccountCreationCompletionCallback((TwoFactorAccountCreationCompletionCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                ((ISessionCompleteCallback)listener).OnSuccess(ConvertUserAuthentication(authentication)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Error path of account creation, called through ISessionCompleteCallback like the other
    /// OnError paths with that cast.
    /// </summary>
    internal static unsafe Int32 TwoFactorAccountCreationCompletionCallback_OnError_impl(TwoFactorAccountCreationCompletionCallbackStub* x, Int32 resultCode)
    {
        var listener = ResolveTwoFactorAccountCreationCompletionCallback((TwoFactorAccountCreationCompletionCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                ((ISessionCompleteCallback)listener).OnError(resultCode) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Captcha failure during account creation, with the same ITwoFactorSessionCompleteCallback
    /// cast and converter as the login case.
    /// </summary>
    internal static unsafe Int32 TwoFactorAccountCreationCompletionCallback_OnCaptchaError_impl(TwoFactorAccountCreationCompletionCallbackStub* x, Int32 resultCode, ucp.CaptchaErrorParams* param)
    {
        var listener = ResolveTwoFactorAccountCreationCompletionCallback((TwoFactorAccountCreationCompletionCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                ((ITwoFactorSessionCompleteCallback)listener).OnCaptchaError(resultCode, ConvertCaptchaErrorParams(param)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Credentials failure during account creation. The parameters are converted with
    /// ConvertCredentialsErrorParams before the cast call.
    /// </summary>
    internal static unsafe Int32 TwoFactorAccountCreationCompletionCallback_OnCredentialsError_impl(TwoFactorAccountCreationCompletionCallbackStub* x, Int32 resultCode, ucp.CredentialsErrorParams* param)
    {
        var listener = ResolveTwoFactorAccountCreationCompletionCallback((TwoFactorAccountCreationCompletionCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                ((ITwoFactorSessionCompleteCallback)listener).OnCredentialsError(resultCode, ConvertCredentialsErrorParams(param)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Profile completion success. No native arguments are converted, so only the listener itself
    /// can throw inside the try.
    /// </summary>
    internal static unsafe Int32 ProfileCompletionCallback_OnSuccess_impl(ProfileCompletionCallbackStub* x)
    {
        var listener = ResolveProfileCompletionCallback((ProfileCompletionCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                listener.OnSuccess() ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Profile completion failure, forwarding only the result code.
    /// </summary>
    internal static unsafe Int32 ProfileCompletionCallback_OnError_impl(ProfileCompletionCallbackStub* x, Int32 resultCode)
    {
        var listener = ResolveProfileCompletionCallback((ProfileCompletionCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                listener.OnError(resultCode) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Binds an ILocalizedProductNameProviderEvent to its stub by retargeting the stub's existing
    /// GCHandle, like the owner-id Attach.
    /// </summary>
    internal static unsafe void LocalizedProductNameProviderEvent_Attach(LocalizedProductNameProviderEventStub* stub, ILocalizedProductNameProviderEvent @object)
    {
        IntPtr thisGcptr = new IntPtr(stub->thisGcptr);
        GCHandle thisGch = (GCHandle)thisGcptr;
        // Replaces any earlier target, so the product-name callbacks below resolve to the last
        // object attached.
        thisGch.Target = @object;
    }

    /// <summary>
    /// Delivers the localized product-name result after ConvertLocalizedProductNameInfo has read
    /// the native info.
    /// </summary>
    internal static unsafe Int32 LocalizedProductNameProviderEvent_OnGetLocalizedProductNameResult_impl(LocalizedProductNameProviderEventStub* x, ucp.facade.LocalizedProductNameInfo* info)
    {
        var listener = ResolveLocalizedProductNameProviderEvent((LocalizedProductNameProviderEventWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                listener.OnGetLocalizedProductNameResult(ConvertLocalizedProductNameInfo(info)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Error path for the product-name lookup. The error value goes to the listener unchanged.
    /// </summary>
    internal static unsafe Int32 LocalizedProductNameProviderEvent_OnGetLocalizedProductNameError_impl(LocalizedProductNameProviderEventStub* x, Int32 error)
    {
        var listener = ResolveLocalizedProductNameProviderEvent((LocalizedProductNameProviderEventWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                listener.OnGetLocalizedProductNameError(error) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Completion of an add-license-by-activation-code request from the nested RequestCallback
    /// stub. The result is converted with ConvertAddLicenseRequestResult.
    /// </summary>
    internal static unsafe Int32 AddLicenseByActivationCode_RequestCallback_OnRequestAddLicenseByActivationCodeComplete_impl(Licensing.AddLicenseByActivationCode.RequestCallbackStub* x, ucp.licensing.add_license_by_activation_code.RequestResult* info)
    {
        var listener = ResolveAddLicenseByActivationCodeRequestCallback((AddLicenseByActivationCodeRequestCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                listener.OnRequestAddLicenseByActivationCodeComplete(ConvertAddLicenseRequestResult(info)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Error path of the same request callback. The native result and the error details, converted
    /// with ConvertAddLicenseRequestError, reach the listener together.
    /// </summary>
    internal static unsafe Int32 AddLicenseByActivationCode_RequestCallback_OnRequestAddLicenseByActivationCodeError_impl(Licensing.AddLicenseByActivationCode.RequestCallbackStub* x, Int32 result, ucp.licensing.add_license_by_activation_code.RequestError* info)
    {
        var listener = ResolveAddLicenseByActivationCodeRequestCallback((AddLicenseByActivationCodeRequestCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                listener.OnRequestAddLicenseByActivationCodeError(result, ConvertAddLicenseRequestError(info)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Completion for the non-nested AddLicenseByActivationCodeCallback stub. It resolves through a
    /// different wrapper and uses ConvertAddLicenseByActivationCodeResult instead of the
    /// request-result converter.
    /// </summary>
    internal static unsafe Int32 AddLicenseByActivationCodeCallback_OnRequestAddLicenseByActivationCodeComplete_impl(Licensing.AddLicenseByActivationCodeCallbackStub* x, ucp.licensing.AddLicenseByActivationCodeResult* info)
    {
        var listener = ResolveAddLicenseByActivationCodeCallback((AddLicenseByActivationCodeCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                listener.OnRequestAddLicenseByActivationCodeComplete(ConvertAddLicenseByActivationCodeResult(info)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Error path of the non-nested callback. It reuses ConvertAddLicenseRequestError, so both
    /// add-license callbacks deliver errors in the same managed shape.
    /// </summary>
    internal static unsafe Int32 AddLicenseByActivationCodeCallback_OnRequestAddLicenseByActivationCodeError_impl(Licensing.AddLicenseByActivationCodeCallbackStub* x, Int32 result, ucp.licensing.add_license_by_activation_code.RequestError* info)
    {
        var listener = ResolveAddLicenseByActivationCodeCallback((AddLicenseByActivationCodeCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            // The listener method name matches the nested callback, but the listener comes from
            // ResolveAddLicenseByActivationCodeCallback, a different resolver.
            return
                listener.OnRequestAddLicenseByActivationCodeError(result, ConvertAddLicenseRequestError(info)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// A single entry point serves the get-license request. The result code and the info converted
    /// with ConvertGetLicenseByActivationCodeResult arrive in one call, with no separate error
    /// method.
    /// </summary>
    internal static unsafe Int32 GetLicenseByActivationCodeCallback_OnRequestGetLicenseByActivationCodeComplete_impl(Licensing.GetLicenseByActivationCodeCallbackStub* x, Int32 result, ucp.licensing.GetLicenseByActivationCodeResult* info)
    {
        var listener = ResolveGetLicenseByActivationCodeCallback((GetLicenseByActivationCodeCallbackWrapper*)((nint)x + WrapperOffset));
        if (listener is null)
            {
            return FalseResultCode;
            }

        try
            {
            return
                listener.OnRequestGetLicenseByActivationCodeComplete(result, ConvertGetLicenseByActivationCodeResult(info)) ?
                    SuccessResultCode :
                    FalseResultCode;
            }
        catch (Exception e)
            {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

        return ExceptionResultCode;
        }

    /// <summary>
    /// Retargets the GCHandle stored in a trace-control stub to the given ITraceControlEvents
    /// object, using the same steps as the other Attach methods.
    /// </summary>
    internal static unsafe void TraceControlEvents_Attach(ProductPlatform.Traces.TraceControlEventsStub* stub, ProductPlatform.Traces.ITraceControlEvents @object)
    {
        IntPtr thisGcptr = new IntPtr(stub->thisGcptr);
        GCHandle thisGch = (GCHandle)thisGcptr;
        // As with the other Attach methods, the stub must already hold a valid GCHandle value, and
        // any earlier target is replaced.
        thisGch.Target = @object;
    }
}
#nullable restore
#pragma warning restore 1591
