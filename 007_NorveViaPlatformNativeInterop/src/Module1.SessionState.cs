// Module1 members that the authorization-session records (Eka/Ucp AuthorizationSessionState, GenericErrorParams,
// StartSessionResponse, AuthFactorDescription, OtpParameters, TOtpParameters, CaptchaErrorParams2, CredentialsErrorParams2,
// ChangeAuthFactorResponse) call and no built Module1 part declares.
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using UcpLayout = NorveVia.Platform.NativeInterop.Eka.Ucp.ucp;
using Ucp = NorveVia.Platform.NativeInterop.Eka.Ucp;

/// <summary>
/// The optionals hold their value first and the has-value flag right after it (Eka/Ucp/Licensing/NativeBridge.cs).
/// The sizes follow from the offsets the records read: OtpParameters is 64 bytes (its text at 32), TOtpParameters
/// 16 (a time at 8), AuthFactorDescription 128 (its optional TOtpParameters at 104), RegistrationPreAuthMode 16 (a
/// list), AuthorizationSessionState 200 (its captcha flag at 192), a retry delay 4.
/// </summary>
internal partial class Module1
{
    private const int OtpParametersSize = 64;

    private const int TOtpParametersSize = 16;

    private const int AuthFactorDescriptionSize = 128;

    private const int RegistrationPreAuthModeSize = 16;

    private const int AuthorizationSessionStateSize = 200;

    internal static System.DateTime ses(global::datetime_t time)
    {
        return FromUnixSeconds(time);
    }

    internal static unsafe uint? vge(eka.gv* value)
    {
        return NativeBridge.HasValue(value, 4) ? *(uint*)value : null;
    }

    internal static unsafe bool zuf(eka.bds* value) => !NativeBridge.HasValue(value, OtpParametersSize);

    internal static unsafe void* zug(eka.bds* value) => value;

    internal static unsafe Ucp.OtpParameters vkx(void* value) =>
        new Ucp.OtpParameters(NativeBridge.Copy(typeof(Ucp.OtpParameters), value));

    internal static unsafe bool zuc(eka.byk* value) => !NativeBridge.HasValue(value, TOtpParametersSize);

    internal static unsafe void* zud(eka.byk* value) => value;

    internal static unsafe Ucp.TOtpParameters vkz(void* value) =>
        new Ucp.TOtpParameters(NativeBridge.Copy(typeof(Ucp.TOtpParameters), value));

    internal static unsafe bool zty(eka.bdt* value) => !NativeBridge.HasValue(value, AuthFactorDescriptionSize);

    internal static unsafe void* ztz(eka.bdt* value) => value;

    internal static unsafe Ucp.AuthFactorDescription vlb(void* value) =>
        new Ucp.AuthFactorDescription(NativeBridge.Copy(typeof(Ucp.AuthFactorDescription), value));

    internal static unsafe bool ztu(eka.bdu* value) => !NativeBridge.HasValue(value, RegistrationPreAuthModeSize);

    internal static unsafe void* ztv(eka.bdu* value) => value;

    internal static unsafe Ucp.RegistrationPreAuthMode vld(void* value) =>
        new Ucp.RegistrationPreAuthMode(NativeBridge.Copy(typeof(Ucp.RegistrationPreAuthMode), value));

    internal static unsafe bool ztq(eka.bdv* value) => !NativeBridge.HasValue(value, AuthorizationSessionStateSize);

    internal static unsafe void* ztr(eka.bdv* value) => value;

    internal static unsafe Ucp.AuthorizationSessionState vlf(void* value) =>
        new Ucp.AuthorizationSessionState(NativeBridge.Copy(typeof(Ucp.AuthorizationSessionState), value));

    internal static unsafe bool IsOptionalEmpty(eka.NativeOptionalSessionState* value) => !NativeBridge.HasValue(value, AuthorizationSessionStateSize);

    internal static unsafe void* GetOptionalValue(eka.NativeOptionalSessionState* value) => value;

    internal static unsafe Ucp.AuthorizationSessionState WrapSessionState(void* value) => vlf(value);

    internal static unsafe void smv(UcpLayout.AuthorizationSessionState* to, UcpLayout.AuthorizationSessionState* from) => AssignSessionState(to, from);

    /// The state holds texts and lists, so its copy is native code of this mixed-mode assembly (as gjh).
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignSessionState(UcpLayout.AuthorizationSessionState* to, UcpLayout.AuthorizationSessionState* from);

    internal static unsafe char* GetStringChars(eka.types.NativeString* text) => GetStringData(text);
}
